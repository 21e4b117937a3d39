/*
 * Maps the seller table onto typed properties. Each property reads or writes a fixed field index
 * of the current record through the base model's accessors: indices 0 and 1 as text, and 2 to 4 as
 * booleans.
 */
using AdkNet4Wrapper;
using static AdkNet4Wrapper.Api;
using System;

namespace BELNOLIO.Adk.Models
{
    internal class AdkSeller : AdkModel
    {
        public AdkSeller() : base(AdkTables.Seller)
        {
            // Set after the base constructor has bound the table, so records are read in
            // ADK_SORT_COD_SEL order.
            this.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_COD_SEL;
        }

        public string CodeOfSellerSign
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        public string CodeOfSellerName
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        public Boolean? CodeOfSellerSeller
        {
            get
            {
                return AsBoolean(2);

            }
            set
            {
                // Assigning null throws InvalidOperationException here, because Value is read from
                // an empty Nullable; the same holds for the two flags below.
                SetAsBoolean(2, value.Value);
            }
        }

        public Boolean? CodeOfSellerRef
        {
            get
            {
                return AsBoolean(3);
            }

            set
            {
                SetAsBoolean(3, value.Value);
            }
        }

        public Boolean? CodeOfSellerAtt
        {
            get
            {
                return AsBoolean(4);


            }
            set
            {
                SetAsBoolean(4, value.Value);
            }
        }
    }
}
