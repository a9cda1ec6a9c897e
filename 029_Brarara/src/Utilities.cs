/*
 * Maps SqlParameter arrays to in-memory DataTables and answers per-field lookups. CreateDataTable
 * builds one column per parameter, and AddCurrentRowToTable fills a row from the same parameters
 * by position, so both calls must use the same array in the same order. MaxLength, Precision and
 * Scale find a parameter by its "@"-prefixed field name. Contains and Ordinal search a field-name
 * dictionary keyed by table number times 255 plus column index.
 */
namespace Brarara { using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient; internal class Utilities {
	internal static DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

	internal static void AddCurrentRowToTable(ref DataTable dt, ref SqlParameter[] paramSQL) {
		DataRow drTable = dt.NewRow();
		for (int x = 0; (x < paramSQL.Length); x++) {
			// Values are copied by index, so dt needs at least paramSQL.Length columns, as
			// CreateDataTable gives it for the same array.
			drTable[x] = paramSQL[x].Value;
		}
		dt.Rows.Add(drTable);
	}

	internal static bool Contains(string sFieldName, ref Dictionary<int, string> dictNexusFieldNames, int iTableNumber, int iNumberOfColumns) {
		bool returnValue = false;
		// For example, table 2, column 3 has key 2*255+3 = 513, so a table with 256 or more
		// columns would overlap the next table's keys.
		int tableNumberBase = (iTableNumber * 255);
		string szTemp = string.Empty;
		// Matching is exact string equality after upper-casing this side only, so dictionary
		// entries must already be stored in upper case.
		sFieldName = sFieldName.ToUpper();
		for (int x = 0; (x < iNumberOfColumns); x++) {
			if (dictNexusFieldNames.ContainsKey((tableNumberBase + x))) {
				dictNexusFieldNames.TryGetValue((tableNumberBase + x), out szTemp);
				if ((szTemp == sFieldName)) {
					returnValue = true;
					break;
				}
			}
		}
		return returnValue;
	}

	internal static DataTable CreateDataTable(string TableName, ref SqlParameter[] paramSQL) {
		DataTable dt = new DataTable(TableName.ToUpper());
		for (int x = 0; (x < paramSQL.Length); x++) {
			DataColumn dc = new DataColumn(paramSQL[x].ParameterName.Replace("@", string.Empty));
			switch (paramSQL[x].SqlDbType) {
				case SqlDbType.VarChar:
					dc.DataType = typeof(string);
					dc.MaxLength = paramSQL[x].Size;
					dc.DefaultValue = string.Empty;
					break;
				case SqlDbType.Text:
					dc.DataType = typeof(string);
					dc.DefaultValue = string.Empty;
					break;
				case SqlDbType.Int:
					dc.DataType = typeof(int);
					dc.DefaultValue = 0;
					break;
				case SqlDbType.Decimal:
					dc.DataType = typeof(decimal);
					dc.DefaultValue = 0.00m;
					break;
				case SqlDbType.DateTime:
					dc.DataType = typeof(System.DateTime);
					dc.DefaultValue = _baseDate;
					break;
				// Any other SqlDbType keeps DataColumn's default string type with no default
				// value.
				default:
					break;
			}
			dt.Columns.Add(dc);
		}
		return dt;
	}

	internal static int MaxLength(string FieldName, ref SqlParameter[] paramSQL) {
		int returnValue = -1;
		FieldName = FieldName.ToUpper();
		for (int x = 0; (x < paramSQL.Length); x++) {
			// Trailing whitespace is trimmed from the field name only, so "qty  " matches "@QTY";
			// if nothing matches, the result stays -1.
			if ((("@" + FieldName.ToUpper().TrimEnd(null)) == paramSQL[x].ParameterName.ToUpper())) {
				returnValue = paramSQL[x].Size;
				break;
			}
		}
		return returnValue;
	}

	internal static int Ordinal(string sFieldName, ref Dictionary<int, string> dictNexusFieldNames, int iTableNumber, int iNumberOfColumns) {
		int returnValue = -1;
		int tableNumberBase = (iTableNumber * 255);
		string szTemp = string.Empty;
		sFieldName = sFieldName.ToUpper();
		for (int x = 0; (x < iNumberOfColumns); x++) {
			if (dictNexusFieldNames.ContainsKey((tableNumberBase + x))) {
				dictNexusFieldNames.TryGetValue((tableNumberBase + x), out szTemp);
				if ((szTemp == sFieldName)) {
					// Returns the column index within the table (3 in the example above), not the
					// dictionary key.
					returnValue = x;
					break;
				}
			}
		}
		return returnValue;
	}

	internal static int Precision(string FieldName, ref SqlParameter[] paramSQL) {
		int returnValue = -1;
		FieldName = FieldName.ToUpper();
		for (int x = 0; (x < paramSQL.Length); x++) {
			if ((("@" + FieldName.ToUpper().TrimEnd(null)) == paramSQL[x].ParameterName.ToUpper())) {
				returnValue = paramSQL[x].Precision;
				break;
			}
		}
		return returnValue;
	}

	internal static int Scale(string FieldName, ref SqlParameter[] paramSQL) {
		int returnValue = -1;
		FieldName = FieldName.ToUpper();
		for (int x = 0; (x < paramSQL.Length); x++) {
			if ((("@" + FieldName.ToUpper().TrimEnd(null)) == paramSQL[x].ParameterName.ToUpper())) {
				returnValue = paramSQL[x].Scale;
				break;
			}
		}
		return returnValue;
	}
} }
