/*
 * Copies a table class's current parameter values into a new DataTable row and reports how many
 * columns the parameter array holds.
 */
namespace Brarara
{
  using System.Data;

  public partial class Utilities
  {
    #region Copy Current Record To Specified DataTable
    public void AddCurrentRowToTable ( ref DataTable dt, ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      int numOfFields = paramSQL.Length;
      DataRow row;
      row = dt.NewRow ();
      // Copies by position, so dt must have at least as many columns as paramSQL, in the same
      // order.
      for ( int j = 0; j < numOfFields; ++j )
        row[j] = paramSQL[j].Value;
      dt.Rows.Add ( row );
    }
    #endregion

    #region Return Row Length
    public int GetRowLength ( ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      return GetLengthOfParameters ( ref paramSQL );
    }
    #endregion

    #region Return Number of Columns
    public int GetNumberOfColumns ( ref System.Data.SqlClient.SqlParameter[] paramSQL )
    {
      return paramSQL.Length;
    }
    #endregion

  }
}
