/*
 * Reads single fields from DataRows, turning DBNull into an empty string or zero; the table
 * overload reads only the first row and gives an empty string for an empty table.
 */
using System;
using System.Data;

namespace FennoRel
{
	/// <summary>
	/// Class extending the DataColumn class.
	/// </summary>
	class DataColumnEx
	{
    internal string GetString(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetString(dtTable.Rows[0], sFieldName));
      }
      return (string.Empty);
    }
    
    internal string GetString(DataRow drRow, string sFieldName)
    {
      // Only trailing spaces are trimmed, so a padded "AB  " comes back as "AB".
      return (drRow.IsNull(sFieldName) ? (string.Empty) : (drRow[sFieldName].ToString().TrimEnd(new char[] { ' ' })));
    }

    internal decimal GetDecimal(DataRow drRow, string sFieldName)
    {
      return (drRow.IsNull(sFieldName) ? (0.0M) : Convert.ToDecimal(drRow[sFieldName]));
    }
	}
}
