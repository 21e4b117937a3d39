/*
 * Flattens a delivery address into plain string properties from one of two sources. One is a model
 * from the programming interface, copied field by field. The other is a row from the address
 * table, where each named column is read, DBNull becomes an empty string and trailing padding is
 * trimmed. A null source in either constructor leaves every string null and Timestamp at
 * DateTime.MinValue.
 */
using System;
using System.Data;
using BELNOLIO.Adk.Models;


namespace BELNOLIO.Helpers
{
    public class DeliveryAddressLM
    {
        /// <summary>
        /// The null is cast so the call binds to the model constructor; an uncast null would be
        /// ambiguous between the DeliveryAddress and DataRow overloads.
        /// </summary>
        public DeliveryAddressLM() : this((DeliveryAddress)null) { }
        /// <summary>
        /// Model values are copied as they are, without trimming, so a null field stays null here,
        /// whereas the row constructor turns it into "".
        /// </summary>
        public DeliveryAddressLM(DeliveryAddress model)
        {
            if (model == null) return;
            Customer_number = model.Customer_number;
            Delivery_name = model.Delivery_name;
            Delivery_address = model.Delivery_address;
            Delivery_address2 = model.Delivery_address2;
            Eanloc = model.Eanloc;
            Visiting_address = model.Visiting_address;
            Zipcode = model.Zipcode;
            City = model.City;
            Code_of_country = model.Code_of_country;
            Country = model.Country;
            Telephone1 = model.Telephone1;
            Telephone2 = model.Telephone2;
            Telephone3 = model.Telephone3;
            Fax = model.Fax;
            Timestamp = model.Timestamp;
            // Id is turned into text so that both constructors expose it in the same string form.
            Id = model.Id.ToString();
        }

        /// <summary>
        /// The row must contain every column read below, otherwise the indexer throws
        /// ArgumentException. Timestamp is never read from a row, so it stays DateTime.MinValue.
        /// </summary>
        public DeliveryAddressLM(DataRow model)
        {
            if (model == null) return;
            // A padded "1001    " in kundnr becomes "1001", and a NULL becomes "".
            Customer_number = (model["kundnr"] == DBNull.Value ? "" : model["kundnr"]).ToString().TrimEnd();
            Delivery_name = (model["levnamn"] == DBNull.Value ? "" : model["levnamn"]).ToString().TrimEnd();
            Delivery_address = (model["levadr"] == DBNull.Value ? "" : model["levadr"]).ToString().TrimEnd();
            Delivery_address2 = (model["levadr2"] == DBNull.Value ? "" : model["levadr2"]).ToString().TrimEnd();
            Eanloc = (model["leveanloc"] == DBNull.Value ? "" : model["leveanloc"]).ToString().TrimEnd();
            Visiting_address = (model["levbesoek"] == DBNull.Value ? "" : model["levbesoek"]).ToString().TrimEnd();
            Zipcode = (model["levpostnr"] == DBNull.Value ? "" : model["levpostnr"]).ToString().TrimEnd();
            City = (model["levort"] == DBNull.Value ? "" : model["levort"]).ToString().TrimEnd();
            Code_of_country = (model["levlandkod"] == DBNull.Value ? "" : model["levlandkod"]).ToString().TrimEnd();
            Country = (model["levland"] == DBNull.Value ? "" : model["levland"]).ToString().TrimEnd();
            Telephone1 = (model["levtel"] == DBNull.Value ? "" : model["levtel"]).ToString().TrimEnd();
            Telephone2 = (model["levtel2"] == DBNull.Value ? "" : model["levtel2"]).ToString().TrimEnd();
            Telephone3 = (model["levtel3"] == DBNull.Value ? "" : model["levtel3"]).ToString().TrimEnd();
            Fax = (model["levfax"] == DBNull.Value ? "" : model["levfax"]).ToString().TrimEnd();
            // levadrid has no DBNull check, but DBNull's ToString returns an empty string, so a
            // NULL id still ends up as "".
            Id = model["levadrid"].ToString().TrimEnd();
        }

        public string City
        {
            get;
            set;
        }

        public string Code_of_country
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public string Customer_number
        {
            get;
            set;
        }

        public string Delivery_address
        {
            get;
            set;
        }

        public string Delivery_address2
        {
            get;
            set;
        }

        public string Delivery_name
        {
            get;
            set;
        }

        public string Eanloc
        {
            get;
            set;
        }

        public string Fax
        {
            get;
            set;
        }

        public string Id
        {
            get;
            set;
        }

        public string Telephone1
        {
            get;
            set;
        }

        public string Telephone2
        {
            get;
            set;
        }

        public string Telephone3
        {
            get;
            set;
        }

        public DateTime Timestamp
        {
            get;
            set;
        }

        public string Visiting_address
        {
            get;
            set;
        }

        public string Zipcode
        {
            get;
            set;
        }
    }
}
