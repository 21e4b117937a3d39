/*
 * Lets a booking-year cache model be filled from a BookingYear or a DataRow.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IBookingYearCacheModel
    {
        void CreateFrom(BookingYear a);
        void CreateFrom(DataRow dataRow);
    }




}
