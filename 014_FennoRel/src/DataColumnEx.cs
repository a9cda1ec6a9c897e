using System;
using System.Data;

namespace FennoRel
{
	/// <summary>
	/// Class extending the DataColumn class.
	/// </summary>
	class DataColumnEx
	{
    /// <summary>
    /// The table overloads in this class read the first row. The setters and the IsNull overload
    /// throw on an empty table; the getters return a default instead.
    /// </summary>
    internal bool IsNull(DataTable dtTable, string sFieldName)
    {
      return (IsNull(dtTable.Rows[0], sFieldName));
    }
    internal bool IsNull(DataRow drRow, string sFieldName)
    {
      return (drRow.IsNull(sFieldName));
    }

    internal void SetString(DataRow drRow, string sFieldName, string sFieldValue)
    {
      drRow[sFieldName] = sFieldValue;
    }
    internal void SetString(DataTable dtTable, string sFieldName, string sFieldValue)
    {
      SetString(dtTable.Rows[0], sFieldName, sFieldValue);
    }

    internal void SetInt32(DataRow drRow, string sFieldName, Int32 iFieldValue)
    {
      drRow[sFieldName] = iFieldValue;
    }
    internal void SetInt32(DataTable dtTable, string sFieldName, Int32 iFieldValue)
    {
      SetInt32(dtTable.Rows[0], sFieldName, iFieldValue);
    }

    internal void SetDecimal(DataRow drRow, string sFieldName, decimal dFieldValue)
    {
      drRow[sFieldName] = dFieldValue;
    }

    internal void SetDecimal(DataTable dtTable, string sFieldName, decimal dFieldValue)
    {
      SetDecimal(dtTable.Rows[0], sFieldName, dFieldValue);
    }

    /// <summary>
    /// Any value whose date is DateTime.MinValue's date, at whatever time of day, is stored as
    /// database null. Other values are stored with their time part kept.
    /// </summary>
    internal void SetDateTime(DataRow drRow, string sFieldName, DateTime dFieldValue)
    {
      DateTime dtDate = dFieldValue.Date;
      if (DateTime.Compare(dtDate.Date, DateTime.MinValue.Date) == 0)
      {
        drRow[sFieldName] = DBNull.Value;
      }
      else
      {
        drRow[sFieldName] = dFieldValue;
      }
    }

    internal void SetDateTime(DataTable dtTable, string sFieldName, DateTime dFieldValue)
    {
      SetDateTime(dtTable.Rows[0], sFieldName, dFieldValue);
    }

    internal void SetDateTime(DataRow drRow, string sFieldName)
    {
      drRow[sFieldName] = DBNull.Value;
    }

    internal void SetDateTime(DataTable dtTable, string sFieldName)
    {
      SetDateTime(dtTable.Rows[0], sFieldName);
    }

    internal bool GetBoolean(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetBoolean(dtTable.Rows[0], sFieldName));
      }
      return (false);
    }
    
    internal bool GetBoolean(DataRow drRow, string sFieldName)
    {
      // Null reads as false.
      return ((!drRow.IsNull(sFieldName)) && (Convert.ToBoolean(drRow[sFieldName])));
    }

    /// <summary>
    /// bToUpper is not consulted; the result is always upper-cased.
    /// </summary>
    internal string GetString(DataTable dtTable, string sFieldName, bool bToUpper)
    {
      return(GetString(dtTable, sFieldName).ToUpper());
    }

    internal string GetStringUpper(DataTable dtTable, string sFieldName)
    {
      return (GetString(dtTable, sFieldName).ToUpper());
    }

    internal string GetString(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetString(dtTable.Rows[0], sFieldName));
      }
      return (string.Empty);
    }
    
    /// <summary>
    /// bToUpper is not consulted; the result is always upper-cased.
    /// </summary>
    internal string GetString(DataRow drRow, string sFieldName, bool bToUpper)
    {
      return (GetString(drRow, sFieldName).ToUpper());
    }

    internal string GetStringUpper(DataRow drRow, string sFieldName)
    {
      return (GetString(drRow, sFieldName).ToUpper());
    }

    internal string GetString(DataRow drRow, string sFieldName)
    {
      // Null reads as an empty string. Only trailing spaces are removed, so fixed-width padding is
      // dropped while leading spaces and other whitespace stay.
      return (drRow.IsNull(sFieldName) ? (string.Empty) : (drRow[sFieldName].ToString().TrimEnd(new char[] { ' ' })));
    }

    internal Int32 GetInt32(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetInt32(dtTable.Rows[0], sFieldName));
      }
      return (0);
    }
    
    internal Int32 GetInt32(DataRow drRow, string sFieldName)
    {
      return (drRow.IsNull(sFieldName) ? (0) : Convert.ToInt32(drRow[sFieldName]));
    }

    internal decimal GetDecimal(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetDecimal(dtTable.Rows[0], sFieldName));
      }
      return (0.0M);
    }
    
    internal decimal GetDecimal(DataRow drRow, string sFieldName)
    {
      return (drRow.IsNull(sFieldName) ? (0.0M) : Convert.ToDecimal(drRow[sFieldName]));
    }

    internal DateTime GetDateTime(DataTable dtTable, string sFieldName)
    {
      if (dtTable.Rows.Count > 0)
      {
        return (GetDateTime(dtTable.Rows[0], sFieldName));
      }
      return (DateTime.MinValue.Date);
    }
    
    internal DateTime GetDateTime(DataRow drRow, string sFieldName)
    {
      // Null reads as DateTime.MinValue, the same value SetDateTime writes back as null, so a read
      // and write of a null date keep it null.
      return (drRow.IsNull(sFieldName) ? (DateTime.MinValue.Date) : Convert.ToDateTime(drRow[sFieldName]));
    }

    internal void AddValue(DataRow drRow, string sFieldName, decimal dValue)
    {
      // A null field counts as zero, so adding to it stores just the added value.
      SetDecimal(drRow, sFieldName, GetDecimal(drRow, sFieldName) + dValue);
    }
    internal void AddValue(DataTable dtTable, string sFieldName, decimal dValue)
    {
      AddValue(dtTable.Rows[0], sFieldName, dValue);
    }
    internal void SubValue(DataRow drRow, string sFieldName, decimal dValue)
    {
      SetDecimal(drRow, sFieldName, GetDecimal(drRow, sFieldName) - dValue);
    }
    internal void SubValue(DataTable dtTable, string sFieldName, decimal dValue)
    {
      SubValue(dtTable.Rows[0], sFieldName, dValue);
    }
	}
}
