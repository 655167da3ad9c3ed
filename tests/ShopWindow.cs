/*
 * One Form1 for the whole test run, shown as Program shows it so that its Load reads the tables
 * once (ShopTools is static and SetTiers and SetRarities add to their totals). Every test class
 * joins the same collection, so no two tests run at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MagicShop.Tests
{
    [CollectionDefinition("Shop window")]
    public class ShopWindowCollection : ICollectionFixture<ShopWindow>
    {
    }

    public class ShopWindow : IDisposable
    {
        public Form1 Form { get; }

        public ShopWindow()
        {
            // The form opens its tables by bare name, as from the program's own folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Form = new Form1();
            Form.Show();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
