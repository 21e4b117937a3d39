/*
 * Report rows of the offer, order and booking jobs: the document row, the article it names and
 * that article's image. The grouped offer's row also carries the head of a group of rows that
 * share a base article number. Disposing frees the image and the article record; the document row
 * belongs to its document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BELNOLIO.Adk.Models;

namespace BildDokument.Models
{
    public class BildDokumentRow<TRow> : IDisposable
    {
        public TRow Row { get; set; }
        public Article Article { get; set; }
        public Image Image { get; set; }

        public virtual void Dispose()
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

    public class BildDokumentOfferRow : BildDokumentRow<OfferRow>
    {
    }

    public class BildDokumentOrderRow : BildDokumentRow<OrderRow>
    {
    }

    public class BildDokumentBookingRow : BildDokumentRow<BookingRow>
    {
    }

    /// <summary>
    /// Either a text row of the offer (IsTextRow) or a group head, whose SubItems are the offer's
    /// article rows with that base article number and whose other values come from the first of them.
    /// </summary>
    public class BildDocumentOfferRowCustom1 : BildDokumentOfferRow
    {
        public BildDocumentOfferRowCustom1()
        {
            SubItems = new List<BildDocumentOfferRowCustom1>();
        }

        public bool IsTextRow { get; set; }
        public List<BildDocumentOfferRowCustom1> SubItems { get; private set; }
        public string ArticleNo { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public double Price { get; set; }
        public double Discount { get; set; }
        public bool Amount_discount_flag { get; set; }

        public override void Dispose()
        {
            base.Dispose();
            SubItems.ForEach(x => x.Dispose());
        }
    }
}
