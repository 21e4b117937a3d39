/*
 * Loads inventory records from the ADK Inventory model into lists of caller-chosen T, which needs
 * a parameterless constructor and IInventoryCache; one overload looks up given article numbers and
 * the other walks every record from first to last.
 */
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;

namespace BeltaVex.Helpers
{
    public class InventoryCacheHelper<T>
    {
        public static List<T> Get(string[] articles)
        {
            var r = new List<T>();
            using (var model = new Inventory())
            {
                foreach (var a in articles)
                {
                    // Articles not found are skipped; a repeated article number is added again.
                    if (!model.AdkNavFind(a, true, true))
                        continue;

                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as IInventoryCache).CreateFrom(model);
                    r.Add(newobject);
                }
            }
            return r;
        }

        public static List<T> Get()
        {
            var r = new List<T>();
            using (var model = new Inventory())
            {
                var success = model.AdkNavFirst();
                while (success)
                {
                    var newobject = (T)Activator.CreateInstance(typeof(T));
                    (newobject as IInventoryCache).CreateFrom(model);
                    r.Add(newobject);
                    success = model.AdkNavNext();
                }
            }
            return r;
        }
    }
}
