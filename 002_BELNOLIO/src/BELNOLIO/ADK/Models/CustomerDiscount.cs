/*
 * Defines two models for customer discounts: DiscountAgreement for the kundrbt table and
 * CustomerDiscountRow for the kundrbt2 table. Each property maps one field by token value through
 * AdkHelper. Each also carries a Swedish Description and an AdminDBName column name, which are
 * attributes for code outside these classes to read. Both classes give their Code property the
 * same column name, KUNDRBTNR. Only DiscountAgreement sets a sort order in its constructor.
 */
using System;
using System.ComponentModel;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("kundrbt")]
    public class DiscountAgreement : AdkModel
    {
        public DiscountAgreement() : base(AdkTables.DiscountAgreement)
        {
            // Sort order for customer discounts, set once at construction.
            AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ASO_CUST_DISCOUNT;
        }

        [Description("Artikelnummer")]
        [AdminDBName("KUNDRBTNR")]
        public string Code
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_KODNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_KODNR, value);
        }

        [Description("Text")]
        [AdminDBName("BENAEMN")]
        public string Text
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_BENAEMN);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_BENAEMN, value);
        }

        [Description("Prislista")]
        [AdminDBName("PRISL")]
        public string Pricelist
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_PRISL);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_PRISL, value);
        }

        /// <summary>
        /// Discounts are plain doubles with no range check here, so any value reaches SetAsDouble
        /// unchanged.
        /// </summary>
        [Description("Fakturarabatt")]
        [AdminDBName("FKTRBT")]
        public double Invoicediscount
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_FKTRBT);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_FKTRBT, value);
        }

        [Description("Radrabatt")]
        [AdminDBName("RADRBT")]
        public double Rowdiscount
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_RADRBT);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_RADRBT, value);
        }

        [Description("Tidsstämpel")]
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp
        {
            get => AsTimeStamp((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_TIMESTAMP);
            // Read with AsTimeStamp but written with SetAsDate.
            set => SetAsDate((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT_TIMESTAMP, value);
        }
    }

    [AdminDBTableName("kundrbt2")]
    public class CustomerDiscountRow : AdkModel
    {
        /// <summary>
        /// Sets no sort order, so AdkSortOrder keeps whatever AdkHelper gives it.
        /// </summary>
        public CustomerDiscountRow() : base(AdkTables.CustomerDiscountRow) { }

        [Description("Kundrabattnr")]
        [AdminDBName("KUNDRBTNR")]
        public string Code
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_KUNDRABNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_KUNDRABNR, value);
        }

        /// <summary>
        /// Stored as a boolean field beside ArticleGroup and ArticleNumber. This class does not
        /// check which of those two fields is filled.
        /// </summary>
        [Description("ArtkelgruppFlagga")]
        [AdminDBName("ARTGRP_FLG")]
        public bool ArticleGroupDiscount
        {
            get => AsBoolean((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTGRPFLG);
            set => SetAsBoolean((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTGRPFLG, value);
        }

        [Description("Aritkelgrupp")]
        [AdminDBName("ARTGRP")]
        public string ArticleGroup
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTGRP);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTGRP, value);
        }

        [Description("Artikelnummer")]
        [AdminDBName("ARTNR")]
        public string ArticleNumber
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_ARTNR, value);
        }

        [Description("Prislista")]
        [AdminDBName("PRISL")]
        public string Pricelist
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_PRISL);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_PRISL, value);
        }

        [Description("Radradbatt")]
        [AdminDBName("RADRBT")]
        public double Rowdiscount
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_RADRBT);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_RADRBT, value);
        }

        [Description("Tidsstämpel")]
        [AdminDBName("TIMESTAMP")]
        public DateTime Timestamp
        {
            // Read-only here, whereas DiscountAgreement.Timestamp also has a setter.
            get => AsTimeStamp((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.KUNDRBT2_TIMESTAMP);
        }
    }
}
