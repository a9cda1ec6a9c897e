/*
 * Helpers that treat a DataTable's first row as a loaded record keyed by a RECNUM column: Status
 * reports whether such a record was found, and AddBlankRow appends an empty row with RECNUM set to
 * zero.
 */
using System;
using System.Data;

namespace MidaLix
{
	/// <summary>
	/// Class extending the DataTable class.
	/// </summary>
	class DataTableEx
	{
    /// <summary>
    /// Returns the status attribute of the result table.
    /// </summary>
    internal bool Status(DataTable dtTable)
    {
      return ((dtTable.Rows.Count > 0) &&
              (dtTable.Columns.Contains("RECNUM")) &&
              (Convert.ToInt32(dtTable.Rows[0]["RECNUM"]) > 0));
    }

    internal DataRow AddBlankRow(DataTable dtTable)
    {
      DataRow drDataRow = dtTable.NewRow();

      if (dtTable.Columns.Contains("RECNUM"))
      {
        drDataRow["RECNUM"] = 0;
      }

      dtTable.Rows.Add(drDataRow);
      // AcceptChanges leaves the new row Unchanged rather than Added, so it is not pending
      // insertion; if it becomes the first row, its RECNUM of 0 keeps Status false.
      drDataRow.AcceptChanges();

      return (drDataRow);
    }

    internal void AddBlankRow(DataTable dtTable, out DataRow drReturnRow)
    {
      drReturnRow = dtTable.NewRow();

      if (dtTable.Columns.Contains("RECNUM"))
      {
        drReturnRow["RECNUM"] = 0;
      }

      dtTable.Rows.Add(drReturnRow);
      drReturnRow.AcceptChanges();
    }
	}
}
