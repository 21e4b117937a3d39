/*
 * Abstract base for one saved output profile for picture documents, holding a report template, an
 * image location, size limits and a set of output flags. The XmlInclude attributes let
 * XmlSerializer write and read the listed subclasses through a Profile-typed reference. Properties
 * with backing fields raise PropertyChanged when set, so bound Windows Forms controls can refresh.
 * EmbeddedFonts and Compressed come from application settings and are shared by all profiles. Each
 * subclass must supply its own Clone.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BildDokument.DataTypes
{
    /// <summary>
    /// XmlSerializer only recognises derived types listed here, so a new Profile subclass missing
    /// from this list cannot be serialized through a Profile reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(OrderSettings))]
    [XmlInclude(typeof(OfferSettings))]
    [XmlInclude(typeof(OfferCustom1Settings))]
    [XmlInclude(typeof(ArticleSettings))]
    [XmlInclude(typeof(ArticleSettingsCustom1))]
    [XmlInclude(typeof(BookingSettings))]
    [XmlInclude(typeof(PriceListJobSettings))]
    public abstract class Profile: INotifyPropertyChanged, ICloneable
    {
        #region - Konstruktorer -

        /// <summary>
        /// These defaults are in place before a subclass constructor or deserialized values
        /// overwrite them.
        /// </summary>
        public Profile()
        {
            ProfileName = "Ny profil";
            ImagePath = string.Empty;
            MaxHeight = 0;
            MaxWidth = 0;
        }

        #endregion

        #region - Attribut -

        /// <summary>
        /// The output flags are independent booleans and nothing here makes them exclusive, so a
        /// profile can request several outputs at once.
        /// </summary>
        bool pdf = false;
        bool email = false;
        bool preview = false;
        bool design = false;
        bool print = false;
        ImageFields imagefield;
        string pdfFilename = string.Empty;
        string printerName = string.Empty;
        string emailRecipient = string.Empty;
        string imagepath = string.Empty;
        string reporttemplate = string.Empty;

        #endregion

        #region - Egenskaper -

        [Browsable(true)]
        public string ImagePath 
        {
            get { return imagepath; }
            set { imagepath = value; FirePropertyChanged("ImagePath"); }
        }
        [Browsable(true)]
        public string ReportTemplate
        {
            get { return reporttemplate; }
            set { reporttemplate = value; FirePropertyChanged("ReportTemplate"); }
        }
        /// <summary>
        /// ProfileName, ProfileType, MaxHeight and MaxWidth are auto-properties that raise no
        /// PropertyChanged, so bound controls do not see changes to them made in code.
        /// </summary>
        [Browsable(true)]
        public string ProfileName { get; set; }
        [Browsable(true)]
        public ProfileType ProfileType { get; set; }
        [Browsable(true)]
        public int MaxHeight { get; set; }
        [Browsable(true)]
        public int MaxWidth { get; set; }
        [Browsable(true)]
        public bool Pdf 
        {
            get { return pdf; }
            set { pdf = value; FirePropertyChanged("Pdf"); }
        }
        [Browsable(true)]
        public bool Email 
        {
            get { return email; }
            set { email = value; FirePropertyChanged("Email"); }
        }
        [Browsable(true)]
        public bool Preview 
        {
            get { return preview; }
            set { preview = value; FirePropertyChanged("Preview"); }
        }
        [Browsable(true)]
        public bool Print 
        {
            get { return print; }
            set { print = value; FirePropertyChanged("Print"); }
        }
        [Browsable(true)]
        public bool Design 
        {
            get { return design; }
            set { design = value; FirePropertyChanged("Design"); }
        }
        [Browsable(true)]
        public string PdfFilename 
        {
            get { return pdfFilename; }
            set { pdfFilename = value; FirePropertyChanged("PdfFilename"); }
        }
        [Browsable(true)]
        public string PrinterName 
        {
            get { return printerName; }
            set { printerName = value; FirePropertyChanged("PrinterName"); }
        }
        [Browsable(true)]
        public string EmailRecipient 
        {
            get { return emailRecipient; }
            set { emailRecipient = value; FirePropertyChanged("EmailRecipient"); }
        }

        /// <summary>
        /// Read-only and never announced through PropertyChanged, so it is recomputed only when
        /// read; for example, ProfileType Offer with ProfileName "Ny profil" gives "Offert - Ny
        /// profil".
        /// </summary>
        [Browsable(true)]
        public string ProfileDisplayName
        {
            get 
            {
                return String.Format("{0} - {1}", GetNameForProfile(this.ProfileType), ProfileName); 
            }
        }

        public ImageFields ImageField
        {
            get { return imagefield; }
            set { imagefield = value; FirePropertyChanged("ImageField"); }
        }

        /// <summary>
        /// Get-only, so XmlSerializer does not store it with the profile; the value always reflects
        /// the current application setting.
        /// </summary>
        [Browsable(false)]
        public bool EmbeddedFonts 
        { 
            get 
            {
                return BildDokument.Properties.Settings.Default.EmbedFonts; 
            } 
        }

        [Browsable(false)]
        public bool Compressed 
        { 
            get 
            {
                return BildDokument.Properties.Settings.Default.Compress;
            } 
        }

        #endregion

        /// <summary>
        /// Maps each known ProfileType to its display label; any other value falls back to the enum
        /// member name from ToString.
        /// </summary>
        private string GetNameForProfile(ProfileType pt)
        {
            switch (pt)
            {
                case DataTypes.ProfileType.Article:
                    return "Artikel";
                case DataTypes.ProfileType.Booking:
                    return "Beställning";
                case DataTypes.ProfileType.Offer:
                    return "Offert";
                case DataTypes.ProfileType.CustomOffer1:
                    return "Offert #1";
                case DataTypes.ProfileType.Order:
                    return "Order";
                case DataTypes.ProfileType.Pricelist:
                    return "Prislista";
                default:
                    return pt.ToString();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed; the sender is always this profile and the
        /// argument carries the changed property's name.
        /// </summary>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Each subclass decides how much of its state the copy shares with the original.
        /// </summary>
        public abstract object Clone();

        #endregion
    }
}
