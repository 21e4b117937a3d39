/*
 * Exposes one record of the periodic adjustment table as typed properties, each reading or writing
 * a fixed field position through the base model's As* and SetAs* helpers. The constructor sets the
 * ADK sort-by-id order on every new instance. Of fields 0 to 10 only Text, Date and StartDate are
 * writable, while fields 11 to 22 all have setters.
 */
using AdkNet4Wrapper;
using System;

namespace BELNOLIO.Adk.Models {
    public class PeriodicAdjustment : AdkModel {
        public PeriodicAdjustment() : base(AdkTables.PeriodicAdjustment) {
            // Set in the constructor, so each new instance starts with the ADK sort-by-id order.
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_BY_ID;
        }

        /// <summary>
        /// Id, Account, EndDate and the amount and count fields 4, 5, 8, 9 and 10 have getters
        /// only, so this class cannot write them.
        /// </summary>
        public string Id { get { return AsString(0); } }
        public string Text { get { return AsString(1); } set { SetAsString(1, value); } }
        public string Account { get { return AsString(2); } }
        public DateTime Date { get { return AsDateTime(3); } set { SetAsDate(3, value); } }
        public double RemainingAmount { get { return AsDouble(4); } }
        public double NumberDone { get { return AsDouble(5); } }
        public DateTime StartDate { get { return AsDateTime(6); } set { SetAsDate(6, value); } }
        public DateTime EndDate { get { return AsDateTime(7); } }
        public double TotalAmount { get { return AsDouble(8); } }
        public double DoneAmount { get { return AsDouble(9); } }
        public double AmountToDo { get { return AsDouble(10); } }

        //Written columns
        public string ContraAccount { get { return AsString(11); } set { SetAsString(11, value); } }
        /// <summary>
        /// NumberOfMonths, Type, ConnectedDocument and ConnectedRowNumber are doubles, so
        /// whole-number values come back as double.
        /// </summary>
        public double NumberOfMonths { get { return AsDouble(12); } set { SetAsDouble(12, value); } }
        public string Project { get { return AsString(13); } set { SetAsString(13, value); } }
        public string ProfitCentre { get { return AsString(14); } set { SetAsString(14, value); } }
        public string VerSerie { get { return AsString(15); } set { SetAsString(15, value); } }
        public double Type { get { return AsDouble(16); } set { SetAsDouble(16, value); } }
        public double ConnectedDocument { get { return AsDouble(17); } set { SetAsDouble(17, value); } }
        public string ConnectedVerSerie { get { return AsString(18); } set { SetAsString(18, value); } }
        public bool ShowDone { get { return AsBoolean(19); } set { SetAsBoolean(19, value); } }
        public string Name { get { return AsString(20); } set { SetAsString(20, value); } }
        public double ConnectedRowNumber { get { return AsDouble(21); } set { SetAsDouble(21, value); } }
        public string BookingYearId { get { return AsString(22); } set { SetAsString(22, value); } }
    }
}
