using Microsoft.Win32;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

namespace Brarara
{
    /// <summary>
    /// Every entry point here works by writing its inputs into the shared static fields on Data and
    /// then either running Data.QuerySQL directly or showing frmNexusLookup, which reads those same
    /// fields. Two lookups must never run at the same time, and a field an overload does not assign
    /// keeps whatever the previous call left in it. The overloads fall into three groups.
    /// NexusLookupData and the *UsingQuery methods run the query without showing a form and return
    /// data. The ViewNexusLookup methods show the dialog and return one chosen row.
    /// pfxShowNexusLookup takes native string and int pointers.
    /// </summary>
    public static class NexusLookup
    {
        /// <summary>
        /// Returns a datatable (columns) and a datatable (rows) containing the data
        /// requested using the Nexus Lookup and All columns are available for processig or inclusion in a report,
        /// if initialseed unclides : partame1|param2|param3. And there are 3 parameters it populations the first column, leaves a blank colum and populate 2 column with all the parameters 
        /// </summary>
        /// <param name="returnDataTable">
        /// The returned and optionaly amended datatable from the result of the query used to populate the list
        /// </param>
		/// <param name="SQLConnection">
		/// This is an opened SQLConnection typically set using a parameter a teh time of method execution
		/// </param>
        /// <param name="SQLStoredProcedureName">
        /// The name of the stored procedure to be executed on the server - the procedure must be formatted correctly to mean the lookup paramters
        /// </param>
		/// <param name="prmSQLQueryParameters">
		/// The parameters required for the query
		/// </param>
        /// <param name="sInitialSeed">
        /// The initial search criteria to use
        /// </param>
        /// <param name="iDef">
        /// The default layout and properties file to use
        /// </param>
        /// <param name="iAlt">
        /// The alternate layout and properties in the properties file to use						
        /// </param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result </returns>
		
