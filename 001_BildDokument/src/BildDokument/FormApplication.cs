/*
 * The print form, docked as the main window's document. The user picks a profile from the
 * settings' Templates and gives what its kind needs: a document number for an offer, grouped
 * offer, order or booking, a price list for a price list, the article range of the stock list, and
 * nothing for the article catalogue. Skriv ut builds the matching job on a copy of the profile and
 * runs it through ApplicationController; the outcome goes to the log.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BildDokument.Controllers;
using BildDokument.DataTypes;
using BildDokument.Models;
using BildDokument.UserControls;
using WeifenLuo.WinFormsUI.Docking;

namespace BildDokument
{
    public class FormApplication : DockContent
    {
        readonly ComboBox profileBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Location = new Point(130, 12), Width = 300 };
        readonly Button runButton = new Button { Text = "Skriv ut", Location = new Point(440, 11), Width = 90 };
        readonly Label numberLabel = new Label { Text = "Dokumentnummer:", Location = new Point(12, 48), AutoSize = true };
        readonly TextBox numberBox = new TextBox { Location = new Point(130, 45), Width = 120 };
        readonly Label priceListLabel = new Label { Text = "Prislista:", Location = new Point(12, 48), AutoSize = true };
        readonly ComboBox priceListBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Location = new Point(130, 45), Width = 300 };
        readonly Custom1Input custom1Input = new Custom1Input { Location = new Point(12, 45) };
        PriceListModelCache[] pricelists;

        public FormApplication()
        {
            Text = "Utskrift";
            ShowHint = DockState.Document;
            CloseButton = false;
            CloseButtonVisible = false;
            Controls.AddRange(new Control[] { new Label { Text = "Profil:", Location = new Point(12, 15), AutoSize = true },
                profileBox, runButton, numberLabel, numberBox, priceListLabel, priceListBox, custom1Input });
            AcceptButton = runButton;
            profileBox.Format += (s, e) => e.Value = ((Profile)e.ListItem).ProfileDisplayName;
            profileBox.SelectedIndexChanged += (s, e) => ShowInputs();
            // The price lists are read from the company the first time one of the two inputs is entered.
            priceListBox.Enter += (s, e) => LoadPriceLists();
            custom1Input.Enter += (s, e) => LoadPriceLists();
            priceListBox.Format += (s, e) => e.Value = ((PriceListModelCache)e.ListItem).PriceList + " - " + ((PriceListModelCache)e.ListItem).Text;
            runButton.Click += RunButton_Click;
            ReloadTemplates();
        }

        /// <summary>
        /// Reads the profile list again from the settings, for instance after the settings dialog.
        /// </summary>
        public void ReloadTemplates()
        {
            profileBox.Items.Clear();
            profileBox.Items.AddRange(Globals.Instance.Settings.Templates.ToArray());
            if (profileBox.Items.Count > 0)
                profileBox.SelectedIndex = 0;
            ShowInputs();
        }

        void ShowInputs()
        {
            var p = profileBox.SelectedItem as Profile;
            numberLabel.Visible = numberBox.Visible = p is OfferSettings || p is OfferCustom1Settings || p is OrderSettings || p is BookingSettings;
            priceListLabel.Visible = priceListBox.Visible = p is PriceListJobSettings;
            custom1Input.Visible = p is ArticleSettingsCustom1;
            runButton.Enabled = p != null;
        }

        void LoadPriceLists()
        {
            if (pricelists != null)
                return;
            try
            {
                pricelists = ApplicationController.LoadData(new DataLoaderRequest { LoadPriceList = true }).PriceLists;
                if (pricelists != null)
                    priceListBox.Items.AddRange(pricelists);
                custom1Input.PriceLists = pricelists;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta prislistor: " + ex.Message, ex);
            }
        }

        void RunButton_Click(object sender, EventArgs e)
        {
            var p = profileBox.SelectedItem as Profile;
            int number = 0;
            if (p == null)
                return;
            if (numberBox.Visible && !int.TryParse(numberBox.Text.Trim(), out number))
            {
                LogController.Instance.NewMessage("Ange ett dokumentnummer");
                return;
            }
            if (priceListBox.Visible && priceListBox.SelectedItem == null)
            {
                LogController.Instance.NewMessage("Välj en prislista");
                return;
            }

            // The subclasses are tested first where one kind derives from another.
            Job job;
            if (p is OfferCustom1Settings)
                job = new OfferCustom1Job { Offerno = number };
            else if (p is OfferSettings)
                job = new OfferJob { Offerno = number };
            else if (p is OrderSettings)
                job = new OrderJob { Ordernr = number };
            else if (p is BookingSettings)
                job = new BookingJob { BookingNo = number };
            else if (p is PriceListJobSettings)
                job = new PriceListJob { PriceList = ((PriceListModelCache)priceListBox.SelectedItem).PriceList };
            else if (p is ArticleSettingsCustom1)
                job = new ArticleCustom1Job { Input = custom1Input };
            else
                job = new ArticleJob();
            job.Settings = (Profile)p.Clone();

            Cursor = Cursors.WaitCursor;
            runButton.Enabled = false;
            try
            {
                LogController.Instance.NewMessage("Startar: " + p.ProfileDisplayName);
                ApplicationController.RunJob(job);
                LogController.Instance.NewMessage("Färdig: " + p.ProfileDisplayName);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Utskriften misslyckades: " + ex.Message, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
                runButton.Enabled = true;
            }
        }
    }
}
