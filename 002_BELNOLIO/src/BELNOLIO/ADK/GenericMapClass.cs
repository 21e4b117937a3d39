using System;

namespace BELNOLIO.Adk {
	/// <summary>
	/// Innehåller vilket fält som ska mappas och dess ursprungstabell
	/// </summary>
	public class GenericMapClass {

		static private int[] adkstructs = null;





		/// <summary>
		/// innehåller de andra registrerade ADK-strukturerna som har begärt mapping
		/// </summary>
		/// <returns>Integer[]</returns>
		static public Int32[] AdkStructs {
			get {
				return adkstructs;
			}
		}



		/// <summary>
		/// funktionen innehåller vilket fält som ska mappas
		/// </summary>
		public MappableFieldsOrder Field {
			get {
				return field;
			}
			set {
				field = value;
				adkfield = (int)value;
			}
		}

		/// <summary>
		/// funktionen håller reda på vilka tabeller som har initierats (lästs ur databasen)
		/// </summary>
		public AdkTables Table {
			get {
				return table;
			}
			set {
				table = value;
			}
		}





		private MappableFieldsOrder field = 0;

		private int adkfield = 0;

		private AdkTables table = 0;




		/// <summary>
		/// default constructor
		/// </summary>
		public GenericMapClass() {
			Table = AdkTables.None;
		}
		public GenericMapClass(int table, int field) {
			this.Table = (AdkTables)Enum.Parse(typeof(AdkTables), table.ToString()); 
			this.Field = (MappableFieldsOrder)Enum.Parse(typeof(MappableFieldsOrder), field.ToString());
		}
		public GenericMapClass(AdkTables table, int field) {
			this.Table = table;
			this.Field = (MappableFieldsOrder)Enum.Parse(typeof(MappableFieldsOrder), field.ToString());
		}




		/// <summary>
		/// metoden nollställer alla inrapporterade adk-strukturer 
		/// och raderar dom från minnet
		/// </summary>
		static public void Clear() {
			foreach (int adkstruct in GenericMapClass.AdkStructs) {
				if (adkstruct != 0) {
					AdkNet4Wrapper.Api.AdkDeleteStruct(adkstruct);
				}
			}
			Array.Clear(GenericMapClass.AdkStructs, 0, AdkFields.AdkTableCount);
		}

		/// <summary>
		/// förbereder ADK-strukturer för mapping
		/// </summary>
		static public void Prepare() {
			GenericMapClass.adkstructs = new int[AdkFields.AdkTableCount];
			Array.Clear(GenericMapClass.AdkStructs, 0, AdkFields.AdkTableCount);
		}

		static public void RegisterMapClass(GenericMapClass item) {
			if (item.Table == AdkTables.None) {
				return;
			}

			int ix = item.Table.GetHashCode();
			if (GenericMapClass.AdkStructs[ix] == 0) {
				GenericMapClass.AdkStructs[ix] = AdkNet4Wrapper.Api.AdkCreateData(ix);
			}
		}

		public string[] GetFieldDescriptions() {
			string[][] field = AdkFields.GetAvailableFields();
			if (Table == AdkTables.None) { return null; }
			int ix = Table.GetHashCode();
			if (ix >= field.Length)
			{
				throw new Exception(string.Format("Implementation ERROR: Fält {0:d} finns inte angiven som tabell", ix));
			}
			return field[ix];
		}

		public string GetValue() {
			if (Table == AdkTables.None) { return string.Empty; }
			AdkHelper hx = new AdkHelper(Table, GenericMapClass.AdkStructs[(int)table]);
			return hx.AsString((int)Field);
		}
	}
}
