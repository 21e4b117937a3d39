/*
 * Names order fields open to mapping, each with a Swedish Description label and a fixed integer
 * value.
 */
using System.ComponentModel;

namespace BELNOLIO.Adk
{/// <summary>
 /// Order
 /// </summary>
    public enum MappableFieldsOrder
        : int
    {
        [Description("Ordernummer")] OOI_HEAD_DOCUMENT_NUMBER = 0,
        [Description("Kunder")] OOI_HEAD_CUSTOMER_NUMBER = 14,
        [Description("Kundnamn")] OOI_HEAD_CUSTOMER_NAME = 15,
        [Description("Speditör")] DISPATCHER_ID = 110,
    }
}
