/*
 * Finds an order by its number.
 */
using BildDokument.Dialogs;
using BildDokument.Models;
using BildDokument.Properties;
using BildDokument.UserControls;
using BELNOLIO.Adk;
using System;
using System.Windows.Forms;
using BildDokument.DataTypes;
using BELNOLIO.Adk.Models;

namespace BildDokument.Controllers
{
    public class OrderController
    {
        /// <summary>
        /// The order with its head loaded; the caller loads its rows and disposes it. An unknown
        /// number throws.
        /// </summary>
        public Order GetOrder(int orderNo)
        {
            var order = new Order();
            try
            {
                order.Find(orderNo);
            }
            catch
            {
                order.Dispose();
                throw;
            }

            return order;
        }
    }
}
