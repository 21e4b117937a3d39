/*
 * Read-only model of the AVVIKLEVADR delivery-address table. Unlike the token-based models, every
 * property reads its field by a literal position from 0 through 15. Each number is therefore tied
 * to the field layout of the DeliveryAdress table. Display attributes give each field a Swedish
 * name, description and short name for presentation. The constructor sets no sort order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("AVVIKLEVADR")]
    public class DeliveryAddress : AdkModel
    {
        public DeliveryAddress() : base (AdkTables.DeliveryAdress) { }

        /// <summary>
        /// Position 0 is the customer number, and positions run in column order down to the address
        /// id at 15.
        /// </summary>
        [AdminDBName("KUNDNR")]
        [Display(Name = "Kundnr", Description = "Kundnummer", ShortName = "Knr")]
        public string Customer_number { get { return AsString(0); } }

        [AdminDBName("LEVNAMN")]
        [Display(Name = "Levnamn", Description = "Leveransadressens namn", ShortName = "Levnamn")]
        public string Delivery_name { get { return AsString(1); } }

        [AdminDBName("LEVADR")]
        [Display(Name = "Levadr 1", Description = "Leveransadressens adress", ShortName = "Levadr")]
        public string Delivery_address { get { return AsString(2); } }

        [AdminDBName("LEVADR2")]
        [Display(Name = "Levadr 2", Description = "Leveransadressens adress", ShortName = "Levadr2")]
        public string Delivery_address2 { get { return AsString(3); } }

        [AdminDBName("LEVEANLOC")]
        [Display(Name = "GLN", Description = "GLN adress", ShortName = "GLN")]
        public string Eanloc { get { return AsString(4); } }

        [AdminDBName("LEVBESOEK")]
        [Display(Name = "Besök", Description = "Besöksadress", ShortName = "Bes.")]
        public string Visiting_address { get { return AsString(5); } }

        [AdminDBName("LEVPOSTNR")]
        [Display(Name = "Postnr", Description = "Postnummer", ShortName = "Postnr")]
        public string Zipcode { get { return AsString(6); } }

        [AdminDBName("LEVORT")]
        [Display(Name = "Ort", Description = "Ort", ShortName = "Ort")]
        public string City { get { return AsString(7); } }

        [AdminDBName("LEVLANDKOD")]
        [Display(Name = "Landskod", Description = "Landskod", ShortName = "Landkod")]
        public string Code_of_country { get { return AsString(8); } }

        [AdminDBName("LEVLAND")]
        [Display(Name = "Land", Description = "Land i klartext", ShortName = "Land")]
        public string Country { get { return AsString(9); } }

        /// <summary>
        /// Three phone fields sit at consecutive positions 10, 11 and 12, followed by fax at 13.
        /// </summary>
        [AdminDBName("LEVTEL")]
        [Display(Name = "Telefon1", Description = "Telefon 1", ShortName = "Tel1")]
        public string Telephone1 { get { return AsString(10); } }

        [AdminDBName("LEVTEL2")]
        [Display(Name = "Telefon2", Description = "Telefon 2", ShortName = "Tel2")]
        public string Telephone2 { get { return AsString(11); } }

        [AdminDBName("LEVTEL3")]
        [Display(Name = "Telefon3", Description = "Telefon 3", ShortName = "Tel3")]
        public string Telephone3 { get { return AsString(12); } }

        [AdminDBName("LEVFAX")]
        [Display(Name = "Fax", Description = "Fax", ShortName = "Fax")]
        public string Fax { get { return AsString(13); } }

        /// <summary>
        /// Timestamp and Id carry no Display attribute, so unlike the other fields they have no
        /// name or short name.
        /// </summary>
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsTimeStamp(14); } }

        /// <summary>
        /// The only integer field, read with AsInteger at the last position, 15.
        /// </summary>
        [AdminDBName("LEVADRID")]
        public int Id { get { return AsInteger(15); } }
    }
}
