/*
 * Exposes one account record as typed properties, each reading or writing one field slot by a
 * fixed index through the base model's AsString, AsBoolean, AsDouble and AsTimeStamp helpers and
 * their setters. The constructor ties the model to the accounts table and sets the unique index as
 * the sort order. AdminDBName attributes link some properties to column names. AccountCode and
 * AccountName route through Number and Text, so each pair carries the same column name and changes
 * the same slot.
 */
using BELNOLIO.Adk.Attributes;
using System;
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("KONTO")]
    public class Account : AdkModel
    {
        /// <summary>
        /// Passes AdkTables.Accounts to the base model, so the slot indices used by the properties
        /// below belong to that table.
        /// </summary>
        public Account() : base(AdkTables.Accounts)
        {
            AdkSortOrder = ADK_SORT_ORDER.IDX_UNIQUE;
        }

        /// <summary>
        /// Has no setter, so the season id can be read from a record but not changed through this
        /// model.
        /// </summary>
        [AdminDBName("AAR_ID")]
        public string Season_id { get { return AsString(0); } }

        [AdminDBName("KONTO")]
        public string Number { get { return AsString(1); }
            set { SetAsString(1, value); }
        }
        [AdminDBName("TXT")]
        public string Text
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        public string Vat_code
        {
            get { return AsString(3);}
            set { SetAsString(3, value); }
        }

        public string Sru_code
        {
            get { return AsString(4); }
            set { SetAsString(4, value); }
        }

        public string Debit_credit
        {
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }

        public string Automation_devide
        {
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }

        public bool Manual_coding
        {
            get { return AsBoolean(7);}
            set { SetAsBoolean(7, value); }
        }
        public string Profit_centre_on_account
        {
            get { return AsString(8); }
            set { SetAsString(8,value); }
        }

        public string Profit_centre
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }
        public string Project_on_account
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

        public string Project
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }
        public string Sub_account
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        public string Sub_account_definition
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }
        public string Quanitty_unit_on_account
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        public string Quantity_unit
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }
        public string Quantity_unit_normal
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }
        public string Row_info_on_account
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }

        public string Row_info
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }
        public string Type_of_account
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

        [AdminDBName("EJ_AKTIVT")]
        public bool Not_active
        {
            get { return AsBoolean(20); }
            set { SetAsBoolean(20, value); }
        }
        public bool Never_detailed
        {
            get { return AsBoolean(21); }
            set { SetAsBoolean(21, value); }
        }

        /// <summary>
        /// Slots 22 to 24 have getters but no setters, so the timestamp and both amounts are
        /// read-only here.
        /// </summary>
        public DateTime Timestamp { get { return AsTimeStamp(22); } }

        public double Saldo { get { return AsDouble(23); } }
        public double Balance { get { return AsDouble(24); } }

        /// <summary>
        /// Alias of Number with the same KONTO column name; it has no slot of its own.
        /// </summary>
        [AdminDBName("KONTO")]
        public string AccountCode
        {
            get { return Number; }
            set { Number = value; }
        }
        /// <summary>
        /// Alias of Text with the same TXT column name and slot 2.
        /// </summary>
        [AdminDBName("TXT")]
        public string AccountName
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Not stored: it is the negation of slot 20, so a record with Not_active false reads as
        /// active. Change it by setting Not_active.
        /// </summary>
        public bool Active { get { return !Not_active; } }
    }
}
