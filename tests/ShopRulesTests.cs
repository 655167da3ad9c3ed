/*
 * The rules that the window's jobs rest on: the weighted draw, BuyItems' budget, how MagicArms
 * names and prices an item from its tables, how LoadArms splits the value table, the type weight
 * total kept by RemoveType and ReturnType, and the stock order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace MagicShop.Tests
{
    /// <summary>
    /// Joins the "Shop window" collection, so these tests never run alongside the window tests that
    /// share ShopTools' and MagicArms' static tables.
    /// </summary>
    [Collection("Shop window")]
    public class ShopRulesTests
    {
        private static MagicItem Item(string name, string type, int cost, int weight)
        {
            // Gives each test item the same tier and rarity, so only name, type, cost and weight
            // differ between items.
            return new MagicItem(name, type, "Minor", "Common", cost, weight);
        }

        [Fact]
        public void WeightedDrawFollowsTheWeightsAndNeverPicksAZeroWeight()
        {
            MagicItem light = Item("light", "Ring", 1, 1), heavy = Item("heavy", "Ring", 1, 3);
            // Zero-weight entries sit at both ends, one passed to the constructor and one added
            // later, so both edges of the draw are tested.
            var collection = new WeightedCollection(new List<IWeightable> { Item("zero first", "Ring", 1, 0), light });
            collection.AddNewEntry(heavy);
            collection.AddNewEntry(Item("zero last", "Ring", 1, 0));

            List<IWeightable> draws = Enumerable.Range(0, 400).Select(i => collection.GenerateRandomEntry()).ToList();
            Assert.All(draws, drawn => Assert.True(drawn == light || drawn == heavy));
            // The light item must come up at least once, and strictly less often than the heavy
            // one. With weights 1 and 3, about 100 of the 400 draws should be light and 300 heavy.
            Assert.InRange(draws.Count(drawn => drawn == light), 1, draws.Count(drawn => drawn == heavy) - 1);
        }

        [Fact]
        public void BuyItemsNeverSpendsMoreThanTheFunds()
        {
            for (int run = 0; run < 50; ++run)
            {
                // The sum on the next lines assumes the list holds only this run's purchases, so
                // it is emptied before each call.
                ShopTools.currentItems = new List<MagicItem>();
                int left = ShopTools.BuyItems(8000, 3000);
                Assert.InRange(left, 0, 3000);
                // Every gold piece is either returned as leftover or spent on an item in
                // currentItems.
                Assert.Equal(3000, left + ShopTools.currentItems.Sum(item => item.ItemCost));
            }

            ShopTools.currentItems = new List<MagicItem>();
            // With only 10 gp, the test expects nothing to be bought and the whole 10 to come
            // back.
            Assert.Equal(10, ShopTools.BuyItems(8000, 10));
            Assert.Empty(ShopTools.currentItems);
        }

        [Fact]
        public void MagicArmsIsNamedAndPricedFromItsRows()
        {
            try
            {
                // Small tables make the result fixed. Sword: +1 from the Medium chance row,
                // Flaming +1 and Holy +2 give 4, so 32,000 plus the 315 base is 32,315. Shirt: +1,
                // and Glamered adds 0 bonus but 2,700 gp, so 1,000 + 250 + 2,700 = 3,950.
                MagicArms._masterArmsTypeList = new WeightedCollection(new List<IWeightable> {
                    new ArmsType("Longsword", "Weapon", "Melee", 315, 1),
                    new ArmsType("Chain Shirt", "Armor", "Armor", 250, 1) });
                MagicArms._masterArmsChanceList = new WeightedCollection(new List<IWeightable> {
                    new ArmsChance("Weapon", "Minor/Common", 1, 1, 0, 1),
                    new ArmsChance("Weapon", "Medium/Common", 1, 1, 2, 1) });
                MagicArms._masterArmsModList = new WeightedCollection(new List<IWeightable> {
                    new ArmsMod("Flaming", "Weapon", "Melee", 1, 1, 0, 1),
                    new ArmsMod("Holy", "Weapon", "Melee", 2, 2, 0, 1),
                    new ArmsMod("Glamered", "Armor", "Armor", 1, 0, 2700, 1) });
                MagicArms._masterWeaponValueList = new Dictionary<int, int> { { 1, 2000 }, { 4, 32000 } };
                MagicArms._masterArmorValueList = new Dictionary<int, int> { { 1, 1000 }, { 4, 16000 } };

                var sword = new MagicArms(new MagicItem("[Modular]", "Weapon", "Medium", "Common", 0, 1));
                var shirt = new MagicArms(new MagicItem("[Modular]", "Armor", "Minor", "Common", 0, 1));

                Assert.Equal("Weapon (32,315 gp): +1 Flaming, Holy Longsword", sword.ToString());
                Assert.Equal("Armor (3,950 gp): +1 Glamered Chain Shirt", shirt.ToString());
            }
            finally
            {
                // These tables are static and shared, so reloading them from the files keeps later
                // tests from seeing the test rows.
                MagicArms.LoadArms();
            }
        }

        [Fact]
        public void LoadArmsPutsWeaponRowsInTheWeaponValuesAndTheRestInTheArmorValues()
        {
            MagicArms.LoadArms();
            // Both values come from the +2 rows of the value file, split by type.
            Assert.Equal(8000, MagicArms._masterWeaponValueList[2]);
            Assert.Equal(4000, MagicArms._masterArmorValueList[2]);
        }

        [Fact]
        public void RemoveTypeAndReturnTypeKeepTheTypeWeightTotal()
        {
            int weight = ShopTools.ItemTypes["Ring"];
            ShopTools.RemoveType("Ring");
            Assert.False(ShopTools.ItemTypes.ContainsKey("Ring"));
            // typeTotalWeight must always equal the sum of the remaining weights, both after a
            // removal and after a return.
            Assert.Equal(ShopTools.ItemTypes.Values.Sum(), ShopTools.typeTotalWeight);

            ShopTools.ReturnType("Ring");
            Assert.Equal(weight, ShopTools.ItemTypes["Ring"]);
            Assert.Equal(ShopTools.ItemTypes.Values.Sum(), ShopTools.typeTotalWeight);
        }

        [Fact]
        public void CompareToOrdersByTypeThenCost()
        {
            // The list starts in reverse order, so Sort has to move every item: type first
            // ("Armor" before "Weapon"), then cost ascending within a type.
            var items = new List<MagicItem> { Item("dear sword", "Weapon", 8000, 1),
                Item("cheap sword", "Weapon", 2315, 1), Item("shirt", "Armor", 9000, 1) };
            items.Sort();
            Assert.Equal(new[] { "shirt", "cheap sword", "dear sword" }, items.Select(item => item.ItemName));
        }
    }
}
