using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Represents the Verificationseries
    /// Frontpage: verifikationsserier
    /// Source: VERS
    /// Functions: None
    /// </summary>
    public class VerificateSeries : AdkModel
    {
        public VerificateSeries() : base(AdkTables.VerificationsSeries) { AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER24; }

        /// <summary>
        /// Verifikat Serie
        /// 
        /// ExtraId referenced in cmodel
        /// </summary>
        public string VerSerie { get{ return AsString(0);} }

        /// <summary>
        /// Namn
        /// </summary>
        public string Name { get { return AsString(1); } }

        /// <summary>
        /// Aktiv
        /// </summary>
        public bool Active { get { return AsBoolean(2); } }
    }

	/// <summary>
	/// Represents the Verifications
	/// Frontpage: veri_form
	/// Source: VER & VERRAD
	/// Functions: FinaApi.AcVouchAdd & FinaApi.AcVouchEdit
	/// </summary>
	public class Verification : AdkModel
    {
        public Verification() : base(AdkTables.Verifications) { AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER23; }

        public VerificationRow[] Rows { get; set; }

        /// <summary>
        /// Add new rows to AdkModel's dataset.
        /// </summary>
        /// <param name="i">The number of rows you want to add</param>
        /// <remarks> 
        /// Example:
        /// With given argument 1, a new row will be added to the bottom of the dataset and the given arguments field counter will be incremented by one.
        /// </remarks>
        public void AddRows(int i)
        {
            int currentRows = Nrows;
            int newrows = Nrows + i;
            int nRowPointer = Api.AdkCreateDataRow((int)AdkTables.VerificationRows, newrows);
            CopyRowsTo(nRowPointer, currentRows);
            Nrows = newrows;
            Api.AdkSetData(adkstruct, 14, nRowPointer);            
        }
        /// <summary>
        /// Delete a VerificationRow
        /// </summary>
        /// <param name="theRow">Row</param>
        /// <remarks> 
        /// AdkModels parameter "Rows" contains all VerificationRows.You have to delete from both the AdkModel's Colletction<VerificationRow> 
        /// and AdkModel's native adk dataset:
        /// 1. Remove the Specific row from Rows collection.
        /// 2. Call the wrappers AdkDeleteChildRow method with correct parameters. 
        /// </remarks>
        public virtual void DeleteRow(VerificationRow theRow)
        {
            int index = Array.IndexOf(Rows, theRow);
            if (index < 0)            
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            DeleteChildRow(index);
            List<VerificationRow> clist = Rows.ToList();
            clist.Remove(theRow);
            Rows = clist.ToArray();
        }
        /// <summary>
        /// Update the AdkRowModel to represent all VerificationRows
        /// </summary>
        /// <remarks>
        /// Extended method in AdkModel reads the given data and adds it to dataset which sould later on be committed with AdkModel's AddRecord-method.
        /// </remarks>
        public virtual void LoadRows()
        {
            int nrChildRows = 0;
            int rowDataFieldIdx = 0;
            string parentDoc = String.Empty;
            List<VerificationRow> result = new List<VerificationRow>();
            GetChildRowData(out nrChildRows, out rowDataFieldIdx, out parentDoc);
            for (int rowid = 0; rowid < nrChildRows; rowid++)
            {
                int nStructureRowPointer = 0;
                Api.AdkGetData(adkstruct, rowDataFieldIdx, rowid, ref nStructureRowPointer);
                VerificationRow structurerow = new VerificationRow(nStructureRowPointer);
                result.Add(structurerow);
            }
            Rows = result.ToArray();
        }

        /// <summary>
        /// Räkenskapsårets identitet.
        /// </summary>
        public string Aar_id { get { return AsString(0); } set { SetAsString(0, value); } }

        /// <summary>
        /// Verifikatnummer.
        /// </summary>
        public int Ver_nr { get { return AsInteger(1); } set { SetAsDouble(1, value); } }

        /// <summary>
        /// Verifikatinformation.
        /// </summary>
        public string Info { get { return AsString(5); } set { SetAsString(5, value); } }

        /// <summary>
        /// Verifikatdatum
        /// </summary>
        public DateTime Date1 { get { return AsDateTime(2); } set { SetAsDate(2, value); } }

        /// <summary>
        /// Reskontradatum.
        /// </summary>
        public DateTime Date2 { get { return AsDateTime(3); } set { SetAsDate(3, value); } }

        /// <summary>
        /// Moms datum. Används ej i denna version.
        /// </summary>
        public DateTime Date3 { get { return AsDateTime(4); } set { SetAsDate(4, value); } }        

        /// <summary>
        /// Verifikatets debetsumma.
        /// </summary>
        public double Debit { get { return AsDouble(6); } set { SetAsDouble(6, value); } }

        /// <summary>
        /// Verifikatets kreditsumma.
        /// </summary>
        public double Credit { get { return AsDouble(7); } set { SetAsDouble(7, value); } }

        /// <summary>
        /// Verifikatets avstämningsbara debetsumma.
        /// </summary>
        public double Debit_r { get { return AsDouble(8); } set { SetAsDouble(8, value); } }

        /// <summary>
        /// Verifikatets avstämningsbara kreditsumma.
        /// </summary>
        public double Credit_r { get { return AsDouble(9); } set { SetAsDouble(9, value); } }

        /// <summary>
        /// Verifikatets tecken
        /// </summary>
        public string Sign { get { return AsString(10); } set { SetAsString(10, value); } }

        /// <summary>
        /// Kontrollsiffra, verifikatets tecken.
        /// </summary>
        public string Ksign { get { return AsString(11); } set { SetAsString(11, value); } }

        /// <summary>
        /// Antalet korrigerade rader
        /// </summary>
        public int Corrects { get { return AsInteger(12); } set { SetAsDouble(12, value); } }

        /// <summary>
        /// Summan av verifikatets korrigeringar.
        /// Alla korrigeringar summeras.
        /// </summary>
        public double Corrected { get { return AsDouble(13); } set { SetAsDouble(13, value); } }

        /// <summary>
        /// Antal rader
        /// </summary>
        public int Nrows { get { return AsInteger(15); } set { SetAsDouble(15, value); } }

        /// <summary>
        /// Verifikatserie
        /// </summary>
        public string Ver_serie { get { return AsString(16); } set { SetAsString(16, value); } }

        /// <summary>
        /// Arttyp (“L”, “F” eller space)
        /// “L” = Leverantörsfaktura
        /// “F” = Finansiell rad
        /// “ “ = Alla andra rader, dvs av typen rad.
        /// </summary>
        public string Type_of_journal { get { return AsString(17); } set { SetAsString(17, value); } }

        /// <summary>
        /// Löpnummer för finansieillrad
        /// </summary>
        public int Journal_nr { get { return AsInteger(18); } set { SetAsDouble(18, value); } }

        /// <summary>
        /// Senast ändrad datum och tid
        /// </summary>
        public DateTime Timestamp { get { return AsTimeStamp(19); } }
    }
}
