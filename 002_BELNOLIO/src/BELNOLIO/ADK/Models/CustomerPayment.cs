using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("KBETBNT2")]
    public class CustomerPayment : AdkModel
    {
        public CustomerPayment() : base(AdkTables.CustomerPayments)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER26;
        }

        /// <summary>
        /// Fakturanummer för faktura som ska kopplas till. 0 för automatisk reskontrautfyllning.
        /// </summary>
        [AdminDBName("FKTNR")]
        public long Invoice_number { get { return AsLong(1); } set { SetAsDouble(1, value); } }

        /// <summary>
        /// Skapad kundbetalning datum.
        /// </summary>
        [AdminDBName("BETDAT")]
        public DateTime Date { get { return AsDateTime(2); } set { SetAsDate(2, value); } }

        /// <summary>
        /// TRUE om post är en justering på annat sätt.
        /// </summary>
        public bool Adjustment_fl { get { return AsBoolean(3); } }

        /// <summary>
        /// TRUE om post är en valutajustering
        /// </summary>
        public bool Adjustment_due_to_currency { get { return AsBoolean(4); } }

        /// <summary>
        /// TRUE om det är en bankavgift. Används för att summera i reskontran.
        /// </summary>
        [AdminDBName("AVGIFT_FL")]
        public bool Fee { get { return AsBoolean(5); } }

        /// <summary>
        /// Används endast vid utrikesbetalningar
        /// </summary>
        [AdminDBName("KURS")]
        public double Currency_rate { get { return AsDouble(6); } set { SetAsDouble(6, value); } }

        /// <summary>
        /// Belopp i utländsk valuta
        /// </summary>
        [AdminDBName("BETALT_VAL")]
        public double Amount_currency { get { return AsDouble(7); } set { SetAsDouble(7, value); } }

        /// <summary>
        /// Belopp i svenska kronor. Denna egenskap nollställs om BELOPP når det als_tore_amount skrivs.
        /// </summary>
        [AdminDBName("BELOPP")]
        public double Amount_kr { get { return AsDouble(8); } }

        /// <summary>
        /// Ev betaltext för betalfilen
        /// </summary>
        [AdminDBName("BETALTEXT")]
        public string Paytext { get { return AsString(9); } }

        /// <summary>
        /// Valutakod
        /// 
        /// </summary>
        public string Currency_code { get { return AsString(10); } set { SetAsString(10, value); } }

        /// <summary>
        /// Inbetalningssätt
        /// 
        /// </summary>
        public string Payment_code { get { return AsString(11); } set { SetAsString(11, value); } }

        /// <summary>
        /// Status
        /// som innehåller I (inbetalt), K (kundreskontra). När en faktura reserveras får den K som status.
        /// </summary>
        public string Status { get { return AsString(12); } }

        /// <summary>
        /// Automatiskt ifylld i fetch. Bokföringspost eller faktura som finns i kundreskontra.
        /// </summary>
        public string Verid { get { return AsString(13); } }

        /// <summary>
        /// Om förekommer i betalningsbunt som sorterats.
        /// </summary>
        public bool Included_in_payment_batch { get { return AsBoolean(14); } }

        /// <summary>
        /// Fyller i om fakturan tillhör ett journalnummer. 
        /// </summary>
        [AdminDBName("JOURN_NR")]
        public int Journal_number { get { return AsInteger(15); } }

        /// <summary>
        /// Verifikatets löpnummer i aktuell verifikatserie 
        /// </summary>
        [AdminDBName("VER_NR")]
        public int Ver_number { get { return AsInteger(16); } }

        /// <summary>
        /// Sparas automatiskt när man clearar. Anger vilken verifikatserie aktuell kundbetalning (betalfaktura) tillhör
        /// </summary>
        [AdminDBName("VER_SERIE")]
        public string Ver_series { get { return AsString(17); } }

        /// <summary>
        /// Om utländsk betalfaktura, betalningen i utländsk valuta.
        /// </summary>
        public double Amount_out { get { return AsDouble(18); } }

        /// <summary>
        /// Summa
        /// </summary>
        [AdminDBName("BELOPP")]
        public double Amount { get { return AsDouble(19); } set { SetAsDouble(19, value); } }

        [AdminDBName("BORTSKOD")]
        public string Adjustment_code { get { return AsString(20); } set { SetAsString(20, value); } }

        public double Adjustment { get { return AsDouble(21); } set { SetAsDouble(21, value); } }

        /// <summary>
        /// Ev justering ifyllt i kr
        /// </summary>
        public double Adjustment_kr { get { return AsDouble(22); } set { SetAsDouble(22, value); } }

        public string Account { get { return AsString(23); } set { SetAsString(23, value); } }

        /// <summary>
        /// Fakturan raderad?
        /// </summary>
        public bool Canceled { get { return AsBoolean(24); } set { SetAsBoolean(24, value); } }

        /// <summary>
        /// Aktuell rad i Kbetbnt2.
        /// </summary>
        [AdminDBName("RADNR")]
        public int Row_number { get { return AsInteger(25); } set { SetAsDouble(25, value); } }

        public int Connection_row { get { return AsInteger(26); } set { SetAsDouble(26, value); } }

        /// <summary>
        /// Om poster läst från fil
        /// </summary>
        public bool File_fl { get { return AsBoolean(27); } }

        /// <summary>
        /// Bockas i vid debitering, men inte i kundreskontran.
        /// </summary>
        public bool Not_done { get { return AsBoolean(28); } set { SetAsBoolean(28, value); } }

        public string Invoice_ref { get { return AsString(29); } }

        /// <summary>
        /// Innehåller H då det är inbetalt mer än beloppet till kundreskontran.
        /// Innehåller N om vi inte är klara med tillgodot då ev avgift ska läggas ut.
        /// Innehåller F då betalningen är fakturerad.
        /// Innehåller E då betalningen ska exporteras.
        /// Innehåller M då betalningen är manuellt ifylld och kan exporteras.
        /// I från bankavin, fast det är tillkommet mer.
        /// Innehåller A då betalningen är exporterad.
        /// </summary>
        public string Status_c { get { return AsString(30); } }

        public bool Settled { get { return AsBoolean(31); } }

        public double Settled_invoice_nr { get { return AsDouble(32); } }

        public double Amount_fee { get { return AsDouble(33); } }

        public double Amountdemand { get { return AsDouble(34); } }

        public bool Amount_canceled { get { return AsBoolean(35); } }

        public double Amount_paid { get { return AsDouble(36); } }

        /// <summary>
        /// S = Automatisk som skapats av ADK
        /// E = Extern, automatisk som ej skapats av ADK dvs av SEB Intertrust
        /// M = Manuell
        /// </summary>
        public string Row_type { get { return AsString(37); } set { SetAsString(37, value); } }

        public DateTime Timestamp { get { return AsTimeStamp(38); } }
    }
}
