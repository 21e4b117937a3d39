/*
 * Price list data: a price list's head (PriceListModelCache), one article's price in a list
 * (PriceListItemCache, ArticlePriceModel, ArticlePriceModelQuantity with its from-quantity), the
 * price-list job's report row (PriceListItemModel) and the stock list's report head (ArticleCustom1Data).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BELNOLIO.Adk.Models;

namespace BildDokument.Models
{
    public class PriceListModelCache
    {
        public string PriceList { get; set; }
        public string Text { get; set; }
        public string Currency { get; set; }
        public bool IncludesVat { get; set; }
    }

    public class ArticlePriceModel
    {
        public string PriceListCode { get; set; }
        public string Currency { get; set; }
        public decimal Price { get; set; }
    }

    public class ArticlePriceModelQuantity : ArticlePriceModel
    {
        public decimal Quantity { get; set; }
    }

    public class PriceListItemCache : ArticlePriceModel
    {
        public string ArticleNo { get; set; }
    }

    public class PriceListItemModel : IDisposable
    {
        public Article Article { get; set; }
        public PriceListItemCache PriceItem { get; set; }
        public Image Image { get; set; }
        public string ImagePath { get; set; }

        public void Dispose()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }

            if (Article != null)
            {
                Article.Dispose();
            }
        }
    }

    public class ArticleCustom1Data
    {
        public string Pricelist { get; set; }
        public string PricelistName { get; set; }
        public string Currency { get; set; }
    }
}
