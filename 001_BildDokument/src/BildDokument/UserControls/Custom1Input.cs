/*
 * Where the user enters the stock list's selection: an article number range, an article group
 * range, the start of the article name and the price list whose prices the list shows. The form
 * gives it the price lists to choose from.
 */
using System.Linq;
using System.Windows.Forms;
using BildDokument.Models;

namespace BildDokument.UserControls
{
    public partial class Custom1Input : UserControl
    {
        public Custom1Input()
        {
            InitializeComponent();
        }

        public string ArticleFrom
        {
            get { return articleFromTextBox.Text; }
            set { articleFromTextBox.Text = value; }
        }

        public string ArticleTo
        {
            get { return articleToTextBox.Text; }
            set { articleToTextBox.Text = value; }
        }

        public string ArtGroupFrom
        {
            get { return artGroupFromTextBox.Text; }
            set { artGroupFromTextBox.Text = value; }
        }

        public string ArtGroupTo
        {
            get { return artGroupToTextBox.Text; }
            set { artGroupToTextBox.Text = value; }
        }

        /// <summary>
        /// The start of the article name; hides Control.Name.
        /// </summary>
        public new string Name
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        /// <summary>
        /// The price lists the combo offers, as ApplicationController.LoadData gives them.
        /// </summary>
        public PriceListModelCache[] PriceLists
        {
            set
            {
                priceListComboBox.Items.Clear();
                priceListComboBox.Items.AddRange(value ?? new PriceListModelCache[0]);
            }
        }

        /// <summary>
        /// The code of the chosen price list, or the text typed in the combo; empty for none.
        /// </summary>
        public string PriceList
        {
            get
            {
                var item = priceListComboBox.SelectedItem as PriceListModelCache;
                return item != null ? item.PriceList : priceListComboBox.Text;
            }

            set
            {
                priceListComboBox.SelectedItem = priceListComboBox.Items.Cast<PriceListModelCache>().FirstOrDefault(x => x.PriceList == value);
                if (priceListComboBox.SelectedItem == null)
                {
                    priceListComboBox.Text = value;
                }
            }
        }

        private void PriceListComboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            var item = (PriceListModelCache)e.ListItem;
            e.Value = item.PriceList + " - " + item.Text;
        }
    }
}
