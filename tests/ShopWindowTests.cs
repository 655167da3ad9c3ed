/*
 * Each job of the shop window, run through the loaded Form1 as a user runs it: text typed into
 * the boxes, buttons clicked, and the result read back from the window. The draws are random,
 * so the tests check what holds for every draw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MagicShop.Tests
{
    [Collection("Shop window")]
    public class ShopWindowTests
    {
        /// <summary>
        /// Matches stock lines such as "Weapon (32,315 gp): +1 Flaming, Holy Longsword". Group 1 is
        /// the type word, group 2 the cost with its commas, group 3 the name.
        /// </summary>
        private static readonly Regex StockLine = new Regex(@"^(\w+) \(([\d,]+) gp\): (.+)$");
        private readonly ShopWindow _shop;

        public ShopWindowTests(ShopWindow shop)
        {
            _shop = shop;
        }

        private static int Gold(string text)
        {
            // Uses the invariant culture, so "32,315" reads as 32315 on any machine.
            return int.Parse(text, NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        private static List<string[]> Rows(string file)
        {
            // Reads a table from the working directory the fixture set. Each line is split on '|'
            // and every field is trimmed.
            return File.ReadLines(file).Select(l => l.Split('|').Select(f => f.Trim()).ToArray()).ToList();
        }

        private List<string> Listed(string listName)
        {
            return _shop.Find<ListBox>(listName).Items.Cast<string>().ToList();
        }

        private void Click(string buttonName)
        {
            _shop.Find<Button>(buttonName).PerformClick();
        }

        private void MoveType(string type, string fromList, string buttonName)
        {
            _shop.Find<ListBox>(fromList).SelectedItem = type;
            Click(buttonName);
        }

        private List<(string Type, int Cost, string Name)> Stock()
        {
            // Blank lines are skipped. Any other line that doesn't match fails the test and shows
            // that line.
            return _shop.Find<RichTextBox>("txtOutput").Lines.Where(l => l.Length > 0).Select(l =>
            {
                Match m = StockLine.Match(l);
                Assert.True(m.Success, l);
                return (m.Groups[1].Value, Gold(m.Groups[2].Value), m.Groups[3].Value);
            }).ToList();
        }

        private List<(string Type, int Cost, string Name)> Generate(string funds, string maxPrice)
        {
            // The amounts are typed as a user would type them, thousands separators included.
            _shop.Find<TextBox>("txtFundsAvailable").Text = funds;
            _shop.Find<TextBox>("txtMaxPrice").Text = maxPrice;
            Click("btnGenerateItems");
            return Stock();
        }

        [Fact]
        public void LoadListsEveryItemTypeForSale()
        {
            // Both lists are sorted first, so only the set of types is compared, not the order
            // shown. The inactive list is empty only because the other tests put back any type
            // they remove.
            Assert.Equal(Rows("ItemTypes.txt").Select(r => r[0]).OrderBy(t => t),
                Listed("lstActiveItemTypes").OrderBy(t => t));
            Assert.Empty(Listed("lstInactiveItemTypes"));
        }

        [Fact]
        public void GenerateBuysSortedStockWithinTheFundsAndPriceCap()
        {
            List<string> types = Rows("ItemTypes.txt").Select(r => r[0]).ToList();
            var stock = Generate("50,000", "8,000");
            string unspent = _shop.Find<TextBox>("txtFundsUnspent").Text;

            Assert.NotEmpty(stock);
            Assert.All(stock, item => Assert.Contains(item.Type, types));
            Assert.All(stock, item => Assert.InRange(item.Cost, 1, 8000));
            var order = stock.Select(item => (item.Type, item.Cost)).ToList();
            // OrderBy is stable, so this equality holds only if the stock is already sorted by
            // type and then by cost.
            Assert.Equal(order.OrderBy(item => item.Type).ThenBy(item => item.Cost), order);
            Assert.Matches(@"^\d{1,3}(,\d{3})*$", unspent);
            // The spent and unspent amounts together must come to exactly the 50,000 typed in.
            Assert.Equal(50000, stock.Sum(item => item.Cost) + Gold(unspent));

            // Blank funds must buy nothing and show "0" as unspent.
            Assert.Empty(Generate("", "8,000"));
            Assert.Equal("0", _shop.Find<TextBox>("txtFundsUnspent").Text);
        }

        [Fact]
        public void EnchantedArmsAreNamedAndPricedFromTheArmsTables()
        {
            Dictionary<string, string[]> bases = Rows("ArmorAndWeaponTypes.txt").ToDictionary(r => r[0]);
            Dictionary<string, string[]> mods = Rows("ArmorAndWeaponMods.txt").ToDictionary(r => r[0]);
            // The key joins type and bonus, for example "Weapon" and "4" give "Weapon4". This
            // matches the lookup on the last line of the loop.
            Dictionary<string, int> values = Rows("ArmorAndWeaponPlusToCost.txt")
                .ToDictionary(r => r[0] + r[1], r => int.Parse(r[2]));
            var arms = new List<(string Type, int Cost, string Name)>();
            // Arms come from random draws, so up to 10 purchases are tried, stopping at the first
            // one that contains any.
            for (int run = 0; run < 10 && arms.Count == 0; ++run)
                arms = Generate("50,000", "8,000").Where(item => item.Name.StartsWith("+")).ToList();

            Assert.NotEmpty(arms);
            foreach (var item in arms)
            {
                // Single fails if no base name, or more than one, ends the item's name.
                string[] baseRow = bases.Values.Single(r => item.Name.EndsWith(" " + r[0]));
                // Expects "+N", then optionally mods separated by ", ", then the base name.
                Match m = Regex.Match(item.Name, @"^\+(\d+)(?: (.+))? " + Regex.Escape(baseRow[0]) + "$");
                Assert.True(m.Success, item.Name);
                Assert.Equal(baseRow[1], item.Type);
                int bonus = int.Parse(m.Groups[1].Value), cost = int.Parse(baseRow[3]);
                if (m.Groups[2].Success)
                    foreach (string mod in m.Groups[2].Value.Split(new[] { ", " }, StringSplitOptions.None))
                    {
                        // Each mod must belong to the same column-2 group as its base, as in the
                        // "Melee" rows of the rules test.
                        Assert.Equal(baseRow[2], mods[mod][2]);
                        bonus += int.Parse(mods[mod][4]);
                        cost += int.Parse(mods[mod][5]);
                    }
                // Price is the base cost plus each mod's cost, plus the value row for the type and
                // total bonus.
                Assert.Equal(cost + values[item.Type + bonus], item.Cost);
            }
        }

        [Fact]
        public void RemoveTakesTheSelectedTypeOffSale()
        {
            List<string> forSale = Listed("lstActiveItemTypes");
            // With nothing selected, Remove must leave both lists as they were.
            _shop.Find<ListBox>("lstActiveItemTypes").SelectedIndex = -1;
            Click("btnRemoveItemType");
            Assert.Equal(forSale, Listed("lstActiveItemTypes"));
            Assert.Empty(Listed("lstInactiveItemTypes"));

            MoveType("Potion", "lstActiveItemTypes", "btnRemoveItemType");
            try
            {
                Assert.DoesNotContain("Potion", Listed("lstActiveItemTypes"));
                Assert.Equal(new[] { "Potion" }, Listed("lstInactiveItemTypes"));
                for (int run = 0; run < 3; ++run)
                    Assert.DoesNotContain(Generate("50,000", "8,000"), item => item.Type == "Potion");
            }
            finally
            {
                // Puts Potion back even if an assertion failed, so later tests see the full list.
                MoveType("Potion", "lstInactiveItemTypes", "btnAddItemType");
            }
        }

        [Fact]
        public void AddPutsARemovedTypeBackOnSale()
        {
            MoveType("Potion", "lstActiveItemTypes", "btnRemoveItemType");
            MoveType("Potion", "lstInactiveItemTypes", "btnAddItemType");

            Assert.Contains("Potion", Listed("lstActiveItemTypes"));
            Assert.Empty(Listed("lstInactiveItemTypes"));
            bool bought = false;
            // Potion may miss a single draw, so up to 10 purchases are tried.
            for (int run = 0; run < 10 && !bought; ++run)
                bought = Generate("50,000", "8,000").Any(item => item.Type == "Potion");
            Assert.True(bought);
        }

        [Fact]
        public void ClickingUnspentFundsSpendsTheLeftover()
        {
            TextBox unspent = _shop.Find<TextBox>("txtFundsUnspent");
            // TextBox has no PerformClick, so its protected OnClick is called through reflection.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            var first = Generate("50,000", "8,000");
            int leftover = Gold(unspent.Text);

            unspent.Text = "";
            // An empty box must change nothing: the stock stays the same and the box stays empty.
            onClick.Invoke(unspent, new object[] { EventArgs.Empty });
            Assert.Equal(first, Stock());
            Assert.Equal("", unspent.Text);

            // Shows the leftover with comma grouping, as the window itself shows it.
            unspent.Text = leftover.ToString("N0", CultureInfo.InvariantCulture);
            onClick.Invoke(unspent, new object[] { EventArgs.Empty });
            var stock = Stock();
            // The new leftover can't exceed the old one, the total still comes to 50,000, and
            // every first-round item is still in stock.
            Assert.InRange(Gold(unspent.Text), 0, leftover);
            Assert.Equal(50000, stock.Sum(item => item.Cost) + Gold(unspent.Text));
            Assert.Empty(first.Except(stock));

            // A leftover shown with a period as the group separator is still the budget.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // Under de-DE, "N0" writes 12345 as "12.345".
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                unspent.Text = 12345.ToString("N0");
                onClick.Invoke(unspent, new object[] { EventArgs.Empty });
                Assert.Equal(12345, ShopTools.availableFunds);
            }
            finally
            {
                // Restores the culture so the other tests keep their parsing.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
