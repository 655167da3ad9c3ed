/*
 * Models shop stock and builds enchanted weapons and armor from text-file tables. MagicItem
 * carries the name, type, tier, rarity and price of every item, sorts by type and then by price,
 * and formats itself as one output line. MagicArms.LoadArms reads four pipe-delimited files into
 * static collections and value dictionaries, and it must run before any MagicArms is constructed.
 * The MagicArms constructor takes a generic item's type, tier and rarity, draws a matching base
 * type, a chance row and up to two mods, and sums the base cost, mod costs and table value into
 * ItemCost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MagicShop
{
    /// <summary>
    /// Base class of MagicArms; RandomWeight satisfies IWeightable, the same interface the arms
    /// rows implement.
    /// </summary>
    class MagicItem : IComparable<MagicItem>, IWeightable
    {
        #region IWeightable interface

        #region private variables
        private string _itemName;
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        private string _itemType;
        public string ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        /// <summary>
        /// Tier and rarity are joined as tier + "/" + rarity by MagicArms to find its chance row,
        /// so the spelling must match the chance file exactly.
        /// </summary>
        private string _itemTier;
        public string ItemTier
        {
            get { return _itemTier; }
            set { _itemTier = value; }
        }

        private string _itemRarity;
        public string ItemRarity
        {
            get { return _itemRarity; }
            set { _itemRarity = value; }
        }

        /// <summary>
        /// Whole gold pieces, as shown by ToString.
        /// </summary>
        private int _itemCost;
        public int ItemCost
        {
            get { return _itemCost; }
            set { _itemCost = value; }
        }

        private int _randomWeight;
        public int RandomWeight
        {
            get { return _randomWeight; }
            set { _randomWeight = value; }
        }
        #endregion
        #endregion

        #region generic constructor
        public MagicItem(string name, string type, string tier, string rarity,
            int cost, int randomWeight)
        {
            ItemName = name;
            ItemType = type;
            ItemTier = tier;
            ItemRarity = rarity;
            ItemCost = cost;
            RandomWeight = randomWeight;
        }

        // default item for testing.
        public MagicItem() : this("N/A", "Wondrous", "Minor", "Common", 1, 1)
        {
        }
        #endregion

        /// <summary>
        /// Example: type "Weapon", cost 8000 and name "+1 Longsword" give "Weapon (8,000 gp): +1
        /// Longsword" under a comma-grouping culture, since N0 follows the current culture.
        /// </summary>
        override public string ToString()
        {
            return ItemType + " (" + ItemCost.ToString("N0") + " gp): " + ItemName;
        }

        /// <summary>
        /// Orders by ItemType with a culture-sensitive string comparison and then by cost
        /// ascending, e.g. any Armor sorts before any Weapon, and two Weapons costing 2,315 and
        /// 8,000 keep that order; ItemType must not be null.
        /// </summary>
        public int CompareTo(MagicItem other)
        {
            int ret = ItemType.CompareTo(other.ItemType);
            if (ret == 0)
                ret = ItemCost.CompareTo(other.ItemCost);
            return ret;
        }
    }

    /// <summary>
    /// Weapon or armor whose name and price are assembled from the static tables; it relies on
    /// LoadArms having filled those tables.
    /// </summary>
    class MagicArms: MagicItem
    {
        #region static collection variables
        // Loaded once; never modified. 
        internal static WeightedCollection _masterArmsChanceList;
        internal static WeightedCollection _masterArmsTypeList;
        internal static WeightedCollection _masterArmsModList;

        // On the left: BonusEquivalent for an Enhanced item.
        // On the right: $ Cost of an Enhanced item.
        internal static Dictionary<int, int> _masterWeaponValueList;
        /// <summary>
        /// LoadArms fills the weapon dictionary from rows whose first field is exactly "Weapon" and
        /// the armor dictionary from all other rows.
        /// </summary>
        internal static Dictionary<int, int> _masterArmorValueList;
        #endregion

        #region static class methods
        #region LoadArms()
        /// <summary>
        /// Load Armor and weapon chance from pipe delimited file.
        /// </summary>
        public static void LoadArms()
        {
            // Load Chance list from text files
            List<IWeightable> tempArmsChanceList = new List<IWeightable>();
            // A relative name resolves against the current working directory; every line, blank
            // ones included, must have at least seven fields or indexing throws
            // IndexOutOfRangeException.
            foreach (string line in System.IO.File.ReadLines(
                    @"ArmorAndWeaponChances.txt"))
            {
                // Trimming lets "Weapon | Minor" split into "Weapon" and "Minor", which the
                // constructor compares exactly.
                string[] tempsplit = line.Split('|');
                for (int i = 0; i < tempsplit.Length; i++)
                    tempsplit[i] = tempsplit[i].Trim();

                int BaseEnh = 0;
                int firstModReq = 0;
                int secondModReq = 0;
                int rWeight = 0;
                // A failed TryParse leaves 0, so a non-numeric special reads as "no special" and a
                // non-numeric weight reads as 0.
                int.TryParse(tempsplit[3], out BaseEnh);
                int.TryParse(tempsplit[4], out firstModReq);
                int.TryParse(tempsplit[5], out secondModReq);
                int.TryParse(tempsplit[6], out rWeight);

                // [0] - Weapon or Armor
                // [1] - Rarity
                // [2] - Tier
                // [3] - BasePlus
                // [4] - FirstSpecial
                // [5] - Second Special
                // [6] - RandomWeight
                ArmsChance loadLine = new ArmsChance(tempsplit[0], 
                    (tempsplit[1] + "/" + tempsplit[2]), BaseEnh, firstModReq, 
                    secondModReq, rWeight);
                // The key is fields 1 and 2 joined with "/", e.g. "Minor" and "Common" give
                // "Minor/Common", which the constructor compares with ItemTier + "/" + ItemRarity.
                tempArmsChanceList.Add(loadLine);
            }

            _masterArmsChanceList = new WeightedCollection(tempArmsChanceList);

            // Load Type List
            List<IWeightable> tempArmsTypeList = new List<IWeightable>();
            foreach (string line in System.IO.File.ReadLines(
                    @"ArmorAndWeaponTypes.txt"))
            {
                string[] tempsplit = line.Split('|');
                for (int i = 0; i < tempsplit.Length; i++)
                    tempsplit[i] = tempsplit[i].Trim();

                int bpCost = 0;
                int rWeight = 0;
                // Type lines need five fields: name, item type, subtype, cost and weight.
                int.TryParse(tempsplit[3], out bpCost);
                int.TryParse(tempsplit[4], out rWeight);

                ArmsType loadLine = new ArmsType(tempsplit[0], tempsplit[1],
                                                 tempsplit[2], bpCost, rWeight);
                tempArmsTypeList.Add(loadLine);
            }

            _masterArmsTypeList = new WeightedCollection(tempArmsTypeList);

            // Load Mod List
            List<IWeightable> tempArmsModList = new List<IWeightable>();
            foreach (string line in System.IO.File.ReadLines(
                    @"ArmorAndWeaponMods.txt"))
            {
                string[] tempsplit = line.Split('|');
                for (int i = 0; i < tempsplit.Length; i++)
                    tempsplit[i] = tempsplit[i].Trim();

                int plusequivalent = 0;
                int effectivebonus = 0;
                int cost = 0;
                int rWeight = 0;
                // Mod lines need seven fields: name, item type, subtype, plus-equivalent table,
                // effective bonus, cost and weight.
                int.TryParse(tempsplit[3], out plusequivalent);
                int.TryParse(tempsplit[4], out effectivebonus);
                int.TryParse(tempsplit[5], out cost);
                int.TryParse(tempsplit[6], out rWeight);
                ArmsMod loadLine = new ArmsMod(tempsplit[0], tempsplit[1], tempsplit[2],
                                               plusequivalent, effectivebonus, cost, rWeight);
                tempArmsModList.Add(loadLine);
            }

            _masterArmsModList = new WeightedCollection(tempArmsModList); 

            // Load Value Dictionaries
            _masterWeaponValueList = new Dictionary<int, int>();
            _masterArmorValueList = new Dictionary<int, int>();

            // Value lines are item type, bonus equivalent and cost; a repeated bonus equivalent
            // for the same type makes Dictionary.Add throw ArgumentException.
            foreach (string line in System.IO.File.ReadLines(
                    @"ArmorAndWeaponPlusToCost.txt"))
            {
                string[] tempsplit = line.Split('|');
                for (int i = 0; i < tempsplit.Length; i++)
                    tempsplit[i] = tempsplit[i].Trim();

                int bonusequiv = 0;
                int costequiv = 0;
                int.TryParse(tempsplit[1], out bonusequiv);
                int.TryParse(tempsplit[2], out costequiv);
                if (tempsplit[0] == @"Weapon")
                {
                    _masterWeaponValueList.Add(bonusequiv, costequiv);
                }
                else
                {
                    _masterArmorValueList.Add(bonusequiv, costequiv);
                }
                
            }
            
        }
        #endregion
        #endregion

        #region class variables
        #region private instance variables
        private string _armSubType;
        public string ArmsSubtype
        {
            get { return _armSubType; }
            set { _armSubType = value; }
        }

        // FullItemName variable allows us to hold just the standard base item
        //    name while ItemName holds the specialized one.
        private string _fullItemName;
        public string FullItemName
        {
            get { return _fullItemName; }
            set { _fullItemName = value; }
        }

        private int _armEnhancement;
        public int ArmsEnhancement
        {
            get { return _armEnhancement; }
            set { _armEnhancement = value; }
        }

        private int _armBonusEquivalent;
        public int ArmsBonusEquivalent
        {
            get { return _armBonusEquivalent; }
            set { _armBonusEquivalent = value; }
        }

        private int _armTypeBaseCost;
        public int ArmsTypeBaseCost
        {
            get { return _armTypeBaseCost; }
            set { _armTypeBaseCost = value; }
        }

        private int _specAbilityPlus;
        public int ArmsSpecialAbilityPlus
        {
            get { return _specAbilityPlus; }
            set { _specAbilityPlus = value; }
        }

        private int _specAbilityCost;
        public int ArmsSpecialAbilityCost
        {
            get { return _specAbilityCost; }
            set { _specAbilityCost = value; }
        }
        #endregion
        #endregion
        #region constructor
        /// <summary>
        /// Generate a magic item of type "Weapon" or "Armor"
        /// </summary>
        /// <param name="convertedItem">Generic magic item; its type determines
        ///     whether it's weapon or armor.</param>
        public MagicArms(MagicItem convertedItem) : base()
        {
            // Only type, tier and rarity are copied; ItemName and ItemCost start as the base()
            // defaults and are overwritten at the end, while RandomWeight keeps the default of 1.
            ItemType = convertedItem.ItemType;
            ItemTier = convertedItem.ItemTier;
            ItemRarity = convertedItem.ItemRarity;

            ArmsType typeItem = new ArmsType();

            // Get matching ArmsType item - weapon or armor
            do
            {
                // Draws repeatedly until a row's item type equals ItemType, so the loop ends only
                // if the type table holds a row with this exact item type that can be drawn.
                typeItem = (ArmsType)_masterArmsTypeList.GenerateRandomEntry();
            }
            while (typeItem.ComponentItemType != ItemType);

            FullItemName = typeItem.ComponentName;
            ArmsSubtype = typeItem.ComponentSubtype;
            ArmsTypeBaseCost = typeItem.ComponentCost;

            // Get matching Tier/Rarity chance
            string tierRarityKey = "";
            ArmsChance chanceItem = new ArmsChance();
            // Draws repeatedly until the key matches exactly, so every tier/rarity pair passed in
            // needs a row in the chance file.
            do
            {
                chanceItem = (ArmsChance)_masterArmsChanceList.GenerateRandomEntry();
                tierRarityKey = chanceItem.ComponentName;
            }
            while (tierRarityKey != (ItemTier + "/" + ItemRarity));

            ArmsEnhancement = chanceItem.BaseEnhancement;

            // Add special abilities if appropriate
            string specialAbility = "";
            string modSubtype = "";
            int modPlus = 0;

            // The first mod must share the base item's subtype and come from table FirstSpecial,
            // e.g. FirstSpecial 1 on a "Melee" type accepts only Melee mods from table 1.
            if (chanceItem.FirstSpecial > 0)
            {
                ArmsMod modItem = new ArmsMod();
                do
                {
                    modItem = (ArmsMod)_masterArmsModList.GenerateRandomEntry();
                    modSubtype = modItem.ComponentSubtype;
                    modPlus = modItem.ComponentPlusEquivalentTable;
                }
                while (modSubtype != ArmsSubtype ||
                        modPlus != chanceItem.FirstSpecial);

                // Starts with a space so the name reads "+1 Flaming Longsword".
                specialAbility += " " + modItem.ComponentName;
                // Both properties start at 0, so each accepted mod adds its bonus and its cost
                // once.
                ArmsSpecialAbilityPlus += modItem.ComponentEffectiveBonus;
                ArmsSpecialAbilityCost += modItem.ComponentCost;
            }

            modSubtype = "";
            modPlus = 0;
            if (chanceItem.SecondSpecial > 0)
            {
                ArmsMod modItem = new ArmsMod();
                do
                {
                    modItem = (ArmsMod)_masterArmsModList.GenerateRandomEntry();
                    modSubtype = modItem.ComponentSubtype;
                    modPlus = modItem.ComponentPlusEquivalentTable;
                }
                while (modSubtype != ArmsSubtype ||
                        modPlus != chanceItem.SecondSpecial);

                // A comma joins the second mod, giving e.g. "+1 Flaming, Keen Longsword".
                specialAbility += ", " + modItem.ComponentName;
                ArmsSpecialAbilityPlus += modItem.ComponentEffectiveBonus;
                ArmsSpecialAbilityCost += modItem.ComponentCost;
            }

            // Example: enhancement 1 plus effective bonuses 1 and 0 gives a bonus equivalent of 2.
            ArmsBonusEquivalent = ArmsEnhancement + ArmsSpecialAbilityPlus;

            int valueCost;
            // The indexer throws KeyNotFoundException for a missing key, so the value file must
            // cover every bonus equivalent the tables can produce for each type.
            if (ItemType == @"Weapon")
                valueCost = _masterWeaponValueList[ArmsBonusEquivalent];
            else
                valueCost = _masterArmorValueList[ArmsBonusEquivalent];

            // Example: base cost 315, mod costs 0, and a table that maps 2 to 8,000 give an
            // ItemCost of 8,315.
            ItemCost = ArmsTypeBaseCost + ArmsSpecialAbilityCost + valueCost;

            // The "+N" shows only the base enhancement; the special abilities raise the price but
            // not this number.
            ItemName = "+" + ArmsEnhancement + specialAbility + " " + FullItemName;
        }
        #endregion


    }
}
