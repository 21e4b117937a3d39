/*
 * The settings dialog (Arkiv > Inställningar). It edits Globals.Instance.Settings in place: the
 * company and SQL login, the e-mail account, the image settings (UserControl1) and the print
 * profiles, which can be added of each kind and removed. An offer profile is edited with
 * EditOfferPrefs, the other kinds in a property grid that also shows their own members. The caller
 * saves on OK and reloads the settings from file otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELNOLIO.Adk;
using BildDokument.DataTypes;
using BildDokument.UserControls;

namespace BildDokument
{
    /// <summary>
    /// Builds all its controls in code at fixed pixel positions; rows on the first two tabs are 32
    /// pixels apart, placed by Caption and AddText from a row number.
    /// </summary>
    public class FormSettings : Form
    {
        /// <summary>
        /// The kinds of profile that can be added, with their names in the list.
        /// </summary>
        static readonly KeyValuePair<string, Func<Profile>>[] kinds =
        {
            new KeyValuePair<string, Func<Profile>>("Artikelkatalog", () => new ArticleSettings()),
            new KeyValuePair<string, Func<Profile>>("Lagerlista", () => new ArticleSettingsCustom1()),
            new KeyValuePair<string, Func<Profile>>("Offert", () => new OfferSettings()),
            new KeyValuePair<string, Func<Profile>>("Offert, grupperad", () => new OfferCustom1Settings()),
            new KeyValuePair<string, Func<Profile>>("Order", () => new OrderSettings()),
            new KeyValuePair<string, Func<Profile>>("Beställning", () => new BookingSettings()),
            new KeyValuePair<string, Func<Profile>>("Prislista", () => new PriceListJobSettings()),
        };

        /// <summary>
        /// The shared settings object itself, not a copy: every binding below writes into it as the
        /// user edits.
        /// </summary>
        readonly StdAppSettings settings = Globals.Instance.Settings;
        /// <summary>
        /// Binds the simple fields to the settings object; profiles binds the Templates list to the
        /// list box.
        /// </summary>
        readonly BindingSource source = new BindingSource();
        readonly BindingSource profiles = new BindingSource();
        readonly ListBox profileList = new ListBox { Location = new Point(8, 8), Size = new Size(230, 420), IntegralHeight = false };
        readonly Panel editorPanel = new Panel { Location = new Point(246, 8), Size = new Size(530, 530), AutoScroll = true };
        /// <summary>
        /// The profile whose editor is in editorPanel now; ShowEditor compares against it to skip
        /// needless rebuilds.
        /// </summary>
        Profile shown;

        public FormSettings()
        {
            Text = "Inställningar";
            ClientSize = new Size(800, 620);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            source.DataSource = settings;

            var company = new TabPage("Företag");
            AddFolder(company, "Företagsmapp:", "CompanyPath", 0);
            AddFolder(company, "Gemensamma filer:", "CommonFiles", 1);
            var mode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 77), Width = 200 };
            mode.DataSource = Enum.GetValues(typeof(IntegrationSqlAuthModes));
            // With OnPropertyChanged the new mode is written to the settings as soon as the
            // selection changes, not only when the box loses focus.
            mode.DataBindings.Add("SelectedItem", source, "CompanySQLAuthMode", true, DataSourceUpdateMode.OnPropertyChanged);
            company.Controls.AddRange(new Control[] { Caption("SQL-inloggning:", 2), mode });
            AddText(company, "SQL-användare:", "CompanySQLUsername", 3);
            AddText(company, "SQL-lösenord:", "CompanySQLPassword", 4).PasswordChar = '*';

            var email = new TabPage("E-post");
            AddText(email, "Avsändarens adress:", "EmailSenderEmail", 0);
            AddText(email, "Avsändarens namn:", "EmailSenderName", 1);
            AddText(email, "Server:", "EmailHostname", 2);
            AddText(email, "Användare:", "EmailUsername", 3);
            // Bound to the plain password; StdAppSettings encrypts it only through
            // EmailPasswordEncrypted when the settings are written to XML.
            AddText(email, "Lösenord:", "EmailPassword", 4).PasswordChar = '*';
            // Placed just under row 4, whose box sits at y 141.
            var ssl = new CheckBox { Text = "Använd SSL", Location = new Point(150, 180), AutoSize = true };
            ssl.DataBindings.Add("Checked", source, "EmailUseSSL", true, DataSourceUpdateMode.OnPropertyChanged);
            email.Controls.Add(ssl);

            var images = new TabPage("Bilder");
            images.Controls.Add(new UserControl1 { DataSource = settings, Location = new Point(8, 8) });

            var templates = new TabPage("Profiler");
            // Each item is a name and factory pair; DisplayMember Key lists the name.
            var kindBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 436), Width = 230, DisplayMember = "Key" };
            kindBox.Items.AddRange(Array.ConvertAll(kinds, k => (object)k));
            kindBox.SelectedIndex = 0;
            var add = new Button { Text = "Lägg till", Location = new Point(8, 466), Width = 110 };
            var remove = new Button { Text = "Ta bort", Location = new Point(128, 466), Width = 110 };
            // A new profile from the chosen factory goes straight into Templates; ResetBindings
            // makes the list re-read it, and selecting the last index makes it current, which
            // opens its editor through CurrentChanged. With seven profiles the new one lands at
            // index 7.
            add.Click += (s, e) =>
            {
                // Added to the list itself: a binding source takes only items of its first item's type.
                settings.Templates.Add(((KeyValuePair<string, Func<Profile>>)kindBox.SelectedItem).Value());
                profiles.ResetBindings(false);
                profileList.SelectedIndex = profiles.Count - 1;
            };
            // Removing does nothing on an empty list; ProfilesChanged then reselects the binding
            // position, which is -1 once the list is empty.
            remove.Click += (s, e) => { if (profiles.Current != null) profiles.RemoveCurrent(); ProfilesChanged(); };
            profiles.DataSource = settings.Templates;
            profileList.DataSource = profiles;
            profileList.DisplayMember = "ProfileDisplayName";
            // Registered after the data source is set, so the first profile gets its editor only
            // from the direct call below.
            profiles.CurrentChanged += (s, e) => ShowEditor();
            templates.Controls.AddRange(new Control[] { profileList, kindBox, add, remove, editorPanel });
            ShowEditor();

            var tabs = new TabControl { Location = new Point(8, 8), Size = new Size(784, 570) };
            tabs.TabPages.AddRange(new[] { company, email, images, templates });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(616, 586) };
            var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel, Location = new Point(708, 586) };
            Controls.AddRange(new Control[] { tabs, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        static Label Caption(string text, int row)
        {
            // Captions start at y 16 and step 32 per row, so row 3 sits at y 112.
            return new Label { Text = text, Location = new Point(8, 16 + row * 32), AutoSize = true };
        }

        TextBox AddText(Control page, string text, string member, int row)
        {
            // The box sits 3 pixels above its caption, so row 3 puts it at y 109.
            var box = new TextBox { Location = new Point(150, 13 + row * 32), Width = 420 };
            // Each keystroke is written to the named settings property.
            box.DataBindings.Add("Text", source, member, true, DataSourceUpdateMode.OnPropertyChanged);
            page.Controls.AddRange(new Control[] { Caption(text, row), box });
            return box;
        }

        void AddFolder(Control page, string text, string member, int row)
        {
            var box = AddText(page, text, member, row);
            var browse = new Button { Text = "Bläddra", Location = new Point(580, 12 + row * 32) };
            browse.Click += (s, e) =>
            {
                // Opens at the folder typed in the box.
                using (var dlg = new FolderBrowserDialog { SelectedPath = box.Text })
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        // The lambda knows the member only by name, so the chosen path is set by
                        // reflection; ResetBindings then makes the box show the new value.
                        typeof(StdAppSettings).GetProperty(member).SetValue(settings, dlg.SelectedPath);
                        source.ResetBindings(false);
                    }
            };
            page.Controls.Add(browse);
        }

        /// <summary>
        /// Shows the list's names anew and keeps the current profile selected in it.
        /// </summary>
        void ProfilesChanged()
        {
            // The position is taken before the reset so the same row can be selected again,
            // keeping the same profile current and its editor open.
            int position = profiles.Position;
            profiles.ResetBindings(false);
            profileList.SelectedIndex = position;
        }

        /// <summary>
        /// Shows the editor of the selected profile; a change of its name is shown in the list.
        /// </summary>
        void ShowEditor()
        {
            var p = profiles.Current as Profile;
            // Same profile as before: the editor stays, so a list refresh from ProfilesChanged
            // does not tear down the editor in use.
            if (p == shown)
                return;
            shown = p;
            // The old editor is disposed, not only removed from the panel.
            foreach (Control c in editorPanel.Controls)
                c.Dispose();
            editorPanel.Controls.Clear();
            if (p == null)
                return;
            // OfferCustom1Settings derives from Profile, not OfferSettings, so the grouped offer
            // is edited in the property grid.
            if (p is OfferSettings)
            {
                var editor = new EditOfferPrefs { DataSource = (OfferSettings)p };
                // The list name is refreshed when focus leaves the offer editor after it
                // validates.
                editor.Validated += (s, e) => ProfilesChanged();
                editorPanel.Controls.Add(editor);
            }
            else
            {
                // The grid lists the public properties of the profile's actual class, such as
                // Query of an article catalogue.
                var grid = new PropertyGrid { SelectedObject = p, Size = new Size(510, 520), ToolbarVisible = false };
                grid.PropertyValueChanged += (s, e) => ProfilesChanged();
                editorPanel.Controls.Add(grid);
            }
        }
    }
}