		public static int NexusLookupData(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
		{
		    
		    // The result is the number of rows QuerySQL put in the table, not a row index. It
		    // stays -1 when the query returns no rows, so callers cannot tell an empty result from
		    // a failure.
		    int returnValue = -1;

			// Internal:
            Data.sCaller = "LookupStoredProcedure";
			
			// Passed i.e. required as a minimum:    
			Data.dbConnection = SQLConnection; // Mandatory      
            // The connection string is copied as well as the connection object. OpenConnection
            // runs right after it, so both must be set before the call.
            Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory 
            // The connection is opened here, before the procedure name, parameters, seed and
            // layout numbers are assigned. OpenConnection therefore sees only the connection
            // fields of this call. Every other field still holds values from the previous lookup
            // at this point.
            Data.OpenConnection();
            // The procedure name is used because sCaller was set to "LookupStoredProcedure" just
            // above.
            Data.sStoredProcedureName = SQLStoredProcedureName; 
			Data.prmSQLQueryParameters = prmSQLQueryParameters; 
            Data.sInitialSeed = sInitialSeed;
            // iDef and iAlt select the layout and properties set that QuerySQL applies. The layout
            // actually used is reported back through Data.iAltExecuted.
            Data.iDef = iDef;
            Data.iAlt = iAlt;

            // Write a debug file  - if debugging
             Data.SETDebugFlag();

            // Go do it ..
            Data.QuerySQL(ref returnDataTable);

            // Error checking details (placed here so needn't add details to datatable)

            if (returnDataTable.Rows.Count > 0)
            {
               
                // The row count is returned only when there is at least one row. Zero rows gives
                // -1.
                returnValue = returnDataTable.Rows.Count;

            }

            // The table that came in by ref has been filled in place by QuerySQL. The caller reads
            // the rows from that table and uses this return value only as a count or an abort
            // flag.
            return returnValue;

		}

        /// <summary>
        /// Returns a datatable (columns) and a datatable (rows) containing the data
        /// requested using the Nexus Lookup and All columns are available for processig or inclusion in a report,
        /// if initialseed unclides : partame1|param2|param3. And there are 3 parameters it populations the first column, leaves a blank colum and populate 2 column with all the parameters 
        /// </summary>
        /// <param name="returnDataTable">
        /// The returned and optionaly amended datatable from the result of the query used to populate the list
        /// </param>
        /// <param name="SQLConnection">
        /// This is an opened SQLConnection typically set using a parameter a teh time of method execution
        /// </param>
        /// <param name="SQLStoredProcedureName">
        /// The name of the stored procedure to be executed on the server - the procedure must be formatted correctly to mean the lookup paramters
        /// </param>
        /// <param name="prmSQLQueryParameters">
        /// The parameters required for the query
        /// </param>
        /// <param name="sInitialSeed">
        /// The initial search criteria to use
        /// </param>
        /// <param name="iDef">
        /// The default layout and properties file to use
        /// </param>
        /// <param name="iAlt">
        /// The alternate layout and properties in the properties file to use
        /// </param>
        /// <param name="bOrderAscending"></param>
        /// <param name="sFormTitle"></param>
        /// <param name="FormLegendTitles"></param>
        /// <param name="FormLegendColours"></param>
        /// <param name="iAltExecuted"></param>
        /// <param name="iColumnWidths"></param>
        /// <param name="sColumnHeadings"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result </returns>

        public static int NexusLookupData(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt, ref bool bOrderAscending, ref string sFormTitle, ref string[] FormLegendTitles, ref string[] FormLegendColours, ref int iAltExecuted, ref int[] iColumnWidths, ref string[] sColumnHeadings)
        {

            // This overload returns a row count, or -1 when there are no rows, in the same way as
            // the shorter overload. It also hands back, through its ref arguments, the layout
            // settings that QuerySQL left on Data.
            int returnValue = -1;

            // Internal:
            Data.sCaller = "LookupStoredProcedure";

            // Passed i.e. required as a minimum:    
            Data.dbConnection = SQLConnection; // Mandatory      
            // The connection string is copied from the caller's connection before OpenConnection
            // runs, because that call reads these two fields.
            Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory 
            Data.OpenConnection();
            Data.sStoredProcedureName = SQLStoredProcedureName;
            Data.prmSQLQueryParameters = prmSQLQueryParameters;
            Data.sInitialSeed = sInitialSeed;
            Data.iDef = iDef;
            Data.iAlt = iAlt;

            // Write a debug file  - if debugging
            Data.SETDebugFlag();

            // Go do it ..
            Data.QuerySQL(ref returnDataTable);

            // new out args
            bOrderAscending = Data.bOrderAscending;
            // These values are read after QuerySQL returns, so they reflect the layout that
            // QuerySQL chose for iDef and iAlt, not values the caller passed in.
            sFormTitle = Data.sFormTitle;
            // The legend titles and colours are parallel arrays. Index n of one pairs with index n
            // of the other.
            FormLegendTitles = Data.FormLegendTitles;
            FormLegendColours = Data.FormLegendColours;
            // iAltExecuted reports which alternate layout was actually applied. It can differ from
            // the iAlt that was requested.
            iAltExecuted = Data.iAltExecuted;
            // The widths and headings are parallel arrays taken straight from Data. The caller
            // receives references to the same arrays, not copies.
            iColumnWidths = Data.iColumnWidths;
            sColumnHeadings = Data.sColumnHeadings;

            // Error checking details (placed here so needn't add details to datatable)

            if (returnDataTable.Rows.Count > 0)
            {

                // This is a row count, not the index of a selected row. No dialog is shown in this
                // overload, so no row is selected.
                returnValue = returnDataTable.Rows.Count;

            }

            // Returns -1 when the query gave zero rows, otherwise the number of rows.
            return returnValue;

        }

        /// <summary>
        /// Returns a datatable (columns) and a datatable (rows) containing the data
        /// requested using the Nexus Lookup and All columns are available for processig or inclusion in a report,
        /// if initialseed unclides : partame1|param2|param3. And there are 3 parameters it populations the first column, leaves a blank colum and populate 2 column with all the parameters 
        /// </summary>
        /// <param name="returnDataSet">
        /// The returned and optionaly amended dataset containing
        /// lookup tables, form properties and form columns
        /// </param>
        /// <param name="SQLConnection">
        /// This is an opened SQLConnection typically set using a parameter a teh time of method execution
        /// </param>
        /// <param name="SQLStoredProcedureName">
        /// The name of the stored procedure to be executed on the server - the procedure must be formatted correctly to mean the lookup paramters
        /// </param>
        /// <param name="prmSQLQueryParameters">
        /// The parameters required for the query
        /// </param>
        /// <param name="sInitialSeed">
        /// The initial search criteria to use
        /// </param>
        /// <param name="iDef">
        /// The default layout and properties file to use
        /// </param>
        /// <param name="iAlt">
        /// The alternate layout and properties in the properties file to use						
        /// </param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result </returns>

        public static int NexusLookupData(ref System.Data.DataSet returnDataSet, System.Data.SqlClient.SqlConnection SQLConnection, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {
            // The table name "LookupData" lets callers find the result table by name as well as by
            // its position, which is index 0.
            System.Data.DataTable returnDataTable = new System.Data.DataTable("LookupData");
            int returnValue = -1;

            // Internal:
            Data.sCaller = "LookupStoredProcedure";

            // Passed i.e. required as a minimum:    
            Data.dbConnection = SQLConnection; // Mandatory      
            // The connection string is captured before OpenConnection, which needs it.
            Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory - could be set below
            Data.OpenConnection();
            Data.sStoredProcedureName = SQLStoredProcedureName;
            Data.prmSQLQueryParameters = prmSQLQueryParameters;
            Data.sInitialSeed = sInitialSeed;
            Data.iDef = iDef;
            Data.iAlt = iAlt;

            // Write a debug file  - if debugging
            Data.SETDebugFlag();

            // Go do it ..
            Data.QuerySQL(ref returnDataTable);

            // build  out  dataset
            returnDataSet.Tables.Clear();
            returnDataSet.Tables.Add(returnDataTable);

            // FormProperties always holds exactly one row of settings for the whole lookup.
            DataTable formPropertiesTable = new DataTable("FormProperties");
            DataColumn formPropColumn;

            // The DataColumn(string) constructor gives a column of type string. The bool and int
            // values assigned below are stored as their text, for example "True" or "3". Readers
            // must parse them back.
            formPropColumn = new DataColumn("FormTitle");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("OrderAscend");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("iAltExecuted");
            formPropertiesTable.Columns.Add(formPropColumn);
            // Only FormTitle, OrderAscend, iAltExecuted and sFormLegend are assigned below. The
            // sFormTitle column is left as DBNull in the row.
            formPropColumn = new DataColumn("sFormTitle");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("sFormLegend");
            formPropertiesTable.Columns.Add(formPropColumn);

            // The same drFormProperties variable is reused below for the legend rows and column
            // rows. Each NewRow call replaces it, so the properties row must be added to its table
            // first.
            System.Data.DataRow drFormProperties = formPropertiesTable.NewRow();
            drFormProperties["FormTitle"] = Data.sFormTitle;
            // The bool becomes the string "True" or "False" because the column is a string column.
            drFormProperties["OrderAscend"] = Data.bOrderAscending;
            drFormProperties["iAltExecuted"] = Data.iAltExecuted;
            drFormProperties["sFormLegend"] = Data.sFormLegend;

            // The single properties row is added before the variable is reused for the other
            // tables.
            formPropertiesTable.Rows.Add(drFormProperties);

            // FormLegends has one row per legend title, each paired with the colour at the same
            // index.
            DataTable formLegendsTable = new DataTable("FormLegends");
            DataColumn formLegendsColumn;

            formLegendsColumn = new DataColumn("FormLegendTitles");
            formLegendsTable.Columns.Add(formLegendsColumn);
            formLegendsColumn = new DataColumn("FormLegendColours");
            formLegendsTable.Columns.Add(formLegendsColumn);

            // The loop runs over the titles array and indexes the colours array with the same n.
            // FormLegendColours must therefore be at least as long as FormLegendTitles. For
            // example, 3 titles and 3 colours produce 3 rows. A title with no matching colour
            // throws IndexOutOfRangeException, and this method has no catch. A null titles array
            // throws NullReferenceException.
            for (int n = 0; n <= Data.FormLegendTitles.Length - 1; n++)
            {

                drFormProperties = formLegendsTable.NewRow();
                drFormProperties["FormLegendTitles"] = Data.FormLegendTitles[n];
                drFormProperties["FormLegendColours"] = Data.FormLegendColours[n];
                formLegendsTable.Rows.Add(drFormProperties);

            }

            // FormColoumns has one row per column heading, paired with the width at the same
            // index. The table name is spelled "FormColoumns", so readers looking it up by name
            // must use that exact spelling.
            DataTable formColoumnsTable = new DataTable("FormColoumns");
            DataColumn formColumnsColumn;

            formColumnsColumn = new DataColumn("ColumnsWidths");
            formColoumnsTable.Columns.Add(formColumnsColumn);
            formColumnsColumn = new DataColumn("sColumnHeadings");
            formColoumnsTable.Columns.Add(formColumnsColumn);

            // The loop runs over the headings and indexes the widths with the same n.
            // iColumnWidths must be at least as long as sColumnHeadings. For example, headings
            // {"Code","Name"} with widths {80,0} give two rows, and the width 0 is stored as the
            // string "0".
            for (int n = 0; n <= Data.sColumnHeadings.Length - 1; n++)
            {

                drFormProperties = formColoumnsTable.NewRow();
                // An int width goes into a string column and comes back as text.
                drFormProperties["ColumnsWidths"] = Data.iColumnWidths[n];
                drFormProperties["sColumnHeadings"] = Data.sColumnHeadings[n];
                formColoumnsTable.Rows.Add(drFormProperties);

            }

            // These three tables are added after LookupData, which keeps them at indexes 1, 2 and
            // 3.
            returnDataSet.Tables.Add(formPropertiesTable);
            returnDataSet.Tables.Add(formLegendsTable);
            returnDataSet.Tables.Add(formColoumnsTable);

            // Error checking details (placed here so needn't add details to datatable)

            if (returnDataTable.Rows.Count > 0)
            {

                // This is the row count of LookupData only. The settings tables do not count.
                returnValue = returnDataTable.Rows.Count;

            }

            // Returns -1 for an empty result even though the DataSet has still been rebuilt with
            // all four tables.
            return returnValue;

        }

        /// <summary>
        /// Replays a locally cached Nexus Lookup of values meeting the search criteria supplied, as a datatable of rows and columns.
        /// </summary>
        /// <param name="returnDataSet">
        /// A referenced datafile containing data used to create a display
        /// </param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria
        /// </param>
        /// <returns>
        /// -1 = abort
        /// >-1 = Rows in supplied datatable					
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataSet returnDataSet, string sInitialSeed)
        {

            // Only Tables[0] is read. For a set built by NexusLookupData(ref DataSet) that is
            // LookupData, and the settings tables at 1 to 3 are not read here. An empty DataSet
            // throws IndexOutOfRangeException on this line, before the try block, so the exception
            // reaches the caller.
            DataTable returnDataTable = returnDataSet.Tables[0];

            // Every path through the dialog below assigns returnValue or returns -1. The row count
            // set before ShowDialog never reaches the caller.
            int returnValue = -1;

            // This catch shows no message box, unlike the other ViewNexusLookup overloads. Any
            // exception here becomes a silent -1.
            try
            {

                // A new form is created for each call. It reads its setup from Data while loading,
                // so Data must be filled in before ShowDialog.
                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sInitialSeed = sInitialSeed;
                Data.sCaller = "SuppliedData";
                Data.bFirstRender = true;
                newFrmNexusLookup.dt = returnDataTable;

                if (returnDataTable.Rows.Count > 0)
                {

                    returnValue = returnDataTable.Rows.Count;

                }

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // A selection is accepted only when the list still shows at least one item
                    // after any filtering the user did.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {


                        // Data.iReturnRecnum is set by the form. A value of -1 means OK was
                        // pressed with no row chosen.
                        if (Data.iReturnRecnum > -1)
                        {

                            // Clone copies only the column schema of the displayed table, not its
                            // rows. The new table is independent of dtDisplayTable, so disposing
                            // the form's tables below does not affect it. The caller's DataSet is
                            // rebuilt around it below.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            // Values are copied by position. Data.drReturnDataRow must have at
                            // least as many columns as the displayed table, in the same order.
                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);
                            returnDataSet = new DataSet();
                            returnDataSet.Tables.Add(returnDataTable);

                            // The return value is the record number the form reported. The
                            // matching row is in the one-row table handed back through the ref
                            // parameter.
                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected and form exited with an OK
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // No rows in table and form closed with OK (shouldn't happen)
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    // Both tables are disposed with no null check on this path. It relies on the
                    // form having created dt and dtDisplayTable whenever the dialog closes with
                    // OK.
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    // The form is disposed explicitly because ShowDialog does not dispose a modal
                    // form when it closes.
                    newFrmNexusLookup.Dispose();

                    // The dialog was accepted. This returns the selected record number, or -1 when
                    // nothing usable was chosen.
                    return returnValue;

                }
                else
                {

                    // Return No data and scrap memory

                    if (newFrmNexusLookup.dt != null)
                    {

                        // The tables are checked for null on this path because a cancelled or
                        // failed load may not have created them.
                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    // The form is disposed whatever the outcome, to release its window handle and
                    // controls.
                    newFrmNexusLookup.Dispose();

                    // Cancel, or any result other than OK, returns -1 and leaves the caller's
                    // table variable unchanged.
                    return -1;

                }

            }
            catch
            {

                // Any exception, including one from the form's load or query, is turned into -1
                // with no message shown.
                return -1;
            }

        }

        /// <summary>
        /// Replays a locally cached Nexus Lookup of values meeting the search criteria supplied, as a datatable of rows and columns.
        /// </summary>
        /// <param name="returnDataTable">
        /// A referenced datafile containing data used to create a display
        /// </param>
        /// <param name="sInitialSeed">                   
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle">
        /// Appended to the Text Box legend			
        /// </param>
        /// <param name="FormLegend">
        /// Must be supplied							
        /// </param>
        /// <param name="sFormLegendTitles">
        /// Legend titles e.g. Ascending =  Arrows on							
        /// </param>
        /// <param name="sFormLegendColours">
        /// Colours to be used							
        /// </param>
        /// <param name="sColumnHeadings">
        /// If not supplied defaults to column headings							
        /// </param>
        /// <param name="iColumnWidths">
        /// Table column widths, a zero value means hide							
        /// </param>
        /// <returns>
        /// -1 = abort
        /// >-1 = Rows in supplied datatable					
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string sInitialSeed, string sFormTitle, string FormLegend, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {
            // This overload shows caller-supplied rows with no database access. sCaller
            // "SuppliedData" tells the form to use dt as given instead of querying.
            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sInitialSeed = sInitialSeed;
                // iDef and iAlt are reset to 0 so that a layout selection from an earlier lookup
                // does not carry over into this one.
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                // The legend titles and colours are parallel arrays. The form pairs them by index.
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                // A width of 0 hides that column. A null headings array falls back to the table's
                // own column names.
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;
                Data.sCaller = "SuppliedData";
                // bFirstRender is set only in this overload. It marks the next render of the form
                // as the first one for this data.
                Data.bFirstRender = true;
                Data.sFormLegend = FormLegend;
                // The form takes the caller's table itself, not a copy. It is disposed below on
                // both the OK and cancel paths, so the caller must not use the table it passed in
                // after this call.
                newFrmNexusLookup.dt = returnDataTable; // yes that simple
                // CanCloseConnection is true even though no connection is supplied here. The form
                // is allowed to close whatever connection it uses.
                newFrmNexusLookup.CanCloseConnection = true;


                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // The threshold here is > -1, as in the other overloads. An iReturnRecnum
                    // of -1 is treated as no selection and returns -1.
                    if (Data.iReturnRecnum > -1)
                    {

                        // GetItemCount never returns a negative number, so this test always passes
                        // once a record number has been accepted above.
                        if (newFrmNexusLookup.dgvRecords.GetItemCount() > -1) // go selected
                        {

                            // Clone gives the displayed columns with no rows, and the selected
                            // values are copied in by position. The caller's ref variable now
                            // points at this new one-row table, not at the table that was passed
                            // in.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);
                             
                            // The return value is the record number reported by the form. The row
                            // values are in returnDataTable.
                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // No rows in table and closed with OK (shouldn't happen)
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    // dt is the caller's original table, assigned at the start of this overload.
                    // It is disposed here along with the display table.
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        // On the cancel path the caller's own table is disposed as well, if the
                        // form still holds it.
                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    // Cancel returns -1, and returnDataTable still refers to the caller's original
                    // table, which has now been disposed.
                    return -1;

                }

            }
            catch (Exception errVal)
            {

                // The true argument asks for file and line information. Frame 0 is the method that
                // threw. The line number is 0 when no symbol file is available.
                var stackTrace = new StackTrace(errVal, true);

                // The exception is reported to the user in a modal message box and then swallowed.
                // The caller sees only the -1.
                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }
        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable">
        /// </param>
        /// <param name="SQLConnectionString"></param>
        /// <param name="SQLQuery"></param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle"></param>
        /// <param name="sFormLegendTitles"></param>
        /// <param name="sFormLegendColours"></param>
        /// <param name="sColumnHeadings"></param>
        /// <param name="iColumnWidths"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLConnectionString, string SQLQuery, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                // An empty parameter array hides the parameters button. It is also passed when the
                // SQL text takes no parameters.
                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "Query";
                // Only a connection string is given, so the form has to open its own connection
                // from it.
                Data.sSqlConnectionString = SQLConnectionString; // Mandatory      
                // With sCaller "Query", the form runs this SQL text instead of a stored procedure.
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                Data.prmSQLQueryParameters = Sqlparametersinternal; // Empty means hide the parameters button
                Data.sInitialSeed = sInitialSeed;
                // The layout numbers are reset to 0. In this group the form's appearance comes
                // from the titles, legends, headings and widths passed in.
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // If the user filtered the list down to nothing before pressing OK, the result
                    // is -1 even when a record number was stored earlier.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        // Did they or did they not select a row
                        if (Data.iReturnRecnum > -1)
                        {

                            // Clone copies only the schema. The chosen values are copied in by
                            // column position on the next lines.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    // The display table can be disposed safely here because the returned table was
                    // built from a clone and a new row.
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the form's record number, or -1 when the list was empty or
                    // nothing was selected.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    // Cancel or close without OK returns -1 and leaves returnDataTable as the
                    // caller passed it.
                    return -1;

                }

            }
            catch (Exception errVal)
            {

                // Frame 0 is where the exception was thrown. The reported line is 0 without a
                // symbol file.
                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable">
        /// The returned datatable
        /// </param>
        /// <param name="SQLConnection">
        /// The valid SQL connection
        /// </param>
        /// <param name="SQLQuery">
        /// The SQL Query
        /// </param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle">
        /// The form title
        /// </param>
        /// <param name="sFormLegendTitles">
        /// The legend
        /// </param>
        /// <param name="sFormLegendColours">
        /// The colours to be used
        /// </param>
        /// <param name="sColumnHeadings">
        /// If not supplied defaults to column headings
        /// </param>
        /// <param name="iColumnWidths">
        /// Column widths - if zero hides the column
        /// </param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLQuery, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                // An empty parameter array hides the parameters button and passes no parameters to
                // the query.
                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "Query";
                // The caller's connection object is used as given. OpenConnection is not called
                // here, so the form handles the connection state.
                Data.dbConnection = SQLConnection; // Mandatory      
                // The string is copied from the caller's connection so that the form has it if it
                // needs to reconnect.
                Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory - could be set below
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                Data.prmSQLQueryParameters = Sqlparametersinternal; // Empty means hide the parameters button
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We not need to close the connection because we didn't open it, but may still be doing so!
                newFrmNexusLookup.CanCloseConnection = false;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // A selection counts only when the list holds at least one item when OK is
                    // pressed.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The ref parameter is replaced with a one-row table whose columns
                            // follow the displayed table.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    // The returned table is independent of the disposed display table because it
                    // was built with Clone and a new row.
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLServerAndDataBase"></param>
        /// <param name="SqlUser"></param>
        /// <param name="SqlPassword"></param>
        /// <param name="SQLQuery"></param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle"></param>
        /// <param name="sFormLegendTitles"></param>
        /// <param name="sFormLegendColours"></param>
        /// <param name="sColumnHeadings"></param>
        /// <param name="iColumnWidths"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLServerAndDataBase, string SqlUser, string SqlPassword, string SQLQuery, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                // An empty parameter array hides the parameters button.
                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sSqlConnect = SQLServerAndDataBase; // Mandatory   
                Data.sSqlUserID = SqlUser;
                Data.sSqlPassword = SqlPassword;
                Data.sCaller = "Query";
                // The connection string is cleared so that a string left by an earlier lookup is
                // not used instead of the credentials given above.
                Data.sSqlConnectionString = ""; // Mandatory - could be set below           
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                Data.prmSQLQueryParameters = Sqlparametersinternal; // Empty means hide the parameters button
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with an empty list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // Clone carries only the schema. The selected values follow by
                            // position.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnectionString"></param>
        /// <param name="SQLQuery"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle"></param>
        /// <param name="sFormLegendTitles"></param>
        /// <param name="sFormLegendColours"></param>
        /// <param name="sColumnHeadings"></param>
        /// <param name="iColumnWidths"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>

        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLConnectionString, string SQLQuery, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "Query";
                // Only a connection string is given, so the form opens and later closes its own
                // connection.
                Data.sSqlConnectionString = SQLConnectionString; // Mandatory      
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                // The caller's SqlParameter array goes to the query. An empty array also hides the
                // parameters button.
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnection"></param>
        /// <param name="SQLQuery"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle"></param>
        /// <param name="sFormLegendTitles"></param>
        /// <param name="sFormLegendColours"></param>
        /// <param name="sColumnHeadings"></param>
        /// <param name="iColumnWidths"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLQuery, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "Query";
                // The caller's connection is used. The string is also copied for the form's use.
                Data.dbConnection = SQLConnection; // Mandatory      
                Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory - could be set below
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                // The caller's parameters go to the query as given.
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We need not close the connection because we didn't open it
                newFrmNexusLookup.CanCloseConnection = false;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLServerAndDataBase"></param>
        /// <param name="SqlUser"></param>
        /// <param name="SqlPassword"></param>
        /// <param name="SQLQuery"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed">
        /// The value to be used as the initial search criteria.     
        /// </param>
        /// <param name="sFormTitle"></param>
        /// <param name="sFormLegendTitles"></param>
        /// <param name="sFormLegendColours"></param>
        /// <param name="sColumnHeadings"></param>
        /// <param name="iColumnWidths"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLServerAndDataBase, string SqlUser, string SqlPassword, string SQLQuery, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, string sFormTitle, string[] sFormLegendTitles, string[] sFormLegendColours, string[] sColumnHeadings, int[] iColumnWidths)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "Query";
                // The form builds the connection from the server-and-database value and these
                // credentials. The empty connection string below keeps an older string from taking
                // their place.
                Data.sSqlConnect = SQLServerAndDataBase; // Mandatory   
                Data.sSqlUserID = SqlUser;
                Data.sSqlPassword = SqlPassword;
                Data.sSQlQueryString = SQLQuery; // Mandatory     
                // A string left by an earlier lookup would otherwise still be on Data.
                Data.sSqlConnectionString = "";
                // The caller's parameters go to the query.
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = 0;
                Data.iAlt = 0;
                Data.sFormTitle = sFormTitle;
                Data.FormLegendTitles = sFormLegendTitles;
                Data.FormLegendColours = sFormLegendColours;
                Data.iColumnWidths = iColumnWidths;
                Data.sColumnHeadings = sColumnHeadings;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;


                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {
                                drReturnRow[i] = Data.drReturnDataRow[i];
                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnectionString"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="sSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLConnectionString, string SQLStoredProcedureName, string sSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                // The stored-procedure overloads that take a string of parameters set an empty
                // SqlParameter array. The parameters travel as text in sSQLQueryParameters.
                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };
                // This is set before sCaller and the other fields, so that an array left from an
                // earlier call is replaced.
                Data.prmSQLQueryParameters = Sqlparametersinternal;

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // Only a connection string is given, so the form opens its own connection and may
                // close it.
                Data.sSqlConnectionString = SQLConnectionString; // Mandatory             
                Data.sStoredProcedureName = SQLStoredProcedureName;
                // The parameters are passed as a single string. How that string is split is
                // decided when it is read, not here.
                Data.sSQLQueryParameters = sSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                // iDef and iAlt choose the layout set for the procedure result. They are not reset
                // to 0 in this group.
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnection"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="sSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLStoredProcedureName, string sSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };
                // The parameters travel as text, so the SqlParameter array is emptied.
                Data.prmSQLQueryParameters = Sqlparametersinternal;

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // The caller's connection is used and left open when the form closes.
                Data.dbConnection = SQLConnection; // Mandatory      
                Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory - could be set below
                Data.sStoredProcedureName = SQLStoredProcedureName;
                Data.sSQLQueryParameters = sSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We not need to close the connection because we did not open it, but we still might
                newFrmNexusLookup.CanCloseConnection = false;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLServerAndDataBase"></param>
        /// <param name="SqlUser"></param>
        /// <param name="SqlPassword"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="sSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLServerAndDataBase, string SqlUser, string SqlPassword, string SQLStoredProcedureName, string sSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };
                // The parameters travel as text, so the SqlParameter array is emptied.
                Data.prmSQLQueryParameters = Sqlparametersinternal;

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // The form builds the connection from these three values because the connection
                // string is cleared below.
                Data.sSqlConnect = SQLServerAndDataBase; // Mandatory   
                Data.sSqlUserID = SqlUser;
                Data.sSqlPassword = SqlPassword;
                Data.sStoredProcedureName = SQLStoredProcedureName;
                // This stops a connection string left by an earlier call from being used instead
                // of the credentials.
                Data.sSqlConnectionString = "";
                Data.sStoredProcedureName = SQLStoredProcedureName;
                Data.sSQLQueryParameters = sSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnectionString"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLConnectionString, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // Only a connection string is given, and the form may close the connection it
                // opens.
                Data.sSqlConnectionString = SQLConnectionString; // Mandatory             
                Data.sStoredProcedureName = SQLStoredProcedureName;
                // The caller's SqlParameter array goes to the stored procedure.
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLConnection"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, System.Data.SqlClient.SqlConnection SQLConnection, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // The caller's connection is used, and CanCloseConnection below keeps the form
                // from closing it.
                Data.dbConnection = SQLConnection; // Mandatory      
                Data.sSqlConnectionString = SQLConnection.ConnectionString; // Mandatory - could be set below
                Data.sStoredProcedureName = SQLStoredProcedureName;
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We not need to close the connection because we did not open it, but we just might
                newFrmNexusLookup.CanCloseConnection = false;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="returnDataTable"></param>
        /// <param name="SQLServerAndDataBase"></param>
        /// <param name="SqlUser"></param>
        /// <param name="SqlPassword"></param>
        /// <param name="SQLStoredProcedureName"></param>
        /// <param name="prmSQLQueryParameters"></param>
        /// <param name="sInitialSeed"></param>
        /// <param name="iDef"></param>
        /// <param name="iAlt"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>
        public static int ViewNexusLookup(ref System.Data.DataTable returnDataTable, string SQLServerAndDataBase, string SqlUser, string SqlPassword, string SQLStoredProcedureName, System.Data.SqlClient.SqlParameter[] prmSQLQueryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            try
            {

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:    
                Data.sCaller = "LookupStoredProcedure";
                // The connection comes from these three values because the connection string is
                // cleared below.
                Data.sSqlConnect = SQLServerAndDataBase; // Mandatory   
                Data.sSqlUserID = SqlUser;
                Data.sSqlPassword = SqlPassword;
                Data.sStoredProcedureName = SQLStoredProcedureName;
                // This stops a connection string left by an earlier call from being used.
                Data.sSqlConnectionString = "";
                Data.sStoredProcedureName = SQLStoredProcedureName;
                // The caller's SqlParameter array goes to the stored procedure.
                Data.prmSQLQueryParameters = prmSQLQueryParameters;
                Data.sInitialSeed = sInitialSeed;
                Data.iDef = iDef;
                Data.iAlt = iAlt;

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // The caller receives a new single-row table with the displayed
                            // columns.
                            returnDataTable = newFrmNexusLookup.dtDisplayTable.Clone();

                            DataRow drReturnRow = returnDataTable.NewRow();

                            for (int i = 0; i < returnDataTable.Columns.Count; i++)
                            {

                                drReturnRow[i] = Data.drReturnDataRow[i];

                            }

                            returnDataTable.Rows.Add(drReturnRow);

                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }


                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.dt.Dispose();
                    newFrmNexusLookup.dtDisplayTable.Dispose();
                    newFrmNexusLookup.Dispose();

                    // This returns the selected record number, or -1.
                    return returnValue;

                }
                else
                {

                    if (newFrmNexusLookup.dt != null)
                    {

                        newFrmNexusLookup.dt.Dispose();

                    }

                    if (newFrmNexusLookup.dtDisplayTable != null)
                    {

                        newFrmNexusLookup.dtDisplayTable.Dispose();

                    }

                    newFrmNexusLookup.Dispose();

                    return -1;

                }

            }
            catch (Exception errVal)
            {

                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns the desired row containing the data requested using the Nexus Lookup and All columns are available for processing or inclusion in a report.
        /// </summary>
        /// <param name="SQLConnStringPtr"></param>
        /// <param name="SQLUserPtr"></param>
        /// <param name="SQLPasswordPtr"></param>
        /// <param name="SQLQueryPtr"></param>
        /// <param name="SQLQueryParametersPtr"></param>
        /// <param name="sInitialSeedPtr"></param>
        /// <param name="iDefPtr"></param>
        /// <param name="iAltPtr"></param>
        /// <returns>
        /// -1  = abort
        /// >-1 = Desired Row result    
        /// </returns>

        public static int pfxShowNexusLookup(IntPtr SQLConnStringPtr, IntPtr SQLUserPtr, IntPtr SQLPasswordPtr, IntPtr SQLQueryPtr, IntPtr SQLQueryParametersPtr, IntPtr sInitialSeedPtr, IntPtr iDefPtr, IntPtr iAltPtr)
        {

            // This entry point is for native callers. Every argument is a pointer: ANSI strings
            // read with PtrToStringAnsi and 32-bit ints read with ReadInt32. Only the record
            // number comes back, with no row data.
            try
            {

                SqlParameter[] Sqlparametersinternal;
                Sqlparametersinternal = new SqlParameter[] { };
                // The parameters arrive as text, so the SqlParameter array is emptied.
                Data.prmSQLQueryParameters = Sqlparametersinternal;

                int returnValue = -1;

                frmNexusLookup newFrmNexusLookup = new frmNexusLookup();

                // Passed:
                Data.sCaller = "LookupStoredProcedure";

                // The value from SQLQueryPtr is treated as a stored procedure name because sCaller
                // is "LookupStoredProcedure". TrimEnd removes trailing blanks that fixed-width
                // native strings carry. A zero pointer makes PtrToStringAnsi return null, and
                // TrimEnd then throws. The catch below turns that into a message box and -1.
                Data.sStoredProcedureName = Marshal.PtrToStringAnsi(SQLQueryPtr).TrimEnd();
                Data.sSQLQueryParameters = Marshal.PtrToStringAnsi(SQLQueryParametersPtr).TrimEnd();
                // The server-and-database value is passed without a connection string.
                // sSqlConnectionString is not cleared here, so a string left by an earlier call on
                // Data is still present.
                Data.sSqlConnect = Marshal.PtrToStringAnsi(SQLConnStringPtr).TrimEnd();
                Data.sSqlUserID = Marshal.PtrToStringAnsi(SQLUserPtr).TrimEnd();
                Data.sSqlPassword = Marshal.PtrToStringAnsi(SQLPasswordPtr).TrimEnd();

                Data.sInitialSeed = Marshal.PtrToStringAnsi(sInitialSeedPtr).TrimEnd();

                // Each int is read as 4 bytes from the address given. The pointer must reference
                // an int, not hold the value itself.
                Data.iDef = Marshal.ReadInt32(iDefPtr);

                Data.iAlt = Marshal.ReadInt32(iAltPtr);

                // We need to close the connection because we opened it!
                newFrmNexusLookup.CanCloseConnection = true;

                // Start the form
                if (newFrmNexusLookup.ShowDialog() == DialogResult.OK)
                {

                    // OK with no items left in the list returns -1.
                    if (newFrmNexusLookup.dgvRecords.GetItemCount() > 0) // go selected
                    {

                        if (Data.iReturnRecnum > -1)
                        {

                            // Native callers get only the record number. No row is copied out in
                            // this entry point.
                            returnValue = Data.iReturnRecnum;

                        }
                        else
                        {

                            // No record selected
                            returnValue = -1;

                        }

                        // Get rid
                        newFrmNexusLookup.dt.Dispose();
                        // Both tables are disposed only on the path where the list had items. The
                        // empty-list path below disposes just the form.
                        newFrmNexusLookup.dtDisplayTable.Dispose();
                        newFrmNexusLookup.Dispose();

                        // This returns the selected record number, or -1 when nothing was chosen.
                        return returnValue;

                    }
                    else
                    {

                        // Zero rows selected - was the selection cleared by user?
                        returnValue = -1;

                    }

                    // Get rid
                    newFrmNexusLookup.Dispose();

                    // OK with an empty list returns -1.
                    return returnValue;

                }
                else
                {

                    newFrmNexusLookup.Dispose();

                    // Cancel returns -1.
                    return -1;

                }

            }
            catch (Exception errVal)
            {

                // Frame 0 gives the throwing method. The line number is 0 without a symbol file.
                var stackTrace = new StackTrace(errVal, true);

                MessageBox.Show(errVal.Message.ToString().Trim() + Environment.NewLine + "Method =" + stackTrace.GetFrame(0).GetMethod().Name + Environment.NewLine + "Line No:" + stackTrace.GetFrame(0).GetFileLineNumber(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return -1;

            }

        }

        /// <summary>
        /// Returns a datatable (columns) and a datatable (rows) containing the data
        /// requested using the Nexus Lookup and All columns are available for processig or inclusion in a report.
        /// </summary>
        /// <param name="sqlConnection">
        /// The valid SQLConnection - don't open one
        /// </param>
        /// <param name="sqlQuery">
        /// The select query
        /// </param>
        /// <param name="queryParameters">
        /// Parameter used in the select query
        /// </param>
        /// <param name="sInitialSeed">
        /// The initial search criteria to use
        /// </param>
        /// <param name="iDef">
        /// The default layout and properties file to use
        /// </param>
        /// <param name="iAlt">
        /// The alternate layout and properties in the properties file to use
        /// </param>
        /// <returns>
        /// A datatable
        /// </returns>

        public static System.Data.DataTable NexusLookupDataUsingQuery(System.Data.SqlClient.SqlConnection sqlConnection, string sqlQuery, System.Data.SqlClient.SqlParameter[] queryParameters, string sInitialSeed, int iDef, int iAlt)
        {

            // No dialog is shown here. The table is filled directly by QuerySQL and returned,
            // empty if the query gave no rows.
            System.Data.DataTable returnDataTable = new System.Data.DataTable();

            // Internal:
            Data.sCaller = "Query";

            // Passed i.e. required as a minimum:    
            Data.dbConnection = sqlConnection; // Mandatory      
            // The string is copied before OpenConnection, which reads it.
            Data.sSqlConnectionString = sqlConnection.ConnectionString; // Mandatory 
            // The connection is opened before the query and layout fields are assigned.
            Data.OpenConnection();
            // With sCaller "Query", QuerySQL runs this text rather than a procedure name.
            Data.sSQlQueryString = sqlQuery;
            Data.prmSQLQueryParameters = queryParameters;
            Data.sInitialSeed = sInitialSeed;
            Data.iDef = iDef;
            Data.iAlt = iAlt;

            // Write a debug file  - if debugging
            Data.SETDebugFlag();

            // Go do it ..
            Data.QuerySQL(ref returnDataTable);

            // Unlike NexusLookupData, the table comes back even when it is empty. Callers must
            // check Rows.Count themselves.
            return returnDataTable;

        }

        /// <summary>
        /// Returns a datatable (columns) and a datatable (rows) containing the data
        /// requested using the Nexus Lookup and All columns are available for processig or inclusion in a report.
        /// </summary>
        /// <param name="sqlConnection">
        /// The valid SQLConnection - don't open one
        /// </param>
        /// <param name="sqlQuery">
        /// The select query
        /// </param>
        /// <param name="queryParameters">
        /// Parameter used in the select query
        /// </param>
        /// <param name="sInitialSeed">
        /// The initial search criteria to use
        /// </param>
        /// <param name="formTitle">
        /// Form title
        /// </param>
        /// <param name="iDef">
        /// The default layout and properties file to use
        /// </param>
        /// <param name="iAlt">
        /// The alternate layout and properties in the properties file to use                        
        /// </param>
        /// <param name="columnHeadings">
        /// Column headings
        /// </param>
        /// <param name="columnsWidths">
        /// Column widths
        /// </param>
        /// <param name="formLegendTitles">
        /// Legend titles
        /// </param>
        /// <param name="formLegendColours">
        /// Colours
        /// </param>
        /// <returns>
        /// A dataset containing a datatable, the selections and columns settings.
        /// </returns>
        public static System.Data.DataSet NexusLookupDataSetUsingQuery(System.Data.SqlClient.SqlConnection sqlConnection, string sqlQuery, System.Data.SqlClient.SqlParameter[] queryParameters, string sInitialSeed, string formTitle, int iDef, int iAlt, string[] columnHeadings, int[] columnsWidths, string[] formLegendTitles, string[] formLegendColours)
        {

            // A new DataSet is built on each call, so the Tables.Clear below has nothing to
            // remove.
            DataSet returnDataSet = new DataSet();
            // The name "LookupData" matches the table built by NexusLookupData(ref DataSet), so
            // readers of either set can use the same name.
            System.Data.DataTable returnDataTable = new System.Data.DataTable("LookupData");

            // Internal:
            Data.sCaller = "Query";

            // Passed i.e. required as a minimum:    
            Data.dbConnection = sqlConnection; // Mandatory      
            // The string is copied before OpenConnection, which reads it.
            Data.sSqlConnectionString = sqlConnection.ConnectionString; // Mandatory 
            Data.OpenConnection();
            // The query text is put in both the procedure-name and query fields. sCaller "Query"
            // decides which one QuerySQL uses.
            Data.sStoredProcedureName = sqlQuery;
            Data.sSQlQueryString = sqlQuery;
            Data.prmSQLQueryParameters = queryParameters;
            Data.sInitialSeed = sInitialSeed;
            Data.iDef = iDef;
            Data.iAlt = iAlt;
            // The caller's layout arrays are set before QuerySQL, so they are the starting values.
            // The tables below are built from whatever Data holds after QuerySQL returns.
            Data.FormLegendTitles = formLegendTitles;
            Data.sFormTitle = formTitle;
            Data.sColumnHeadings = columnHeadings;
            Data.FormLegendColours = formLegendColours;
            Data.iColumnWidths = columnsWidths;

            // Write a debug file  - if debugging
            Data.SETDebugFlag();

            // Go do it ..
            Data.QuerySQL(ref returnDataTable);

            // build  out  dataset
            returnDataSet.Tables.Clear();
            // LookupData goes in at index 0, followed by FormProperties, FormLegends and
            // FormColoumns at 1, 2 and 3.
            returnDataSet.Tables.Add(returnDataTable);

            DataTable formPropertiesTable = new DataTable("FormProperties");
            DataColumn formPropColumn;

            // Untyped DataColumn objects are string columns, so the bool and int values below are
            // stored as text.
            formPropColumn = new DataColumn("FormTitle");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("OrderAscend");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("iAltExecuted");
            formPropertiesTable.Columns.Add(formPropColumn);
            // The sFormTitle column is not assigned and stays DBNull. The title is in FormTitle.
            formPropColumn = new DataColumn("sFormTitle");
            formPropertiesTable.Columns.Add(formPropColumn);
            formPropColumn = new DataColumn("sFormLegend");
            formPropertiesTable.Columns.Add(formPropColumn);

            // The same drFormProperties variable is reused for the legend and column rows, so this
            // row is added first.
            DataRow drFormProperties = formPropertiesTable.NewRow();
            drFormProperties["FormTitle"] = Data.sFormTitle;
            drFormProperties["OrderAscend"] = Data.bOrderAscending;
            drFormProperties["iAltExecuted"] = Data.iAltExecuted;
            drFormProperties["sFormLegend"] = Data.sFormLegend;

            formPropertiesTable.Rows.Add(drFormProperties);

            DataTable formLegendsTable = new DataTable("FormLegends");
            DataColumn formLegendsColumn;

            formLegendsColumn = new DataColumn("FormLegendTitles");
            formLegendsTable.Columns.Add(formLegendsColumn);
            formLegendsColumn = new DataColumn("FormLegendColours");
            formLegendsTable.Columns.Add(formLegendsColumn);

            // formLegendColours must be at least as long as formLegendTitles. For example, 2
            // titles with 1 colour throws IndexOutOfRangeException on the second pass, and this
            // method has no catch. A null titles array throws NullReferenceException.
            for (int n = 0; n <= Data.FormLegendTitles.Length - 1; n++)
            {

                drFormProperties = formLegendsTable.NewRow();
                drFormProperties["FormLegendTitles"] = Data.FormLegendTitles[n];
                drFormProperties["FormLegendColours"] = Data.FormLegendColours[n];
                formLegendsTable.Rows.Add(drFormProperties);

            }

            DataTable formColoumnsTable = new DataTable("FormColoumns");
            DataColumn formColumnsColumn;

            formColumnsColumn = new DataColumn("ColumnsWidths");
            formColoumnsTable.Columns.Add(formColumnsColumn);
            formColumnsColumn = new DataColumn("sColumnHeadings");
            formColoumnsTable.Columns.Add(formColumnsColumn);

            // columnsWidths must be at least as long as columnHeadings. For example, headings
            // {"A","B","C"} with widths {50,0,120} give three rows, and "0" marks the hidden
            // column.
            for (int n = 0; n <= Data.sColumnHeadings.Length - 1; n++)
            {

                drFormProperties = formColoumnsTable.NewRow();
                drFormProperties["ColumnsWidths"] = Data.iColumnWidths[n];
                drFormProperties["sColumnHeadings"] = Data.sColumnHeadings[n];
                formColoumnsTable.Rows.Add(drFormProperties);
            }

            // The order of these additions fixes the indexes that readers use: 1 for properties, 2
            // for legends and 3 for columns.
            returnDataSet.Tables.Add(formPropertiesTable);
            returnDataSet.Tables.Add(formLegendsTable);
            returnDataSet.Tables.Add(formColoumnsTable);

            // The set is returned even when LookupData has no rows. Callers must check
            // Tables[0].Rows.Count themselves.
            return returnDataSet;

        }

    }
}
