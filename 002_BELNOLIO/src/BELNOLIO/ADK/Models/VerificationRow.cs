using BELNOLIO.Adk.Attributes;
using System;
namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Represents the Verificationrows
    /// Frontpage: veri_form
    /// Source: VER & VERRAD
    /// Functions: FinaApi.AcVouchAdd (write verificationrows) & FinaApi.AcVouchGet (read verificationrows)
    /// </summary>
    [AdminDBTableName("VERRAD")]
    public class VerificationRow : AdkRowModel
    {    
        public VerificationRow(int rowpointer) : base(AdkTables.VerificationRows,rowpointer) { }

        /// <summary>
        /// Räkenskapsåret
        /// </summary>
        [AdminDBName("AAR_ID")]
        public string Aar_id { get { return AsString(0); } set { SetAsString(0, value); } }

        /// <summary>
        /// Verifikatnummer
        /// </summary>
        [AdminDBName("VER_NR")]
        public int Ver_nr { get { return AsInteger(1); } set { SetAsDouble(1, value); } }

        /// <summary>
        /// Radnummer för verifikatraden
        /// </summary>
        [AdminDBName("RAD")]
        public int Row { get { return AsInteger(2); } set { SetAsDouble(2, value); } }

        /// <summary>
        /// Verifikatradens verifkatdatum
        /// </summary>
        [AdminDBName("DATUM")]
        public DateTime Date1 { get { return AsDateTime(3); } set { SetAsDate(3, value); } }

        /// <summary>
        /// Verifktatradens reskontradatum
        /// </summary>
        [AdminDBName("KDATUM")]
        public DateTime Date2 { get { return AsDateTime(4); } set { SetAsDate(4, value); } }

        /// <summary>
        /// Verifikatradens summa. Alltid i basvalutan.
        /// </summary>
        [AdminDBName("BELOPP")]
        public double Amount { get { return AsDouble(5); }  set { SetAsDouble(5, value); } }

        /// <summary>
        /// Hur raden är tillagd (‘P’, ‘S’ eller ‘E’)
        /// ‘P’  = Manuellt i verifikatform
        /// ‘S’  = Genereras i bokföringsprogrammet
        /// ‘E’  = Extern rad
        /// </summary>
        [AdminDBName("TILLAGD")]
        public string Added { get { return AsString(6); } }

        /// <summary>
        /// Raderad(‘P’, ‘S’ eller ‘E’).
        /// </summary>
        [AdminDBName("MSTRUKEN")]
        public bool Deleted { get { return AsBoolean(7); } }

        /// <summary>
        /// Verifikatradens kontonummer.
        /// </summary>
        [AdminDBName("KONTO")]
        public string Account { get { return AsString(8); } set { SetAsString(8, value); } }

        /// <summary>
        /// Verifikatradens kommentar
        /// </summary>
        [AdminDBName("INFO")]
        public string Info { get { return AsString(9); } set { SetAsString(9, value); } }

        /// <summary>
        /// Verifikatradens projektnummer
        /// </summary>
        [AdminDBName("PROJEKT")]
        public string Project { get { return AsString(10); } set { SetAsString(10, value); } }

        /// <summary>
        /// Verifikatradens resultatenheter
        /// </summary>
        [AdminDBName("RESENH")]
        public string Profit_centre { get { return AsString(11); } set { SetAsString(11, value); } }

        /// <summary>
        /// Verifikatradens kontrollsiffra
        /// </summary>
        [AdminDBName("KSIGN")]
        public string Ksign { get { return AsString(12); } set { SetAsString(12, value); } }

        /// <summary>
        /// Verifikatradens subkonto
        /// </summary>
        [AdminDBName("SUBKONTO")]
        public string Sub_account { get { return AsString(13); } set { SetAsString(13, value); } }

        /// <summary>
        /// Verifikatradens kvantitet
        /// </summary>
        [AdminDBName("KVANT")]
        public double Quantity { get { return AsDouble(14); } set { SetAsDouble(14, value); } }

        /// <summary>
        /// Verifikatradens Verifkatsserie
        /// </summary>
        [AdminDBName("VER_SERIE")]
        public string Ver_serie { get { return AsString(15); } set { SetAsString(15, value); } }
    }
}
