/*
 * Drives the shop window. On load it initializes the ShopTools tables, loads the arms files, lists
 * every item type as for sale and gives ShopTools a new Random before loading its master
 * collections. The two type buttons move a type between the for-sale and not-for-sale lists and
 * tell ShopTools by its display text. Generate parses the funds and the price cap, runs
 * ShopTools.BuyItems and prints each bought item along with the unspent funds. Clicking the
 * unspent box runs another purchase with the leftover amount as the budget.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace MagicShop
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnRemoveItemType_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so a click with no selection does
            // nothing.
            if (lstActiveItemTypes.SelectedIndex != -1)
            {
                // ShopTools is told first, and the item is added to the other list before it is
                // removed, because removing the selected item changes SelectedItem.
                ShopTools.RemoveType(lstActiveItemTypes.GetItemText(lstActiveItemTypes.SelectedItem));
                lstInactiveItemTypes.Items.Add(lstActiveItemTypes.SelectedItem);
                lstActiveItemTypes.Items.Remove(lstActiveItemTypes.SelectedItem);
            }
        }

        private void btnAddItemType_Click(object sender, EventArgs e)
        {
            if (lstInactiveItemTypes.SelectedIndex != -1)
            {
                ShopTools.ReturnType(lstInactiveItemTypes.GetItemText(lstInactiveItemTypes.SelectedItem));
                lstActiveItemTypes.Items.Add(lstInactiveItemTypes.SelectedItem);
                lstInactiveItemTypes.Items.Remove(lstInactiveItemTypes.SelectedItem);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ShopTools.SetTypes();
            ShopTools.SetTiers();
            ShopTools.SetRarities();
            // LoadArms reads its data files here, so a missing file raises an exception while the
            // form is loading.
            MagicArms.LoadArms();
            lstActiveItemTypes.Items.Clear();

            foreach (KeyValuePair<string, int> item in ShopTools.ItemTypes)
            {
                lstActiveItemTypes.Items.Add(item.Key);
            }

            ShopTools._toolRand = new Random();
            ShopTools.LoadMasterCollection();
            ShopTools.LoadMasterSwitchDictionary();
        }

        private void btnGenerateItems_Click(object sender, EventArgs e)
        {
            int availablefunds;
            int maxprice;
            // AllowThousands with the invariant culture accepts text such as "50,000"; empty or
            // unparsable text leaves the value at 0.
            int.TryParse(txtFundsAvailable.Text, NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out availablefunds);
            int.TryParse(txtMaxPrice.Text, NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out maxprice);
            ShopTools.availableFunds = availablefunds;
            ShopTools.maxPrice = maxprice;
            // A new empty list replaces the previous run's items before BuyItems runs.
            ShopTools.currentItems = new List<MagicItem>();

            txtOutput.Clear();
            ShopTools.remainingFunds = ShopTools.BuyItems(ShopTools.maxPrice, ShopTools.availableFunds);

            foreach (MagicItem w in ShopTools.currentItems)
            {
                txtOutput.AppendText(w.ToString() + "\n");
            }

            // N0 shows the amount grouped with no decimals, e.g. 1234 becomes "1,234" under a
            // comma-grouping culture.
            txtFundsUnspent.Text = ShopTools.remainingFunds.ToString("N0");
        }

        /// <summary>
        /// An empty box means nothing has been generated yet, so the click is ignored; otherwise
        /// the leftover amount becomes the new budget.
        /// </summary>
        private void txtFundsUnspent_Click(object sender, EventArgs e)
        {
            if (txtFundsUnspent.Text != string.Empty)
            {
                int availablefunds;
                int maxprice;
                // The leftover was shown with N0 in the current culture, so it is read back in that culture.
                int.TryParse(txtFundsUnspent.Text, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out availablefunds);
                int.TryParse(txtMaxPrice.Text, NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out maxprice);
                ShopTools.availableFunds = availablefunds;
                ShopTools.maxPrice = maxprice;

                txtOutput.Clear();
                ShopTools.remainingFunds = ShopTools.BuyItems(ShopTools.maxPrice, ShopTools.availableFunds);

                foreach (MagicItem w in ShopTools.currentItems)
                {
                    txtOutput.AppendText(w.ToString() + "\n");
                }

                txtFundsUnspent.Text = ShopTools.remainingFunds.ToString("N0");
            }
        }
    }
}
