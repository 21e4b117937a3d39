/*
 * Sort orders the models share that the ADK has no name of its own for.
 */
using AdkNet4Wrapper;


namespace BELNOLIO.Adk
{
    public static class AdkSortOrders
    {
        /// <summary>
        /// Bookings in the order of their document number (field 0), as orders are.
        /// </summary>
        public static Api.ADK_SORT_ORDER BookingsDocumentOrder
        {
            get { return Api.ADK_SORT_ORDER.SORTBY_DOKNR; }
        }
    }
}
