/*
 * Typed get and set helpers, written as extension methods on DataRow and DataTable, so callers
 * read and write fields by column name without handling DBNull or casts themselves. Each DataTable
 * overload works on Rows[0] only. The getters first check that a row exists and otherwise return
 * the same default as a null field. The setters, IsNull, AddValue and SubValue index Rows[0]
 * directly and so need at least one row. Null fields read as an empty string, 0, false or
 * 1900-01-01, and SetDateTime turns DateTime.MinValue back into DBNull.
 */
using System;

using System.Data;
using Brarara;
using System.Windows.Forms;


namespace TalvaLia
{
    internal static class DataColumnEx
    {
        /// <summary>
        /// Checks the first row only; on an empty table the Rows[0] indexer throws rather than
        /// answering true or false.
        /// </summary>
        internal static bool IsNull(this DataTable dtTable, string sFieldName)
        {
            return IsNull(dtTable.Rows[0], sFieldName);
        }


        internal static bool IsNull(this DataRow drRow, string sFieldName)
        {
            return drRow.IsNull(sFieldName);
        }


        internal static void SetString(this DataRow drRow, string sFieldName, string sFieldValue)
        {
            drRow[sFieldName] = sFieldValue;
        }
        /// <summary>
        /// Writes to Rows[0]; the table must already hold a row, because this overload never adds
        /// one.
        /// </summary>
        internal static void SetString(this DataTable dtTable, string sFieldName, string sFieldValue)
        {
            SetString(dtTable.Rows[0], sFieldName, sFieldValue);
        }


        internal static void SetInt32(this DataRow drRow, string sFieldName, int iFieldValue)
        {
            drRow[sFieldName] = iFieldValue;
        }
        internal static void SetInt32(this DataTable dtTable, string sFieldName, int iFieldValue)
        {
            SetInt32(dtTable.Rows[0], sFieldName, iFieldValue);
        }


        internal static void SetDecimal(this DataRow drRow, string sFieldName, decimal dFieldValue)
        {
            drRow[sFieldName] = dFieldValue;
        }
        internal static void SetDecimal(this DataTable dtTable, string sFieldName, decimal dFieldValue)
        {
            SetDecimal(dtTable.Rows[0], sFieldName, dFieldValue);
        }


        /// <summary>
        /// Only the date part is stored. A value on DateTime.MinValue's day, such as
        /// default(DateTime), becomes DBNull, which GetDateTime later reads back as 1900-01-01.
        /// </summary>
        internal static void SetDateTime(this DataRow drRow, string sFieldName, DateTime dFieldValue)
        {
            if (DateTime.Compare(dFieldValue.Date, DateTime.MinValue.Date) == 0)
                drRow[sFieldName] = DBNull.Value;
            else
                drRow[sFieldName] = dFieldValue.Date;
        }
        internal static void SetDateTime(this DataTable dtTable, string sFieldName, DateTime dFieldValue)
        {
            SetDateTime(dtTable.Rows[0], sFieldName, dFieldValue);
        }


        /// <summary>
        /// This overload takes no value and always clears the field to DBNull.
        /// </summary>
        internal static void SetDateTime(this DataRow drRow, string sFieldName)
        {
            drRow[sFieldName] = DBNull.Value;
        }
        internal static void SetDateTime(this DataTable dtTable, string sFieldName)
        {
            SetDateTime(dtTable.Rows[0], sFieldName);
        }


        /// <summary>
        /// Returns false for a table with no rows as well as for a null field.
        /// </summary>
        internal static bool GetBoolean(this DataTable dtTable, string sFieldName)
        {
            return ((dtTable.Rows.Count > 0) && (GetBoolean(dtTable.Rows[0], sFieldName)));
        }
        internal static bool GetBoolean(this DataRow drRow, string sFieldName)
        {
            // The && short-circuits, so Convert.ToBoolean only runs on a non-null value.
            return (!drRow.IsNull(sFieldName) && (Convert.ToBoolean(drRow[sFieldName])));
        }


