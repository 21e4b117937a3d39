/*
 * Maps one project record onto typed properties, each bound to a fixed field index of the record
 * structure and read or written through the AdkModel helpers. The AdminDB attributes name the
 * table and the column behind each property, and AdminLength marks the name as 50 characters. The
 * class defines no methods of its own, so finding, reading or saving a project goes through what
 * AdkModel provides, and setting a property only changes the in-memory record.
 */
using System;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("PROJ")]
    public class Project : AdkModel
    {
        /// <summary>
        /// Ties the model to the projects table and fixes a sort order for it when created.
        /// </summary>
        public Project() : base(AdkTables.Projects)
        {
            AdkSortOrder = (AdkNet4Wrapper.Api.ADK_SORT_ORDER)23;
        }

        /// <summary>
        /// Field indices run from 0 to 22 without gaps, one per property, starting with the project
        /// code.
        /// </summary>
        [AdminDBName("PROJEKT")]
        public string Code
        {
            get { return this.AsString(0); }
            set { SetAsString(0, value); }
        }

        [AdminDBName("NAMN")]
        [AdminLength(50)]
        public string Name
        {
            get { return this.AsString(1); }
            set { SetAsString(1, value); }
        }

        /// <summary>
        /// Date getters use AsDateTime and setters use SetAsDate, so dates go in and out through
        /// the ADK date field type.
        /// </summary>
        [AdminDBName("BOERJAN")]
        public DateTime Date_of_beginning
        {
            get { return this.AsDateTime(2); }
            set { SetAsDate(2, value); }
        }

        [AdminDBName("SLUT")]
        public DateTime Date_of_end
        {
            get { return this.AsDateTime(3); }
            set { SetAsDate(3, value); }
        }

        [AdminDBName("SLUT")]
        public DateTime Date_of_closure
        {
            get { return this.AsDateTime(4); }
            set { SetAsDate(4, value); }
        }

        [AdminDBName("ANSVARIG")]
        public string Responsible_of_project
        {
            get { return this.AsString(5); }
            set { SetAsString(5, value); }
        }

        [AdminDBName("KUNDNR")]
        public string Customer_number
        {
            get { return this.AsString(6); }
            set { SetAsString(6, value); }
        }

        [AdminDBName("KUNDNAMN")]
        public string Customer_name
        {
            get { return this.AsString(7); }
            set { SetAsString(7, value); }
        }

        [AdminDBName("V_ORDERNR")]
        public long Our_order_number
        {
            // Stored as a number field: read through AsInteger and widened to long, written back
            // as a double.
            get { return AsInteger(8); }
            set { SetAsDouble(8, value); }
        }

        [AdminDBName("K_ORDERNR")]
        public string Customer_order_number
        {
            get { return this.AsString(9); }
            set { SetAsString(9, value); }
        }

        [AdminDBName("KUND_REF")]
        public string Customer_reference_name
        {
            get { return this.AsString(10); }
            set { SetAsString(10, value); }
        }

        [AdminDBName("TEL")]
        public string Telephone
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }

        [AdminDBName("FAX")]
        public string Fax
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        [AdminDBName("ARB_PLATS1")]
        public string Note_about_workplace
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }

        [AdminDBName("ARB_PLATS2")]
        public string Note_about_workplace2
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        [AdminDBName("ANM1")]
        public string Note1
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }

        [AdminDBName("ANM2")]
        public string Note2
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }

        [AdminDBName("ANM3")]
        public string Note3
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }

        [AdminDBName("ANM4")]
        public string Note4
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }

        [AdminDBName("KPTYP")]
        public string Chart_of_accounts_type
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

        [AdminDBName("AVSLUTATX")]
        public bool Closed
        {
            get { return AsBoolean(20); }
            set { SetAsBoolean(20, value); }
        }

        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp
        {
            // Read-only; the record's timestamp can be inspected but not set from this class.
            get { return this.AsTimeStamp(21); }
        }

        [AdminDBName("DOKUMENT")]
        public string Document_path
        {
            // Held as plain text; nothing here checks the path.
            get { return AsString(22); }
            set { SetAsString(22, value); }
        }
    }
}
