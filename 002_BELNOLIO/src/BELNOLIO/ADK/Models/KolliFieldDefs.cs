/*
 * Models a package header and its rows. PackageModel reads and writes header fields by token and
 * can find a header in two ways. AdkNavFindKolli searches by order number and row number, and
 * AdkFindSpecific searches by connected document and package number. After the header is
 * positioned, LoadRows fetches each child row pointer and wraps it in a PackageRowModel. AddRows
 * raises the row count and attaches a row block of the new size to the header.
 */
using System;
using static AdkNet4Wrapper.Api;

namespace BELNOLIO.Adk.Models
{
    public class PackageModel : AdkModel
    {
        #region Constructors

        public PackageModel() : base(AdkTables.KolliHuvud)
        {
            AdkSortOrder = ADK_SORT_ORDER.ASO_KOLLI_RAD_ID;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set by LoadRows, which replaces it with a new array on each call. It stays null until
        /// LoadRows runs or a caller assigns it.
        /// </summary>
        public PackageRowModel[] Rows { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds i rows to the current count. For example, with Nrows 3 and i 2, a data-row block of
        /// 5 rows is created for KolliRows, Nrows becomes 5, and the block is stored in the
        /// header's row field. The block is sized for the full new count, not just the i new rows.
        /// </summary>
        public void AddRows(int i)
        {
            var nrows = Nrows + i;

            var dataRow = AdkNet4Wrapper.Api.AdkCreateDataRow((int)AdkTables.KolliRows, nrows);

            Nrows = nrows;

            AdkNet4Wrapper.Api.AdkSetData(adkstruct, (int)ADK_TOKEN_VALUES.OLEV_KOLLI2_RAD, dataRow);
        }

        public virtual bool AdkNavFindKolli(long ordernr, int radnr)
        {
            bool retVal = false;

            try
            {
                // Forced here, which overwrites any order assigned since construction. The key
                // field index below is looked up for this exact order.
                AdkSortOrder = ADK_SORT_ORDER.ASO_KOLLI_RAD_ID;

                var err = AdkNet4Wrapper.Api.AdkSetSortOrder(adkstruct, AdkSortOrder);
                HandleError(err);

                // The field that holds the order number under this sort order; the row number goes
                // into field 0.
                int fieldIndex = GetAdkKeyFieldIndex(adktable, AdkSortOrder);

                SetAsString(fieldIndex, ordernr.ToString());
                SetAsString(0, radnr.ToString());

                // Code 0 goes on, 115 returns false without raising, and any other code goes to
                // HandleError.
                err = AdkNet4Wrapper.Api.AdkFind2(adkstruct, 1);
                switch (err.lRc)
                {
                    case 0:
                        break;
                    case 115:
                        return false;
                    default:
                        HandleError(err);
                        break;
                }

                // Only the order number is compared after the search; the row number is not
                // checked here. The stored value is trimmed and both sides are upper-cased, so a
                // stored ' 1001 ' matches ordernr 1001.
                string cSearch = AsString(fieldIndex);
                if (0 == cSearch.Trim().ToUpper().CompareTo(ordernr.ToString().ToUpper()))
                {
                    retVal = true;
                }
            }
            catch (Exception Ex)
            {
                // Any failure is rethrown with the order and row numbers in the message, and
                // without the original exception as InnerException.
                throw new System.Exception(string.Format("AdkNavFindKolli:: [Ordernr {0}, radnr {1}] - {2:s}", ordernr.ToString(), radnr.ToString(), Ex.Message));
            }

            return retVal;
        }

        /// <summary>
        /// Clears the record, fills the connected document and package number, and searches with
        /// AdkFindEx. Returns true only on code 0; codes 79, 78 and 115 give false. Any other code
        /// goes to HandleError, and the method returns false if HandleError returns. A non-numeric
        /// orderno makes int.Parse throw before any search, and that exception is not wrapped.
        /// </summary>
        public bool AdkFindSpecific(string orderno, int packageNumber)
        {
            Reset();

            // The setter writes this value through SetAsDouble.
            Connection_document = int.Parse(orderno);
            Package_number = packageNumber;

            ADKERROR err = AdkNet4Wrapper.Api.AdkFindEx(adkstruct, 1);
            switch (err.lRc)
            {
                case 0:
                    return true;
                case 79:
                    return false;
                case 78:
                case 115:
                    return false;
                default:
                    HandleError(err);
                    break;
            }

            return false;
        }

        /// <summary>
        /// Reads the rows of whichever header is current. GetChildRowData supplies the row count
        /// and the field that holds the row pointers; the parent document value it also returns is
        /// not used. With 0 rows, Rows becomes an empty array.
        /// </summary>
        public virtual void LoadRows()
        {
            var numberOfRows = 0;
            var rowDataFieldIdx = 0;
            var parentDoc = string.Empty;

            GetChildRowData(out numberOfRows, out rowDataFieldIdx, out parentDoc);

            PackageRowModel[] rows = new PackageRowModel[numberOfRows];
            for (int i = 0; i < numberOfRows; i++)
            {
                var pRowStructure = 0;
                // Reset to 0 on each pass. AdkGetData fills it with the structure for row i, and
                // PackageRowModel then works on that structure.
                AdkNet4Wrapper.Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref pRowStructure);
                var item = new PackageRowModel(pRowStructure);
                rows[i] = item;
            }
            Rows = rows;

        }

        #endregion Methods

        #region ADK_OLEV_KOLLI_HUVUDFIELD

        /// <summary>
        /// Read as an integer but written as its string form; AdkFindSpecific sets it as part of
        /// the search key.
        /// </summary>
        public int Package_number
        {
            get => AsInteger((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_LOPNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_LOPNR, value.ToString());
        }

        public string Package_reference
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOLLIREF);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOLLIREF, value);
        }

