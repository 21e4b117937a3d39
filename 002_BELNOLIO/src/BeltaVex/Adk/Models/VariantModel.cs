/*
 * Wraps a variant's text, integration flag and numeric code, and exposes the code as a typed enum.
 */
namespace BeltaVex.Adk.Models
{
    public class VariantModel
    {
        public VariantModel(string varianttext, bool integration, int variantint)
        {
            VariantText = varianttext;
            Integration = integration;
            VariantInt = variantint;
        }
        public string VariantText { get; set; }
        public bool Integration { get; set; }
        public int VariantInt { get; set; }
        public Variants Variant
        {
            get
            {
                // This is a direct cast, so VariantInt 3 gives V_500. An unlisted value such as 0
                // also casts without error, to an unnamed enum value.
                return (Variants)VariantInt;
            }
        }

        public enum Variants
        {
            V_200 = 5,
            V_500 = 3,
            V_1000 = 2,
            V_2000 = 1,
            V_FORENING = 4
        }
    }
}
