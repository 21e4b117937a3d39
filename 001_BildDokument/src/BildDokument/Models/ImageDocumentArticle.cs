/*
 * A report row of the article catalogue: one article with its image, or for the stock list the
 * image files found for it. Disposing frees the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BildDokument.Models
{
    public class ImageDocumentArticle : IDisposable
    {
        public ArticleModel Article { get; set; }
        public Image Image { get; set; }
        public List<string> ImageFiles { get; set; }

        public void Dispose()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }
    }
}
