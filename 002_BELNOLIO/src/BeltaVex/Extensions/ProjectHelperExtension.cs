/*
 * Exposes project lookups built from the list that ProjectHelper returns for an ADK project model,
 * both as a list and as a dictionary keyed by upper-cased code.
 */
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Extensions
{
    public static class ProjectHelperExtension
    {
        /// <summary>
        /// retunerar en lookup list
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Dictionary<string, ProjectLookupModel> ToDictCode(this Project model)
        {
            var list = ProjectHelper<ProjectLookupModel>.GetAll(model);

            // Blank codes are dropped, and codes equal apart from case keep only the first entry,
            // so building the dictionary cannot hit a duplicate key.
            var items = list.Where(w => !string.IsNullOrEmpty(w.Code))
                .GroupBy(w => (w.Code ?? string.Empty).ToUpper())
                .Select(y => y.First()).ToDictionary((d) => (d.Code ?? string.Empty).ToUpper());


            return items;
        }

        public static List<ProjectLookupModel> GetAll(this Project model)
        {
            return ProjectHelper<ProjectLookupModel>.GetAll(model);
        }
    }

}
