/*
 * Defines the table rows that enchanted weapons and armor are built from. ArmsComponents holds
 * what every row shares: a name, a draw weight and whether the row belongs to a weapon or to
 * armor. ArmsChance rows carry a tier/rarity key, a base enhancement and the tables for up to two
 * special abilities. ArmsType rows are base items with a subtype and a cost, and ArmsMod extends
 * them with a plus-equivalent table and an effective bonus. MagicArms.LoadArms fills one
 * collection per row kind, and the MagicArms constructor draws from them, matching rows on
 * ComponentItemType.
 */
using System.Windows.Forms;

namespace MagicShop
{
    /// <summary>
    /// Shared base of all arms rows; the ComponentItemType value is compared exactly and
    /// case-sensitively with MagicItem.ItemType when a weapon or armor is generated.
    /// </summary>
    class ArmsComponents : IWeightable
    {
        #region IWeightable Properties
        private string _componentName;
        /// <summary>
        /// The common name for this chance/level/type/mod combination
        /// </summary>
        public string ComponentName
        {
            get { return _componentName; }
            set { _componentName = value; }
        }

        private int _randomWeight;
        /// <summary>
        /// Determines frequency of this component during random loading 
        ///     of item types for the given rarity.
        /// </summary>
        public int RandomWeight
        {
            get { return _randomWeight; }
            set { _randomWeight = value; }
        }
        #endregion

        #region Private variables
        private string _componentItemType;
        /// <summary>
        /// Identifies whether the component is part of a weapon or a 
        ///     piece of armor.
        /// Used with subtypes to limit selection to components useful 
        ///     to the item subtype (heavy armor only gets heavy armor
        ///     mods, for example)
        /// </summary>
        public string ComponentItemType
        {
            get { return _componentItemType; }
            set { _componentItemType = value; }
        }
        #endregion
    }

    /// <summary>
    /// One row of the chance table; ComponentName holds the key that selects this row for a given
    /// tier and rarity.
    /// </summary>
    class ArmsChance : ArmsComponents
    {
        #region Private variables
        /// <summary>
        /// Becomes the "+N" in the item name and the starting part of the bonus equivalent that is
        /// priced from the value table.
        /// </summary>
        private int _baseEnhancement;
        public int BaseEnhancement
        {
            get { return _baseEnhancement; }
            set { _baseEnhancement = value; }
        }

        /// <summary>
        /// Plus-equivalent table that the first mod must come from; 0 or less means the item gets
        /// no first special ability.
        /// </summary>
        private int _firstSpecial;
        public int FirstSpecial
        {
            get { return _firstSpecial; }
            set { _firstSpecial = value; }
        }

        /// <summary>
        /// Table for the second mod under the same rule; it is checked independently of
        /// FirstSpecial.
        /// </summary>
        private int _secondSpecial;
        public int SecondSpecial
        {
            get { return _secondSpecial; }
            set { _secondSpecial = value; }
        }
        #endregion

        #region Constructors
        public ArmsChance(string weaponOrArmor, string tierRarityKey, int baseEnhancement,
                int firstSpecial, int secondSpecial, int randomWeight)
        {
            ComponentItemType = weaponOrArmor;
            // Holds the tier/rarity key, e.g. "Minor/Common", not a display name.
            ComponentName = tierRarityKey;
            BaseEnhancement = baseEnhancement;
            FirstSpecial = firstSpecial;
            SecondSpecial = secondSpecial;
            RandomWeight = randomWeight;
        }
        /// <summary>
        /// The default row is only a placeholder that the MagicArms constructor replaces with a
        /// drawn row.
        /// </summary>
        public ArmsChance() : this("Weapon","Minor/Common", 0, 0, 0, 1)
        {
        }
        #endregion
    }

    /// <summary>
    /// Base item row; its name becomes FullItemName and its cost is the base part of the item
    /// price.
    /// </summary>
    class ArmsType: ArmsComponents
    {
        #region Private variables
        private string _componentSubtype;
        /// <summary>
        /// The subtype describes a series of mods that are appropriate and usable
        ///     against this item
        /// </summary>
        public string ComponentSubtype
        {
            get { return _componentSubtype; }
            set { _componentSubtype = value; }
        }
        
        /// <summary>
        /// Added unchanged to the price, ahead of mod costs and the enhancement value.
        /// </summary>
        private int _componentCost;
        public int ComponentCost
        {
            get { return _componentCost; }
            set { _componentCost = value; }
        }
        #endregion

        #region Constructors
        public ArmsType(string name, string weaponOrArmor, string subtype, int cost,
            int randomWeight)
        {
            ComponentName = name;
            ComponentItemType = weaponOrArmor;
            ComponentSubtype = subtype;
            ComponentCost = cost;
            RandomWeight = randomWeight;
        }
        public ArmsType() : this("N/A", "Weapon", "Melee", 1, 1)
        {
        }
        #endregion
    }

    /// <summary>
    /// Special-ability row; it inherits subtype and cost so that only mods whose subtype equals the
    /// base item's subtype are accepted.
    /// </summary>
    class ArmsMod: ArmsType
    {
        #region Private variables
        /// <summary>
        /// Compared with ArmsChance.FirstSpecial or SecondSpecial, so a mod is only picked for an
        /// item whose chance row asks for this table.
        /// </summary>
        private int _componentPlusEquivalentTable;
        public int ComponentPlusEquivalentTable
        {
            get { return _componentPlusEquivalentTable; }
            set { _componentPlusEquivalentTable = value; }
        }

        /// <summary>
        /// Added to the base enhancement to form the bonus equivalent used as the key into the
        /// value table.
        /// </summary>
        private int _componentEffectiveBonus;
        public int ComponentEffectiveBonus
        {
            get { return _componentEffectiveBonus; }
            set { _componentEffectiveBonus = value; }
        }
        #endregion

        #region Constructors
        public ArmsMod(string name, string weaponOrArmor, string subtype,
                int plusEquivalentTable, int effectiveBonus,
                int cost, int randomWeight)
        {
            ComponentName = name;
            ComponentItemType = weaponOrArmor;
            ComponentSubtype = subtype;
            ComponentPlusEquivalentTable = plusEquivalentTable;
            ComponentEffectiveBonus = effectiveBonus;
            ComponentCost = cost;
            RandomWeight = randomWeight;
        }
        public ArmsMod() : this("N/A", "Weapon", "Melee", 1, 0, 1, 1)
        {
        }
        #endregion
    }
}
