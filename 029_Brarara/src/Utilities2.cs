/*
 * Looks up columns for the table classes: Contains and Ordinal match names case-insensitively
 * against one row of the shared NexusFieldNames grid, while MaxLength, Precision and Scale match
 * parameter names without their first character. CreateDataTable builds empty tables from the same
 * parameter arrays, and EndOfFile checks a status code.
 */
namespace Brarara
{
  using System;
  using System.Data;

  public partial class Utilities
  {
    #region Contains for single digit values
    public bool Contains ( string ColumnName, ref string[,] nexusFieldNames, int TableNumber, int NumberOfFields )
    {
      int numOfFields = NumberOfFields;
      // Only the first NumberOfFields entries of row TableNumber are scanned; callers pass their
      // parameter count plus overlap count.
      for ( int i = 0; i < numOfFields; i++ )
        if ( ColumnName.ToUpper () == nexusFieldNames[TableNumber, i].ToUpper () )
          return true;
      return false;
    }
    #endregion

    #region Create data table for any file
    public DataTable CreateDataTable ( string FileName, ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      int numOfFields = paramSQL.Length;
      DataTable dt;
      dt = new DataTable ( FileName );
      for ( int i = 0; i < numOfFields; i++ )
      {
        // TrimStart removes the '@', so "@RECNUM" becomes column RECNUM, typed after the value it
        // currently holds.
        dt.Columns.Add ( paramSQL[i].ParameterName.TrimStart ( '@' ), paramSQL[i].Value.GetType () );
      }
      return dt;
    }
    #endregion

    #region Last record written ?
    public bool EndOfFile ( int OpenStatus )
    {
      // True only for status 4; any other value gives false.
      if ( OpenStatus == 4 )
        return true;
      else
        return false;
    }
    #endregion

    #region Maximum Length of specified column
    public int MaxLength ( string ColumnName, ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      int numOfFields = paramSQL.Length;
      for ( int i = 0; i < numOfFields; i++ )
        if ( ColumnName.ToUpper () == paramSQL[i].ParameterName.Substring ( 1 ).ToUpper () )
          switch ( paramSQL[i].DbType )
          {
            case DbType.AnsiStringFixedLength:
            case DbType.AnsiString:
            case DbType.String:
            case DbType.StringFixedLength:
              // VarChar parameters map to DbType.AnsiString and end here; a matched numeric or
              // date parameter falls through, and the method returns 0.
              return paramSQL[i].Size;
          };
      return 0;
    }
    #endregion

    #region Ordinal field number for specified column
    public int Ordinal ( string ColumnName, ref string[,] nexusFieldNames, int TableNumber, int NumberOfFields )
    {
      int numOfFields = NumberOfFields;
      for ( int i = 0; i < numOfFields; i++ )
        if ( ColumnName.ToUpper () == nexusFieldNames[TableNumber, i].ToUpper () )
          return i + 1;
      System.Windows.Forms.MessageBox.Show ( "Invalid column ordinal : " + ColumnName );
      return 0;
    }
    #endregion

    #region Precision of specified column
    public int Precision ( string ColumnName, ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      int numOfFields = paramSQL.Length;
      for ( int i = 0; i < numOfFields; i++ )
        if ( ColumnName.ToUpper () == paramSQL[i].ParameterName.Substring ( 1 ).ToUpper () )
        {
          // The runtime type of the value decides, so only a column holding a boxed decimal
          // reports its Precision; any other gives 0.
          string s = paramSQL[i].Value.GetType ().ToString ();
          if ( s == "System.Decimal" )
            return paramSQL[i].Precision;
        };
      return 0;
    }
    #endregion

    #region Scale of specified column
    public int Scale ( string ColumnName, ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      int numOfFields = paramSQL.Length;
      for ( int i = 0; i < numOfFields; i++ )
        if ( ColumnName.ToUpper () == paramSQL[i].ParameterName.Substring ( 1 ).ToUpper () )
        {
          // As in Precision, only a boxed decimal value makes Scale return the parameter's Scale.
          string s = paramSQL[i].Value.GetType ().ToString ();
          if ( s == "System.Decimal" )
            return paramSQL[i].Scale;
        };
      return 0;
    }
    #endregion

  }
}
