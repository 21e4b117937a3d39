/*
 * What ApplicationController.LoadData is asked to read for the application form, and what it gives
 * back; PriceLists stays null when they were not asked for or could not be read.
 */
using BildDokument.Models;

namespace BildDokument.Controllers
{
    public class DataLoaderRequest
    {
        public bool LoadPriceList { get; set; }
    }

    public class DataLoaderResult
    {
        public PriceListModelCache[] PriceLists { get; set; }
    }
}
