/*
 * Reads price lists and article prices from the ADK registers. One long-lived helper on the price
 * list table serves Get, which caches each list head under its upper-cased code. The price methods
 * call Get for the currency of every row they keep, so a list that is found is read from the
 * register only once per controller. The other methods open their own PriceItem or price list
 * helper and walk records in a sort order until the article or the register ends. Dispose releases
 * the shared helper.
 */
using BildDokument.Dialogs;
using BildDokument.Models;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Api = AdkNet4Wrapper.Api;

namespace BildDokument.Controllers
{
    class PriceListController : IDisposable
    {
        AdkHelper helper;

        /// <summary>
        /// Keys are upper-cased price list codes, so "ps" and "PS" share one entry, and entries
        /// live as long as the controller.
        /// </summary>
        Dictionary<string, PriceListModelCache> cache;

        public PriceListController()
        {
            this.cache = new Dictionary<string, PriceListModelCache>();
            this.helper = new AdkHelper(AdkTables.PriceLists);
            this.helper.AdkSortOrder = Api.ADK_SORT_ORDER.pli_ckey;
        }

        public PriceListModelCache Get(string pricelist)
        {
            // Null or empty codes are rejected with ArgumentException before any lookup.
            if (String.IsNullOrEmpty(pricelist))
            {
                throw new ArgumentException(pricelist);
            }

            var x = pricelist.ToUpper();

            if (cache.ContainsKey(x))
            {
                return cache[x];
            }

            // A cache miss moves the shared helper onto the list's record, and CreateFrom reads
            // that current record. A code that is not in the register throws and is not cached, so
            // a later call looks it up again.
            if (this.helper.AdkNavFind(pricelist))
            {
                var a = PriceListController.CreateFrom(this.helper);
                this.cache.Add(x, a);
            }
            else
            {
                throw new Exception("Prislista saknas: " + pricelist);
            }

            return cache[x];
        }

        /// <summary>
        /// Reads fields 0, 1, 2 and 4 of the helper's current record as the code, text, currency
        /// and VAT flag.
        /// </summary>
        private static PriceListModelCache CreateFrom(AdkHelper helper)
        {
            return new PriceListModelCache
            {
                PriceList = helper.AsString(0),
                Text = helper.AsString(1),
                Currency = helper.AsString(2),
                IncludesVat = helper.AsBoolean(4),
            };
        }

        /// <summary>
        /// Walks every price list in code order from the first, with its own helper, so it moves
        /// neither the shared helper nor the cache.
        /// </summary>
        public PriceListModelCache[] GetAllPriceLists()
        {
            using (var h = new AdkHelper(AdkTables.PriceLists))
            {
                h.AdkSortOrder = Api.ADK_SORT_ORDER.pli_ckey;

                var result = new List<PriceListModelCache>();

                var found = h.AdkNavFirst();

                while(found)
                {
                    var item = PriceListController.CreateFrom(h);
                    result.Add(item);
                    found=h.AdkNavNext();
                }

                return result.ToArray();
            }
        }

        internal ArticlePriceModel[] GetBasePricesFor(string articleNo, string[] pricelists)
        {
            var result = new List<ArticlePriceModel>();

            using (var helper = new PriceItem())
            {
                helper.AdkSortOrder = Api.ADK_SORT_ORDER.art_ckey;
                // Field 0 is cleared before AdkNavFind positions the helper on articleNo.
                helper.SetAsString(0, string.Empty);

                var found = helper.AdkNavFind(articleNo);

                if (!found)
                {
                    return new ArticlePriceModel[0];
                }

                var p = pricelists.Select(x => x.ToUpper()).ToArray();

                var artno = articleNo.ToUpper();

                // Rows are read while the article number matches case-insensitively, so a find
                // that lands on another article yields an empty result. Given rows A100/PS,
                // A100/XX, A100/UT and B200/PS and requested lists ps and ut, the loop keeps PS
                // and UT and stops at B200.
                while (helper.ArticleNumber.ToUpper() == artno)
                {
                    var priceList = helper.PriceList.ToUpper();

                    // Rows in lists that were not requested are stepped over, and reaching the end
                    // of the register ends the loop.
                    if (!p.Contains(priceList))
                    {
                        if (!helper.AdkNavNext())
                        {
                            break;
                        }

                        continue;
                    }

                    var model = new ArticlePriceModel();
                    // Get supplies the currency from the cache and throws if the row names a list
                    // that is missing from the price list register.
                    model.Currency = this.Get(helper.PriceList).Currency;
                    model.PriceListCode = helper.PriceList;
                    model.Price = Convert.ToDecimal(helper.Price);
                    result.Add(model);

                    if (!helper.AdkNavNext())
                    {
                        break;
                    }
                }

                return result.ToArray();
            }
        }