        public double Quantity
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_ANTAL);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_ANTAL, value);
        }

        public string Package_type
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOLLITYP);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOLLITYP, value);
        }

        public double Gross_weight
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BRUTVIKT);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BRUTVIKT, value);
        }

        public double Gross_volume
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BRUTVOL);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BRUTVOL, value);
        }

        public double Net_weight
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NETTOVIKT);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NETTOVIKT, value);
        }

        public double Net_volume
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NETTOVOL);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NETTOVOL, value);
        }

        public double Area
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_AREA);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_AREA, value);
        }

        public string Ident
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_PLOMBNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_PLOMBNR, value);
        }

        public string Batch_number
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BATCHNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BATCHNR, value);
        }

        /// <summary>
        /// Read as a long but written through SetAsDouble, so the value is converted to double on
        /// write.
        /// </summary>
        public long Connection_document
        {
            get => AsLong((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOPPELDOK);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_KOPPELDOK, value);
        }

        /// <summary>
        /// Read with AsDateTime and written with SetAsDate.
        /// </summary>
        public DateTime Best_before
        {
            get => AsDateTime((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BASTFORE);
            set => SetAsDate((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_BASTFORE, value);
        }

        /// <summary>
        /// Row count of the header. AddRows reads it and writes it back, and the setter stores it
        /// as a string.
        /// </summary>
        public int Nrows
        {
            get => AsInteger((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NRROWS);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2_NRROWS, value.ToString());
        }

        #endregion ADK_OLEV_KOLLI_HUVUDFIELD
    }

    /// <summary>
    /// One package row. Built by LoadRows from a row structure pointer taken from the header.
    /// </summary>
    public class PackageRowModel : AdkRowModel
    {
        public PackageRowModel(int rowpointer) : base(AdkTables.KolliRows, rowpointer)
        {

        }

        #region ADK_OLEV_KOLLI_RAD_FIELD

        /// <summary>
        /// Read as an integer and written through SetAsDouble.
        /// </summary>
        public int Row_nr
        {
            get => AsInteger((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_RADNR);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_RADNR, value);
        }

        public string Row_name
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_RADTXT);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_RADTXT, value);
        }

        public double Quantity
        {
            get => AsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_ANTAL);
            set => SetAsDouble((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_ANTAL, value);
        }

        public string Article_nr
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_ARTNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_ARTNR, value);
        }

        public string Serial_nr
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_SERNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_SERNR, value);
        }

        public string Batch_nr
        {
            get => AsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_BATCHNR);
            set => SetAsString((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_BATCHNR, value);
        }

        public DateTime Best_before
        {
            get => AsDateTime((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_BASTFORE);
            set => SetAsDate((int)AdkNet4Wrapper.Api.ADK_TOKEN_VALUES.OLEV_KOLLI2RAD_BASTFORE, value);
        }

        /// <summary>
        /// Uses the literal field index 7 instead of a token constant. It is read as an integer and
        /// written through SetAsDouble.
        /// </summary>
        public int Order_row_nr
        {
            get => AsInteger(7);
            set => SetAsDouble(7, value);
        }

        #endregion ADK_OLEV_KOLLI_RAD_FIELD
    }
}