        /// <summary>
        /// Both branches pass bNoConvert through unchanged; a table with no rows gives an empty
        /// string.
        /// </summary>
        internal static string GetString(this DataTable dtTable, string sFieldName, bool bNoConvert)
        {
            if (dtTable.Rows.Count > 0)
            {
                if (bNoConvert)
                    return GetString(dtTable.Rows[0], sFieldName, true);
                else
                    return GetString(dtTable.Rows[0], sFieldName, false);
            }
            return string.Empty;
        }
        internal static string GetString(this DataTable dtTable, string sFieldName)
        {
            if (dtTable.Rows.Count > 0)
                return GetString(dtTable.Rows[0], sFieldName, false);

            return string.Empty;
        }
        /// <summary>
        /// With bNoConvert true the text keeps its case; with false, which the two-argument
        /// overloads use, it is upper-cased. Either way only trailing spaces are trimmed, so a
        /// stored '  ab  ' reads as '  ab' or '  AB'.
        /// </summary>
        internal static string GetString(this DataRow drRow, string sFieldName, bool bNoConvert)
        {
            if (bNoConvert)
            {
                if (!drRow.IsNull(sFieldName))
                    return drRow[sFieldName].ToString().TrimEnd(' ');
                else
                    return string.Empty;
            }

            if (!drRow.IsNull(sFieldName))
                return drRow[sFieldName].ToString().TrimEnd(' ').ToUpper();
            else
                return string.Empty;
        }
        internal static string GetString(this DataRow drRow, string sFieldName)
        {
            return GetString(drRow, sFieldName, false);
        }


        internal static int GetInt32(this DataTable dtTable, string sFieldName)
        {
            if (dtTable.Rows.Count > 0)
                return GetInt32(dtTable.Rows[0], sFieldName);

            return 0;
        }
        /// <summary>
        /// A null field reads as 0; otherwise Convert.ToInt32 converts whatever the column holds.
        /// </summary>
        internal static int GetInt32(this DataRow drRow, string sFieldName)
        {
            if (!drRow.IsNull(sFieldName))
                return Convert.ToInt32(drRow[sFieldName]);

            return 0;
        }


        internal static decimal GetDecimal(this DataTable dtTable, string sFieldName)
        {
            if (dtTable.Rows.Count > 0)
                return GetDecimal(dtTable.Rows[0], sFieldName);

            return 0.0000M;
        }
        internal static decimal GetDecimal(this DataRow drRow, string sFieldName)
        {
            if (!drRow.IsNull(sFieldName))
                return Convert.ToDecimal(drRow[sFieldName]);

            return 0.0000M;
        }


        internal static DateTime GetDateTime(this DataTable dtTable, string sFieldName)
        {
            if (dtTable.Rows.Count > 0)
                return GetDateTime(dtTable.Rows[0], sFieldName);

            // A table with no rows gives the same 1900-01-01 floor date as a null field.
            return Convert.ToDateTime("1900-01-01").Date;
        }
        internal static DateTime GetDateTime(this DataRow drRow, string sFieldName)
        {
            if (drRow.IsNull(sFieldName))
            {
                return Convert.ToDateTime("1900-01-01").Date;
            }
            else
            {
                DateTime CheckDate = Convert.ToDateTime(drRow[sFieldName]);
                CheckDate=CheckDate.Date;
                // Values earlier than 1900-01-01 are raised to that date, so callers never see
                // DateTime.MinValue. Any time of day is dropped, so a stored value at 14:30 comes
                // back at midnight.
                if (CheckDate.CompareTo(Convert.ToDateTime("1900-01-01").Date) < 0)
                        return Convert.ToDateTime("1900-01-01").Date;
                else
                {
                    CheckDate = Convert.ToDateTime(drRow[sFieldName]);
                    return CheckDate.Date;
                }
            }
        }


        /// <summary>
        /// Read-modify-write through GetDecimal and SetDecimal. A null field counts as 0, so adding
        /// 2.5 to null stores 2.5, and adding 2.5 to 1.25 stores 3.75.
        /// </summary>
        internal static void AddValue(this DataRow drRow, string sFieldName, decimal dValue)
        {
            DataColumnEx.SetDecimal(drRow, sFieldName, DataColumnEx.GetDecimal(drRow, sFieldName) + dValue);
        }
        /// <summary>
        /// The table overloads of AddValue and SubValue act on Rows[0] and need that row to exist.
        /// </summary>
        internal static void AddValue(this DataTable dtTable, string sFieldName, decimal dValue)
        {
            DataColumnEx.AddValue(dtTable.Rows[0], sFieldName, dValue);
        }


        /// <summary>
        /// Same as AddValue but subtracts: a null field minus 3 stores -3.
        /// </summary>
        internal static void SubValue(this DataRow drRow, string sFieldName, decimal dValue)
        {
            DataColumnEx.SetDecimal(drRow, sFieldName, DataColumnEx.GetDecimal(drRow, sFieldName) - dValue);
        }
        internal static void SubValue(this DataTable dtTable, string sFieldName, decimal dValue)
        {
            DataColumnEx.SubValue(dtTable.Rows[0], sFieldName, dValue);
        }

    }
}