        public void Dispose()
        {
            // Only the shared helper needs releasing here, because each method disposes its own
            // PriceItem helper; errors while disposing are ignored.
            try
            {
                if (this.helper != null) this.helper.Dispose();
            }
            catch  { }

            
        }

        internal ArticlePriceModelQuantity[] GetQuantityPrices(string articleNo, string[] pricelists)
        {
            var result = new List<ArticlePriceModelQuantity>();

            using (var helper = new PriceItem())
            {
                // Follows the same walk as GetBasePricesFor but in art_ckey2 order, and also keeps
                // each row's quantity.
                helper.AdkSortOrder = Api.ADK_SORT_ORDER.art_ckey2;
                helper.SetAsString(0, string.Empty);

                var found = helper.AdkNavFind(articleNo);

                if (!found)
                {
                    return new ArticlePriceModelQuantity[0];
                }

                var p = pricelists.Select(x => x.ToUpper()).ToArray();

                var artno = articleNo.ToUpper();

                while (helper.ArticleNumber.ToUpper() == artno)
                {
                    var priceList = helper.PriceList.ToUpper();

                    if (!p.Contains(priceList))
                    {
                        if (!helper.AdkNavNext())
                        {
                            break;
                        }

                        continue;
                    }

                    var model = new ArticlePriceModelQuantity();
                    model.Currency = this.Get(helper.PriceList).Currency;
                    model.PriceListCode = helper.PriceList;
                    model.Price = Convert.ToDecimal(helper.Price);
                    model.Quantity = Convert.ToDecimal(helper.Quantity);
                    result.Add(model);

                    if (!helper.AdkNavNext())
                    {
                        break;
                    }
                }

                return result.ToArray();
            }
        }

        /// <summary>
        /// Returns one item per requested article, in the given order, with a price of 0 when the
        /// article has no row in list p.
        /// </summary>
        internal IEnumerable<PriceListItemCache> GetAllArticlesInPriceList(string p, IEnumerable<string> articles)
        {
            using (var helper = new PriceItem())
            {
                helper.AdkSortOrder = Api.ADK_SORT_ORDER.art_ckey;
                helper.ArticleNumber = string.Empty;

                var t = new List<PriceListItemCache>();

                foreach (var n in articles)
                {
                    // Get(p) runs for every article but hits the cache after the first call; an
                    // unknown p throws before any article is looked up.
                    var item = new PriceListItemCache
                    {
                        ArticleNo = n,
                        Currency = this.Get(p).Currency,
                        Price = 0,
                        PriceListCode = p
                    };

                    t.Add(item);

                    if (!helper.AdkNavFind(n))
                    {
                        continue;
                    }

                    // This loop compares the article number case-sensitively, while the price list
                    // comparison below ignores case.
                    while(helper.ArticleNumber == n)
                    {
                        if (helper.PriceList.ToUpper() == p.ToUpper())
                        {
                            // The first row in list p gives the price, and no further rows for
                            // that article are read.
                            item.Price = Convert.ToDecimal(helper.Price);
                            break;
                        }

                        if (!helper.AdkNavNext())
                        {
                            break;
                        }
                    }
                }

                return t;
            }
        }

        /// <summary>
        /// Scans the whole PriceItem register from its first record in art_cgrupp order, so its
        /// cost grows with all price rows, not only those in list p.
        /// </summary>
        internal PriceListItemCache[] GetAllArticlesInPriceList(string p)
        {
            var result = new List<PriceListItemCache>();
            using (var helper = new PriceItem())
            {
                helper.AdkSortOrder = Api.ADK_SORT_ORDER.art_cgrupp;
                helper.ArticleNumber = string.Empty;

                var found = helper.AdkNavFirst();

                if (!found)
                {
                    return new PriceListItemCache[0];
                }

                var priceList = p.ToUpper();

                LogController.Instance.AddEvent($"Hämtar artiklar som igår i prislista {p}");

                while(found)
                {
                    if (helper.PriceList.ToUpper() != priceList)
                    {
                        found = helper.AdkNavNext();
                        continue;
                    }


                    var item = new PriceListItemCache();
                    item.ArticleNo = helper.ArticleNumber;
                    item.PriceListCode = helper.PriceList;
                    item.Currency = this.Get(helper.PriceList).Currency;
                    // The progress event fires for every row in the list, including zero-price
                    // rows that the check below skips.
                    LogController.Instance.ProgressStatusEvent(item.ArticleNo);


                    if (helper.Price == 0)
                    {
                        // Empty prices are not to be saved (deleted in Visma instead).
                        found = helper.AdkNavNext();
                        continue;
                    }

                    item.Price = Convert.ToDecimal(helper.Price);

                    result.Add(item);
                    found = helper.AdkNavNext();
                }

                return result.ToArray();
            }
        }
    }
}
