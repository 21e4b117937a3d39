/*
 * Keeps one lazily created controller whose Init builds two AdkHelper handles, for KUND and
 * LEVGRP, each with its own sort order, plus a country-code normaliser that maps codes through a
 * table and falls back to "SE".
 */
using BELNOLIO.Adk;
using System;
using System.Collections.Generic;

namespace BildDokument.Controllers
{
    class RelationController
    {
        private static RelationController instance;

        private AdkHelper adkCustomer;
        private AdkHelper adkSupplier;

        public static RelationController Instance
        {
            get
            {
                if (instance == null)
                    instance = new RelationController();
                return instance;
            }
        }

        /// <summary>
        /// Must run before either helper is used; calling it again replaces both helpers with newly
        /// built ones.
        /// </summary>
        public void Init()
        {
            adkCustomer = new AdkHelper(AdkTables.Customer);
            adkCustomer.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_ARENR_OCH_PLTYP;
            adkSupplier = new AdkHelper(AdkTables.Supplier);
            adkSupplier.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_PLTYP_OCH_NR;
        }

        public void Close()
        {
            adkCustomer = null;
        }

        public RelationController()
        {
        }

        /// <summary>
        /// Lookup uses the upper-cased code but an unmatched code keeps its original case, so "uk"
        /// gives "GB" while "se" stays "se"; a null or empty code, or one translated to empty,
        /// gives "SE".
        /// </summary>
        private static string GetProperCountryCode(string cc, Dictionary<string, string> translation)
        {
            if (string.IsNullOrEmpty(cc))
                return "SE";

            if (translation.ContainsKey(cc.ToUpper()))
                cc = translation[cc.ToUpper()];

            if (string.IsNullOrEmpty(cc))
                return "SE";

            return cc;
        }

        private static Dictionary<string, string> InitCountryTranslationTable()
        {
            return new Dictionary<string, string>()
            {
                { "UK", "GB"}
            };
        }
	}
}
