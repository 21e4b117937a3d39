/*
 * Plain data holder for one postal address, with delivery contact fields and an enum naming the
 * two address kinds.
 */
namespace BeltaVex.Adk.Models
{
    public class Address
    {
        public int AddressType { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string ZipCode { get; set; }

        public string City { get; set; }

        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        public string GS1LocNo { get; set; }

        public string DELIVERY_EMAIL { get; set; }

        public string DELIVERY_PHONE { get; set; }

        /// <summary>
        /// The members get the default values 0 and 1. AddressType is a plain int, so callers
        /// convert between it and this enum themselves.
        /// </summary>
        public enum AddressTypes
        {
            InvoiceAddress,
            DeliveryAddress
        }
    }
}
