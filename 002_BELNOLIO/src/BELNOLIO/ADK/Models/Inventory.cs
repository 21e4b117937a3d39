using AdkNet4Wrapper;
using System;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Representation of the Inventeringsunderlag
    /// 
    /// Frontpage: Inventeringsunderlag
    /// Source: INVREG
    /// 
    /// NOTE: When you put a Name attribute on a property in a class and that .Net version is lower than >=4.5, there is a bug which makes
    /// the program throw this exception:
    /// Could not load type 'BELNOLIO.Adk.Attributes.AdminDBName' from assembly 'AdkNet4, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'.
    /// To fix it you have two choices. First possibility is to remove the name attribute, but that wont work since it's used for data fetching.
    /// Second possibility is to build this library with .net framework version higher than said version mentioned above.
    /// </summary>    
    public class Inventory : AdkModel
    {
        public Inventory() : base(AdkTables.Inventory)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SOME_ORDER1;
        }

        public string Article_number {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        /// <summary>
        /// Benämning
        /// </summary>       
        public string Article_name {
            get { return AsString(1); }
        }

        /// <summary>
        /// Lagerplats
        /// artikelns lagerplats
        /// </summary>     
        public string Article_place_in_stock {
            get { return AsString(3); }
        }

        /// <summary>
        /// Enhet
        /// </summary>       
        public string Unit {
            get { return AsString(4); }
        }

        /// <summary>
        /// Kvantitet som inventerats
        /// </summary>        
        public double Quantity {
            get { return AsDouble(5); }
            private set { SetAsDouble(5, value); }
        }

        /// <summary>
        /// Datum för inventering       
        /// </summary>
        public DateTime Date {
            get { return AsDateTime(6); }
            private set { SetAsDate(6, value); }
        }

        /// <summary>
        /// Kvantitet i lager.       
        /// </summary>
        public double Quantity_in_stock {
            get { return AsDouble(7); }
        }

        /// <summary>
        /// Articeldifferens. Inventerad kvantitet minus kvantitet i lager.        
        /// </summary>
        public double Article_difference {
            get { return AsDouble(8); }
        }

        /// <summary>
        /// Senaste datum.
        /// Differens från senaste inventering.
        /// </summary>
        public DateTime Last_date {
            get { return AsDateTime(9); }
        }

        /// <summary>
        /// Senaste differens.    
        /// Differens från senaste inventering.
        /// </summary>
        public double Last_difference {
            get { return AsDouble(10); }
        }

        /// <summary>
        /// Ackumulerad differens.
        /// Summan av tidigare artikeldifferenser.
        /// </summary>
        public double Accumulated_difference {
            get { return AsDouble(11); }
        }

        /// <summary>
        /// Ta med i inventeringsunderlaget
        /// TRUE om artikeln skall tas med i beräkningen av differenserna.
        /// </summary>        
        public bool Flag {
            get { return AsBoolean(12); }
            set { SetAsBoolean(12, value); }
        }

        /// <summary>
        /// Streckkod        
        /// </summary>        
        public string Barcode {
            get { return AsString(13); }
        }

        /// <summary>
        /// Sätter 'ta-med' flaggan för inventeringen        
        /// </summary>
        /// <param name="articleno">Artikelnr</param>
        /// <param name="v">on/off</param>
        public static void SetInventoryFlag(string articleno, Boolean v)
        {
            using (Inventory newinv = new Inventory())
            {
                newinv.Article_number = articleno;
                newinv.Flag = v;
                newinv.AddRecord();
            }
        }
        
        /// <summary>
        /// Sätter kvantiteten för inventeringen
        /// Det är denna raden som står på frontsidan av Admin PC.
        /// Eftersom inventeringsunderlaget endast är en börda för den som inventerar måste vi ange en principiell 
        /// funktion som räknar ut vad invrad.dbf_quantity ska bli.
        /// invrad.dbf_quantity -> är den som skrivs till när ny rad skapas och den som senare används vid avslut av inventeringen.
        /// </summary> 
        /// <param name="articleno">Artikelnr</param>
        /// <param name="quantity">Kvantitet</param>
        public static void SetInventoryQuantity(string articleno, double quantity)
        {
            using (Inventory newinv = new Inventory())
            {
                newinv.Article_number = articleno;
                newinv.Quantity = quantity;
                newinv.AddRecord();
            }
        }

        /// <summary>
        /// Sätter inventeringens datum
        /// </summary>
        /// <param name="articleno">Artikelnr</param>
        /// <param name="dt">Datum</param>
        public static void SetInventoryDate(string articleno, DateTime dt)
        {
            using (Inventory inv = new Inventory())
            {
                if (!inv.AdkNavFind(articleno, true, true))
                    throw new Exception("Hittade inte artikel i inventeringsunderlaget:" + articleno);
                SetInventoryDate(inv, dt);                
            }
        }

        public static void SetInventoryDate(Inventory original, DateTime dt)
        {
            double q = 0d;
            q = original.Quantity;
            bool f = original.Flag;

            using (Inventory newinv = new Inventory())
            {
                newinv.Article_number = original.Article_number;
                newinv.Date = dt;
                newinv.AddRecord();
            }
        }
    }

    /// <summary>
    /// Extension method for the Inventory class
    /// </summary>
    public static class InventoryExtension
    {
        public static void SetInventoryDate(this Inventory source, DateTime dt)
        {
            Inventory.SetInventoryDate(source, dt);
        }
    }
}
