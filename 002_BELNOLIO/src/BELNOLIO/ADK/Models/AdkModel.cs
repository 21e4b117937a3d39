/*
 * Base class for table models built on AdkHelper, plus a static registry of per-property values
 * keyed by model type. RegisterType records a property under its type with the value 0 and leaves
 * an existing entry untouched. GetAutoTruncate reads that value back and returns null when either
 * the type or the property is absent. Get moves to a record by key, or to the first record when no
 * key is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    public class AdkModel : AdkHelper
    {
        /// <summary>
        /// Static, so one registry is shared by every instance and every model type; the outer key
        /// is the type and the inner key the property name.
        /// </summary>
        public static Dictionary<System.Type, Dictionary<string, int>> AutoTruncates { get; set; } = new Dictionary<Type, Dictionary<string, int>>();

        #region autotruncate

        public static void RegisterType(System.Type t, string property)
        {
            if (!AutoTruncates.TryGetValue(t, out var truncations))
            {
                AutoTruncates.Add(t, new Dictionary<string, int>());
                truncations = AutoTruncates[t];
            }

            // Adding only when absent stops a repeat registration from throwing on the duplicate
            // key and keeps any value already stored.
            if (!truncations.TryGetValue(property, out var i)) { truncations.Add(property, 0); }
        }

        public static int? GetAutoTruncate(System.Type t, string property)
        {
            if (!AutoTruncates.TryGetValue(t, out var truncations))
            {
                return null;
            }
            if (!truncations.TryGetValue(property, out var type))
            {
                return null;

            }
            return type;
        }

        #endregion autotruncate

        #region Constructors

        public AdkModel(AdkTables table) : base(table)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Calls AdkNavFind with both flags set to true and passes its result through unchanged.
        /// </summary>
        public bool Get(string key)
        {
            if (!AdkNavFind(key, true, true)) { return false; }
            return true;
        }

        public bool Get()
        {
            return AdkNavFirst();
        }

        #endregion Methods
    }
}
