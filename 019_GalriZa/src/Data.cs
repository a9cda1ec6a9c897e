/*
 * Holds string constants for table and column names and for the one- and two-letter codes that
 * appear in their fields, with the codes grouped into nested static classes by the field they
 * describe. Because they are const, each value is compiled into the code that reads it, so a name
 * that changes in the data set must be changed here.
 */
namespace GalriZa
{
	/// <summary>
	/// Names of the import data set's tables, relations and columns, and the codes Request
	/// compares them with. The values are the literals TalvaLia's Request uses.
	/// </summary>
	internal static class Data
	{
		/// <summary>
		/// Looking up a table by a name that is not in the data set yields no table, so these
		/// values must match the incoming schema exactly.
		/// </summary>
		internal const string TABLE_OPTIONS = "OPTIONS";
		internal const string TABLE_HEADER = "HEADER";
		internal const string TABLE_LINES = "LINES";
		internal const string TABLE_LOCATIONS = "LOCATIONS";
		internal const string TABLE_LINES_BATCHES = "LINES_BATCHES";
		internal const string TABLE_LINES_LOCATIONS = "LINES_LOCATIONS";

		// saextdet TYPE and IN_OUT values
		internal const string TABLE_SAEXTDET_TYPES_DETAIL = "D";
		internal const string TABLE_SAEXTDET_TYPES_IN = "I";
		internal const string TABLE_SAEXTDET_TYPES_OUT = "O";

		/// <summary>
		/// An exact ordinal comparison with this value is false for a lower-case y or an empty
		/// field.
		/// </summary>
		internal const string IMPORT_YES = "Y";

		internal const string COL_TRANSFER_TYPE = "TRANSFER_TYPE";
		internal const string COL_ALLOCATE_STOCK = "ALLOCATE_STOCK";
		internal const string COL_LOCATIONS_PROVIDED = "LOCATIONS_PROVIDED";
		internal const string COL_BATCHES_PROVIDED = "BATCHES_PROVIDED";
		internal const string COL_OVERHEADS_TYPE = "OVERHEADS_TYPE";
		internal const string COL_TRANSACTION_TYPE = "TRANSACTION_TYPE";

		internal const string COL_DATE_RAISED = "DATE_RAISED";
		internal const string COL_TO_WAREHOUSE = "TO_WAREHOUSE";
		internal const string COL_TO_BRANCH = "TO_BRANCH";
		internal const string COL_OVERHEAD_PER = "OVERHEAD_PER";
		internal const string COL_OVERHEAD_VALUE = "OVERHEAD_VALUE";
		/// <summary>
		/// COL_OVERHEAD_TYPE and COL_OVERHEADS_TYPE above differ by one letter and name two
		/// different columns.
		/// </summary>
		internal const string COL_OVERHEAD_TYPE = "OVERHEAD_TYPE";
		internal const string COL_NAME = "NAME";
		internal const string COL_ADDRESS1 = "ADDRESS1";
		internal const string COL_ADDRESS2 = "ADDRESS2";
		internal const string COL_ADDRESS3 = "ADDRESS3";
		internal const string COL_SUBURB = "SUBURB";
		internal const string COL_POST_CODE = "POST_CODE";
		internal const string COL_COUNTRY = "COUNTRY";
		internal const string COL_DEL_INST1 = "DEL_INST1";
		internal const string COL_DEL_INST2 = "DEL_INST2";
		internal const string COL_REFERENCE = "REFERENCE";
		internal const string COL_COMMENT1 = "COMMENT1";
		internal const string COL_COMMENT2 = "COMMENT2";
		internal const string COL_REQUESTED_BY = "REQUESTED_BY";

		internal const string COL_TRANSFER_NO = "TRANSFER_NO";
		internal const string COL_LINE_NO = "LINE_NO";
		internal const string COL_LINE_TYPE = "LINE_TYPE";
		internal const string COL_FROM_WAREHOUSE = "FROM_WAREHOUSE";
		internal const string COL_FROM_BRANCH = "FROM_BRANCH";
		internal const string COL_STOCK_CODE = "STOCK_CODE";
		internal const string COL_DESCRIPTION = "DESCRIPTION";
		internal const string COL_DATE_REQUIRED = "DATE_REQUIRED";
		internal const string COL_QTY_REQUESTED = "QTY_REQUESTED";
		internal const string COL_QTY_ALLOCATED = "QTY_ALLOCATED";
		internal const string COL_QTY_SENT = "QTY_SENT";
		internal const string COL_QTY_RECEIVED = "QTY_RECEIVED";
		internal const string COL_BATCH = "BATCH";
		internal const string COL_LOCATION = "LOCATION";
		internal const string COL_QUANTITY = "QUANTITY";

		internal const string COL_SPARE_NUM_1 = "SPARE_NUM_1";
		internal const string COL_SPARE_NUM_2 = "SPARE_NUM_2";
		internal const string COL_SPARE_NUM_3 = "SPARE_NUM_3";
		internal const string COL_SPARE_NUM_4 = "SPARE_NUM_4";
		internal const string COL_SPARE_DATE_1 = "SPARE_DATE_1";
		internal const string COL_SPARE_STR = "SPARE_STR";

		/// <summary>LINE_TYPE of an import line.</summary>
		internal static class LineTypes
		{
			/// <summary>
			/// These codes share letters with other groups without meaning the same thing; for
			/// example, Normal here and Samaster NonStock are both "N".
			/// </summary>
			internal const string Normal = "N";
			internal const string Build = "B";
		}

		/// <summary>safrtmtr.PERC_DOLL_VALUE: the rate is a percentage, else a value.</summary>
		internal static class IncrepfileRatesFlags
		{
			internal const string Percentage = "P";
		}
	}

	internal static class Nexus
	{
		/// <summary>
		/// N is declared first, so BoolFlag.N is 0 and BoolFlag.Y is 1, and ToString() gives the
		/// letter, e.g. BoolFlag.Y.ToString() is "Y".
		/// </summary>
		internal enum BoolFlag { N, Y }
	}

	/// <summary>syscont.SO_COST</summary>
	internal static class CostMethods
	{
		internal const string Average = "A";
		internal const string FIFOBatch = "F";
		internal const string Standard = "S";
	}

	/// <summary>samaster.ALLOC_METHOD</summary>
	internal static class AllocationMethods
	{
		/// <summary>
		/// Both CostMethods.Average and this constant are "A", but they describe different fields,
		/// so comparisons must use the class that matches the field.
		/// </summary>
		internal const string Average = "A";
	}

	/// <summary>Stock codes of lines that carry no stock.</summary>
	internal static class TransferSpecialLinesCodes
	{
		internal const string Comment = "/C";
	}

	/// <summary>Import OVERHEADS_TYPE</summary>
	internal static class OverheadsPer
	{
		/// <summary>
		/// Same letter as TABLE_SAEXTDET_TYPES_DETAIL but a separate constant for a different
		/// field, so changing one does not change the other.
		/// </summary>
		internal const string Detail = "D";
	}

	/// <summary>
	/// Nesting mirrors table and field, so samaster's TYPE codes read as
	/// NexusModels.Samaster.Types.NonStock.
	/// </summary>
	internal static class NexusModels
	{
		internal static class Samaster
		{
			/// <summary>samaster.TYPE</summary>
			internal static class Types
			{
				internal const string NonStock = "N";
				internal const string UnitSerial = "U";
			}
		}
	}
}
