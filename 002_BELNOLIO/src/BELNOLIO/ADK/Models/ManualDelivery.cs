/*
 * Models manual stock movements in two directions. ManualDeliveryIn and ManualDeliveryOut are thin
 * AdkModel subclasses whose properties read and write numbered field slots through the inherited
 * typed accessors. Each constructor passes its own AdkTables identifier to the base and then sets
 * AdkSortOrder from a raw number cast to ADK_SORT_ORDER. The two classes share property names but
 * not slot numbers. ManualDeliveryIn adds PriceEach and Cargo_each at slots 6 and 7, so every
 * field from Text onward sits two slots higher than in ManualDeliveryOut. Unit, Journal_printed
 * and TimeStamp are read-only in both classes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Represents a manual delivery in (Man in).
    /// </summary>
    [AdminDBTableName("ARTRAD")]
    [Category("Man in")]
    public class ManualDeliveryIn : AdkModel
    {
        /// <summary>
        /// Creates a new manual delivery in.
        /// </summary>
        public ManualDeliveryIn()
            : base(AdkTables.ManualDeliveryIn)
        {
            // The raw value 98 is cast straight to ADK_SORT_ORDER rather than named through the
            // enum. ManualDeliveryOut sets 99 the same way.
            this.AdkSortOrder = (ADK_SORT_ORDER)98;

        }

        /// <summary>
        /// Slot 9 here, but slot 7 for the same property in ManualDeliveryOut. Slot numbers cannot
        /// be copied between the two classes.
        /// </summary>
        [AdminDBName("KONTO")]
        [Description("Konto")]
        [Display(Name = "Konto", ShortName = "Konto")]
        public string Account
        {
            get { return AsString(9); }
            set
            {
                SetAsString(9, value);
            }
        }

        /// <summary>
        /// Carries no mapping attribute here, while ManualDeliveryOut marks the same property with
        /// an AdminDBName of null.
        /// </summary>
        public string Article_name
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        [AdminDBName("ARTNR")]
        [Description("Artikelnummer")]
        [Display(Name = "Artikelnr", ShortName = "Artnr")]
        public string Article_number
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        /// <summary>
        /// Boolean slot 12, against slot 10 in ManualDeliveryOut.
        /// </summary>
        [AdminDBName("MAKUL")]
        [Description("Makulerad")]
        [Display(Name = "Makulerad", ShortName = "Makul")]
        public bool Cancelled
        {
            get { return AsBoolean(12); }
            set
            {
                SetAsBoolean(12, value);
            }
        }

        [AdminDBName("FRAKT_ST_I")]
        [Description("Fraktkostnad")]
        [Display(Name = "Frakt", ShortName = "Frakt")]
        public double Cargo_each
        {
            get { return AsDouble(7); }
            set
            {
                SetAsDouble(7, value);
            }
        }

        /// <summary>
        /// Read with AsDateTime but written with SetAsDate, in both classes.
        /// </summary>
        [AdminDBName("DAT")]
        [Description("Datum")]
        [Display(Name = "Datum", ShortName = "Datum")]
        public DateTime Date
        {
            get { return AsDateTime(1); }
            set { SetAsDate(1, value); }
        }

        /// <summary>
        /// Read as an int through AsInteger but written through SetAsDouble. The int widens to
        /// double exactly, so no digits are lost on the way in.
        /// </summary>
        [AdminDBName("Doknr")]
        [Description("Löpnr / dokumentnummer")]
        [Display(Name = "Löpnr", ShortName = "Löpnr")]
        public int Document_number
        {
            get { return AsInteger(0); }
            set { SetAsDouble(0, value); }
        }

        /// <summary>
        /// Read-only flag in slot 13; neither class can write it.
        /// </summary>
        public bool Journal_printed
        {
            get { return AsBoolean(13); }
        }

        [AdminDBName("PRIS_ST_I")]
        [Description("Pris styck")]
        [Display(Name = "á pris", ShortName = "Pris")]
        public double PriceEach
        {
            get { return AsDouble(6); }
            set
            {
                SetAsDouble(6, value);
            }
        }

        [AdminDBName("RESENH")]
        [Description("Resultatenhet")]
        [Display(Name = "Resultatenhet", ShortName = "Resenh")]
        public string Profit_centre
        {
            get { return AsString(10); }
            set
            {
                SetAsString(10, value);
            }
        }

        [AdminDBName("PROJEKT")]
        [Description("Projekt")]
        [Display(Name = "Projekt", ShortName = "Proj")]
        public string Project
        {
            get { return AsString(11); }
            set { this.SetAsString(11, value); }
        }


        [AdminDBName("ANTAL1")]
        [Description("Antal")]
        [Display(Name="Antal", ShortName="Antal")]
        public double Quantity
        {
            get { return AsDouble(5); }
            set
            {
                SetAsDouble(5, value);
            }
        }


        [Description("Beskrivning")]
        [Display(Name = "Beskrivning", ShortName = "Text")]
        [AdminDBName("TXT")]
        public string Text
        {
            get { return AsString(8); }
            set
            {
                SetAsString(8, value);
            }
        }

        /// <summary>
        /// Read through AsTimeStamp with no setter, from slot 14.
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime TimeStamp
        {
            get { return AsTimeStamp(14); }
        }

        /// <summary>
        /// Read-only: the unit in slot 4 can be read but not set. The mapping name here is ENH,
        /// while ManualDeliveryOut uses ENHET.
        /// </summary>
        [Description("Enhet")]
        [Display(Name = "Enhet", ShortName = "Enh")]
        [AdminDBName("ENH")]
        public string Unit
        {
            get { return AsString(4); }
        }

        /// <summary>
        /// Batch is slot 16 and serial is slot 15 here, so the two appear in reverse of slot order.
        /// </summary>
        [AdminDBName("BATCHNR")]
        [Description("Batchnummer / Lotnummer")]
        [Display(Name = "Batchnr", ShortName = "Batch")]
        public string BatchNo
        {
            get { return AsString(16); }
            set
            {
                SetAsString(16, value);
            }
        }

        [AdminDBName("SERIENR")]
        [Description("Serienr")]
        [Display(Name = "Serienr", ShortName = "Serie")]
        public string SerialNo
        {
            get { return AsString(15); }
            set
            {
                SetAsString(15, value);
            }
        }

        [AdminDBName("BASTFORE")]
        [Description("Bästföre")]
        [Display(Name = "Bäst-före-datum", ShortName = "Bastfore")]
        public DateTime BestBefore
        {
            get { return AsDateTime(17); }
            set
            {
                SetAsDate(17, value);
            }
        }
    }


    /// <summary>
    /// Represents a manual delivery out (Man ut).
    /// </summary>
    public class ManualDeliveryOut : AdkModel
    {
        /// <summary>
        /// Creates a new manual delivery out.
        /// </summary>
        public ManualDeliveryOut()
            : base(AdkTables.ManualDeliveryOut)
        {
            this.AdkSortOrder = (ADK_SORT_ORDER)99;
        }

        [AdminDBName("KONTO")]
        public string Account
        {
            get { return AsString(7); }
            set
            {
                SetAsString(7, value);
            }
        }

        /// <summary>
        /// The mapping attribute is given a null name rather than a column string.
        /// </summary>
        [AdminDBName(null)]
        public string Article_name
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        [AdminDBName("ARTNR")]
        public string Article_number
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        [AdminDBName("MAKUL")]
        public bool Cancelled
        {
            get { return AsBoolean(10); }
            set
            {
                SetAsBoolean(10, value);
            }
        }

        [AdminDBName("DAT")]
        public DateTime Date
        {
            get { return AsDateTime(1); }
            set { SetAsDate(1, value); }
        }

        /// <summary>
        /// Read as a long through AsLong but written through SetAsDouble. The implicit
        /// long-to-double conversion is exact only up to 2^53 (9,007,199,254,740,992); larger
        /// values are rounded to the nearest double before they are stored.
        /// </summary>
        [AdminDBName("DOKNR")]
        public long Document_number
        {
            get { return AsLong(0); }
            set { SetAsDouble(0, value); }
        }

        /// <summary>
        /// Read-only flag in slot 11.
        /// </summary>
        public bool Journal_printed
        {
            get { return AsBoolean(11); }
        }

        [AdminDBName("RESENH")]
        public string Profit_centre
        {
            get { return AsString(8); }
            set
            {
                SetAsString(8, value);
            }
        }

        [AdminDBName("PROJEKT")]
        public string Project
        {
            get { return AsString(9); }
            set { this.SetAsString(9, value); }
        }

        [AdminDBName("ANTAL1")]
        public double Quantity
        {
            get { return AsDouble(5); }
            set
            {
                SetAsDouble(5, value);
            }
        }

       
        [AdminDBName("TXT")]
        public string Text
        {
            get { return AsString(6); }
            set
            {
                SetAsString(6, value);
            }
        }

        /// <summary>
        /// Read through AsTimeStamp from slot 12. Unlike ManualDeliveryIn, it has no mapping
        /// attribute.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return AsTimeStamp(12); }
        }

        [AdminDBName("ENHET")]
        public string Unit
        {
            get { return AsString(4); }
        }

        /// <summary>
        /// Serial, batch and best-before occupy slots 13, 14 and 15 here, two below their places in
        /// ManualDeliveryIn.
        /// </summary>
        [AdminDBName("BATCHNR")]
        [Description("Batchnummer / Lotnummer")]
        [Display(Name = "Batchnr", ShortName = "Batch")]
        public string BatchNo
        {
            get { return AsString(14); }
            set
            {
                SetAsString(14, value);
            }
        }

        [AdminDBName("SERIENR")]
        [Description("Serienr")]
        [Display(Name = "Serienr", ShortName = "Serie")]
        public string SerialNo
        {
            get { return AsString(13); }
            set
            {
                SetAsString(13, value);
            }
        }

        [AdminDBName("BASTFORE")]
        [Description("Bästföre")]
        [Display(Name = "Bäst-före-datum", ShortName = "Bastfore")]
        public DateTime BestBefore
        {
            get { return AsDateTime(15); }
            set
            {
                SetAsDate(15, value);
            }
        }
    }
}
