/*
 * A modal picker dialog that lists rows of a table in a read-only grid so the user can find one
 * record and close with OK or Cancel. The first constructor loads rows itself. When datFilesTrue
 * is false it uses OleDb SQL with TOP-based paging; otherwise it calls
 * NexusTables.GetScanFindRecords with a seed key and a direction. The second constructor binds a
 * ready DataTable. Every load ends in reDrawGrid, which sizes the columns, hides column 0, applies
 * filter and sort through dtView, and on its first pass moves to the seed row. Navigator buttons,
 * the context menu and typing in the grid change shared fields (currentPage, seedIndex,
 * selectFilter, firstTime, soldaseedindex) and then call refreshGrid or reDrawGrid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using ETControls;
using System.Data.OleDb;
using System.Resources;
using System.Globalization;


namespace LanveTor
{
    public class scanfind : System.Windows.Forms.Form
    {
        /// <summary>
        /// SQL text last built for the database path: sqlInitialQuery fills it in the constructor
        /// and sqlGetPagedRecords on each page change.
        /// </summary>
        internal string sqlQuery = string.Empty;        
        /// <summary>
        /// DataView row filter set by the Apply filter menu, for example Name LIKE '*ab*'; empty
        /// means no filter from the menu.
        /// </summary>
        internal string selectFilter = string.Empty;
        /// <summary>
        /// Display name of the column whose header was last right-clicked; the sort and filter menu
        /// items use it.
        /// </summary>
        internal string colHeadName = string.Empty;
        /// <summary>
        /// Type name of that column, such as System.String; only string columns may be filtered.
        /// </summary>
        internal string colHeadType = string.Empty;
        /// <summary>
        /// While true, the next reDrawGrid runs the positioning loop and then clears it; the filter
        /// and starts-with handlers set it again.
        /// </summary>
        internal bool firstTime = true;
        /// <summary>
        /// Table bound to the grid through dtView; it is replaced on every load or page change.
        /// </summary>
        internal DataTable gridSource = new DataTable("scanFind");
        internal DataTable tmpTable = new DataTable("scanFind"); 
        /// <summary>
        /// Wraps gridSource, carries the sort and row filter, and is the grid's DataSource, so
        /// dtView row indexes are the grid's row indexes.
        /// </summary>
        internal DataView dtView = new DataView();
        /// <summary>
        /// Selects the data path: false means OleDb SQL paging, true means GetScanFindRecords with
        /// seed keys.
        /// </summary>
        internal Boolean datFilesTrue = false;
        
        internal string tableName = string.Empty;
        internal string fieldNames = string.Empty;
        /// <summary>
        /// Comma-joined real column names, with aliases and DISTINCT removed, used as the select
        /// list of the inner paged query.
        /// </summary>
        internal string dfieldNames = string.Empty;
        internal string whereConstraint = string.Empty;
        internal string indexOrder = string.Empty;
        /// <summary>
        /// Only the DataTable constructor sets this; reDrawGrid applies it as the DataView
        /// RowFilter, which overrides selectFilter.
        /// </summary>
        internal string dataTableWhereConstraint = string.Empty;
        /// <summary>
        /// Only the DataTable constructor sets this; reDrawGrid applies it as the sort once and
        /// then empties it, so later sorts are not overwritten.
        /// </summary>
        internal string dataTableIndexOrder = string.Empty;
        /// <summary>
        /// indexOrder with each aliased real name replaced by its alias, so the outer ORDER BY of
        /// the paged query uses the names of its own select list.
        /// </summary>
        internal string OuterIndexOrder = string.Empty;
        internal string connectionToDb;
        /// <summary>
        /// Key or condition for the next seeded fetch; it starts empty so the first query has no
        /// seed clause.
        /// </summary>
        internal string seedIndex = string.Empty;
        /// <summary>
        /// The caller's seed text, kept to fill the starts-with box and to pick the first row to
        /// show.
        /// </summary>
        internal string soldaseedindex = string.Empty;
        /// <summary>
        /// WHERE and ORDER BY tail used once in the constructor to look up the id of the seed row.
        /// </summary>
        internal string sqlIndexSeed = string.Empty;
        
        /// <summary>
        /// Rows per fetch; it becomes the TOP count and, on the SQL path, the page size used to
        /// work out page offsets.
        /// </summary>
        internal int pageSize = 10000;
        /// <summary>
        /// Direction passed to GetScanFindRecords: true for First and Next Page, false for Prev
        /// Page and Last.
        /// </summary>
        internal bool indexOperator = true;
        
        /// <summary>
        /// Parallel to displayFieldNames: the same index is the same column, and index 0 is the
        /// hidden key column.
        /// </summary>
        internal string[] realFieldNames;
        internal string[] displayFieldNames;
        
        private System.Windows.Forms.Panel panel1;
        private ETButton btnCancel;
        private ETButton btnOK;
        private ETLabel lblSearch;
        private ETEditBox txtSearch;
        private ContextMenu dataGridContextMenu;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private DataGridTableStyle TableName;
        private ETLabel etLabel1;
        private ETEditBox txtRecCount;
        private ETLabel etLabel2;
        private System.ComponentModel.Container components;

        internal CurrencyManager CM;
        public DataGridTabTrap dataGrid1;
        /// <summary>
        /// Id of the seed row found in the constructor; 0 means none was found, so positioning
        /// falls back to matching the starts-with text.
        /// </summary>
        internal int sqlIDValue = 0;
        /// <summary>
        /// Zero-based page number on the SQL path.
        /// </summary>
        internal int currentPage = 0;
        /// <summary>
        /// Row count of the whole table from count(*); it bounds the paging arithmetic.
        /// </summary>
        internal int recordCount = 0;
        internal OleDbConnection dbConnection = new OleDbConnection();
        /// <summary>
        /// Set when the field list contained DISTINCT; sqlInitialQuery adds DISTINCT back after it
        /// has been stripped for splitting.
        /// </summary>
        internal bool distinctUsed = false;
        /// <summary>
        /// While true, the next printable key typed in the grid replaces the starts-with text
        /// instead of appending to it.
        /// </summary>
        internal bool clearTxtStartsWith = true;
        /// <summary>
        /// Makes sure the TextChange handler is attached only once, after the first redraw.
        /// </summary>
        internal bool txtChangeEvent = false;
        internal DataTable returnTable = null;
        internal NameValueCollection FieldList = new NameValueCollection();
        internal DataSet DsDataDictionary = new DataSet();
        private ETEditBox txtStartsWith;
        private ETComboBox cmbFields;
        private ETDbNavigator etDbNavigator1;

        /// <summary>
        /// Database-backed constructor: it parses the field list, finds the seed row, loads the
        /// first set of rows and draws the grid. It must run InitializeComponent first because the
        /// combo and text boxes are filled below.
        /// </summary>
        public scanfind(String windowTitle, string tconnectionToDb, 
            string ttableName, string tfieldNames, string twhereConstraint, string tindexOrder, string tseedIndex, Boolean tdatFilesTrue)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            connectionToDb = tconnectionToDb;
            tableName = ttableName;
            fieldNames = tfieldNames;
            whereConstraint = twhereConstraint;
            indexOrder = tindexOrder;
            // Starts as a copy of indexOrder; the loop below swaps in aliases.
            OuterIndexOrder = tindexOrder;
            soldaseedindex = tseedIndex;
            // The caller's seed is not used as a fetch condition; it is used only to locate a row
            // after loading.
            seedIndex = "";
            datFilesTrue = tdatFilesTrue;
            int pos = 0;
            // set the title bar
            this.Text = windowTitle;

            // check if there is a DISTINCT in the fieldNames
            if (fieldNames.ToUpper().IndexOf("DISTINCT") > -1)
            {
                distinctUsed = true;
                // Mode 1 removes every DISTINCT regardless of case, so the split below yields
                // plain column names.
                fieldNames = CaseInsensitiveReplace(fieldNames, "DISTINCT", "", 1);
            }

            // Both arrays come from the same split so their indexes line up; each is then trimmed
            // to its own form in the loop.
            realFieldNames = fieldNames.Split(',');
            displayFieldNames = fieldNames.Split(',');

            // Seed lookup applies only to the SQL path.
            if (!datFilesTrue)
                if (tseedIndex != "")
                {
                    if (whereConstraint.Trim() != "")
                    {
                        // Example: whereConstraint "Active=1" and seed "ID=42" give " WHERE
                        // Active=1 AND (ID=42)".
                        sqlIndexSeed = sqlIndexSeed + " WHERE " + whereConstraint;

                        // A seed without =, > or < after its first character is a plain value, so
                        // sqlIndexSeed is emptied and no id lookup runs.
                        if (tseedIndex.IndexOf("=") > 0 || tseedIndex.IndexOf(">") > 0 || tseedIndex.IndexOf("<") > 0)
                            sqlIndexSeed = sqlIndexSeed + " AND (" + tseedIndex.Trim() + ")";
                        else
                            sqlIndexSeed = "";
                    }
                    else
                    {
                        if (tseedIndex.IndexOf("=") > 0 || tseedIndex.IndexOf(">") > 0 || tseedIndex.IndexOf("<") > 0)
                            sqlIndexSeed = sqlIndexSeed + " WHERE (" + tseedIndex.Trim() + ")";
                        else
                            sqlIndexSeed = "";
                    }

                    // ORDER BY is added only when a condition exists, so the tail is never just an
                    // ordering.
                    if (indexOrder.Trim() != "" && sqlIndexSeed.Trim() != "")
                        sqlIndexSeed = sqlIndexSeed + " ORDER BY " + indexOrder;
                }

            // initialize collection
            cmbFields.Items.Clear();

            // iterate through field names, building a display field name array.
            for (int i = 0; i <= realFieldNames.GetUpperBound(0); i++)
            {
                displayFieldNames[i] = displayFieldNames[i].Trim();
                realFieldNames[i] = realFieldNames[i].Trim();

                // Example: "[Cust Name] AS Name" finds " AS " at 11, giving real name "[Cust
                // Name]"; pos + 3 skips " AS" and the trimmed display name is "Name".
                pos = realFieldNames[i].ToUpper().IndexOf(" AS ");

                if (pos > 0)
                {
                    realFieldNames[i] = realFieldNames[i].Substring(0, pos).Trim();
                    displayFieldNames[i] = displayFieldNames[i].Substring(pos + 3).Trim();
                    // Swaps the real name for its alias in the outer ordering used by
                    // sqlGetPagedRecords.
                    if (OuterIndexOrder.IndexOf(realFieldNames[i]) > -1)
                        OuterIndexOrder = OuterIndexOrder.Replace(realFieldNames[i], displayFieldNames[i]);
                }

                // Index 0 is the hidden key column, so the combo lists only the visible columns,
                // without square brackets, matching the grid column names.
                if (i != 0)
                    cmbFields.Items.Add(displayFieldNames[i].Replace("[", "").Replace("]", ""));

                dfieldNames = dfieldNames + realFieldNames[i] + ",";
            }
            // Defaults the starts-with search to the first visible column.
            cmbFields.SelectedIndex = 0;
            txtStartsWith.Text = soldaseedindex.Trim();
            // The first key typed in the grid replaces this seed text rather than extending it.
            clearTxtStartsWith = true;

            // strip trailing comma
            dfieldNames = dfieldNames.Substring(0, dfieldNames.Length - 1);

            if (!datFilesTrue)
            {
                // display number of records using sqlQuery
                dbConnection.ConnectionString = connectionToDb;
                // Counts the whole table without whereConstraint; the count is used as the paging
                // bound.
                OleDbCommand dbCommand = new OleDbCommand("select count(*) from " + tableName, dbConnection);
                dbConnection.Open();
                recordCount = (int)dbCommand.ExecuteScalar();
                dbConnection.Close();

                // obtain key value for positioning
                if (sqlIndexSeed.Trim() != "")
                {
                    dbConnection.ConnectionString = connectionToDb;
                    // ExecuteScalar returns the first column of the first matching row, which is
                    // read as the row id.
                    OleDbCommand dbCommand2 = new OleDbCommand("select * from " + tableName + " " + sqlIndexSeed, dbConnection);

                    dbConnection.Open();
                    try
                    {
                        // Any failure, such as no matching row or a first column that is not an
                        // int, leaves 0 so positioning falls back to text matching.
                        sqlIDValue = (int)dbCommand2.ExecuteScalar();
                    }
                    catch
                    {
                        sqlIDValue = 0;
                    }
                    dbConnection.Close();
                }

                // initialize query to retrieve data function for paging
                sqlQuery = sqlInitialQuery(tableName, fieldNames, whereConstraint, indexOrder, seedIndex, realFieldNames);

                // display grid
                gridSource = executeSqlQuery(dbConnection, sqlQuery);
            }
            else
            {
                // Runs before BuildTable, which reads column types from
                // Utils.DsDataDictionary.Tables[tableName].
                Utils.BuildDataDictionary(connectionToDb, Utils.DsDataDictionary, FieldList, tableName);

                string BuildParseWhereString = whereConstraint;
                // Turns the first AND and OR separators into commas, regardless of case, so each
                // condition can be split off. Example: "Code = 'A' AND Qty > 5" becomes "Code =
                // 'A' , Qty > 5".
                BuildParseWhereString = CaseInsensitiveReplace(BuildParseWhereString, " AND ", " , ", 1);
                BuildParseWhereString = CaseInsensitiveReplace(BuildParseWhereString, " OR ", " , ", 1);

                string[] parsedData = BuildParseWhereString.Split(',');
                for (int pI = 0; pI <= parsedData.GetUpperBound(0); pI++)
                {
                    if (parsedData[pI].Trim().Length != 0)
                    {
                        bool addField = true;
                        // Comparison signs become spaces, so the text up to the first space is the
                        // column name. Example: " Qty > 5" becomes "Qty" after trimming.
                        parsedData[pI] = parsedData[pI].Replace("=", " ");
                        parsedData[pI] = parsedData[pI].Replace(">", " ");
                        parsedData[pI] = parsedData[pI].Replace("<", " ");
                        parsedData[pI] = parsedData[pI].Replace("!", " ");
                        parsedData[pI] = parsedData[pI].TrimStart();
                        parsedData[pI] = parsedData[pI].Substring(0, parsedData[pI].IndexOf(" ")).Trim();

                        // A condition column already in the field list has its real name replaced
                        // by its display name in whereConstraint.
                        for (int i = 0; i <= realFieldNames.GetUpperBound(0); i++)
                        {
                            if (realFieldNames[i] == parsedData[pI])
                            {
                                addField = false;
                                whereConstraint = whereConstraint.Replace(realFieldNames[i], displayFieldNames[i]);
                            }
                        }
                        // A condition column not in the field list is appended to both arrays
                        // under the display name "tmp" plus its name, so the fetch returns it and
                        // the filter can refer to it.
                        if (addField)
                        {
                            // ReDim to GetUpperBound + 2, which is Length + 1, adds one empty slot
                            // at the end.
                            ReDim(ref realFieldNames, realFieldNames.GetUpperBound(0) + 2);
                            realFieldNames[realFieldNames.GetUpperBound(0)] = parsedData[pI];
                            ReDim(ref displayFieldNames, displayFieldNames.GetUpperBound(0) + 2);
                            displayFieldNames[displayFieldNames.GetUpperBound(0)] = "tmp" + parsedData[pI];
                            whereConstraint = whereConstraint.Replace(realFieldNames[displayFieldNames.GetUpperBound(0)], displayFieldNames[displayFieldNames.GetUpperBound(0)]);
                        }
                    }
                }
                // Empty table with one typed column per field, named by the display names, for
                // GetScanFindRecords to fill.
                DataTable strTable = BuildTable(Utils.DsDataDictionary, tableName, realFieldNames, displayFieldNames);
                // The final true fetches forward from the start, because seedIndex is still empty.
                gridSource = NexusTables.GetScanFindRecords(connectionToDb, 
                                                            tableName, 
                                                            realFieldNames, 
                                                            whereConstraint, 
                                                            indexOrder, 
                                                            seedIndex, 
                                                            pageSize, 
                                                            Utils.DsDataDictionary, 
                                                            FieldList, 
                                                            strTable, 
                                                            true);
                // Drops the helper "tmp" columns added above, walking backwards so that removing a
                // column does not shift the columns still to be checked.
                for (int i = gridSource.Columns.Count - 1; i >= 0; i--)
                    if (gridSource.Columns[i].ColumnName.ToString().StartsWith("tmp"))
                        gridSource.Columns.Remove(gridSource.Columns[i].ColumnName);
                
                // the first column of the grid is the primary id, turn off the style so that it does not show
                gridSource.Columns[0].ColumnMapping = MappingType.Hidden;
                // the name of the this datatable not being null allows the datagrid to be apply a style.
                gridSource.TableName = "scanFind";

            }

            // Draws the grid and, because firstTime is still true, moves to the seed row.
            reDrawGrid();
        }

        /// <summary>
        /// In-memory constructor: it shows the given table as is, with no database access, treating
        /// its first column as the hidden key. Filtering and sorting happen only in the DataView.
        /// </summary>
        public scanfind(String windowTitle, DataTable dbTable, string twhereConstraint, string tindexOrder, string tseedIndex)
        {
            // Stored before InitializeComponent; reDrawGrid applies them as the DataView RowFilter
            // and Sort.
            dataTableWhereConstraint = twhereConstraint;
            dataTableIndexOrder = tindexOrder;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            soldaseedindex = tseedIndex;
            seedIndex = "";
            soldaseedindex = tseedIndex;
            // These locals hide the fields of the same names, so the fields tableName, fieldNames
            // and whereConstraint keep their empty defaults.
            string fieldNames = string.Empty;
            string tableName = string.Empty;
            string whereConstraint = string.Empty;

            // set the title bar
            this.Text = windowTitle;
            // initialize collection
            cmbFields.Items.Clear();

            // The first Field is the hidden field name KEY
            fieldNames = fieldNames + dbTable.Columns[0].ColumnName + ",";
            
            // iterate through field names, building a display field name array.
            for (int i = 1; i < dbTable.Columns.Count; i++)
            {
                // The combo lists columns 1 onward, with no entry for the key column.
                cmbFields.Items.Add( dbTable.Columns[i].ColumnName);
                fieldNames = fieldNames + dbTable.Columns[i].ColumnName + ",";
            }

            fieldNames.Substring(1, fieldNames.Length - 1);

            // The trailing comma leaves an empty last element; realFieldNames is not assigned on
            // this path.
            displayFieldNames = fieldNames.Split(',');

            cmbFields.SelectedIndex = 0;
            txtStartsWith.Text = soldaseedindex.Trim();
            clearTxtStartsWith = true;

            // The caller's table itself is bound, so hiding column 0 and renaming it below change
            // that table.
            gridSource = dbTable;

            // the first column of the grid is the primary id, turn off the style so that it does not show
            gridSource.Columns[0].ColumnMapping = MappingType.Hidden;
            // the name of the this datatable not being null allows the datagrid to be apply a style.
            gridSource.TableName = "scanFind";
            
            reDrawGrid();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(scanfind));
            this.dataGrid1 = new scanfind.DataGridTabTrap();
            this.dataGridContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.TableName = new System.Windows.Forms.DataGridTableStyle();
            this.etDbNavigator1 = new ETControls.ETDbNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new ETControls.ETButton();
            this.btnOK = new ETControls.ETButton();
            this.lblSearch = new ETControls.ETLabel();
            this.txtSearch = new ETControls.ETEditBox();
            this.etLabel1 = new ETControls.ETLabel();
            this.txtRecCount = new ETControls.ETEditBox();
            this.cmbFields = new ETControls.ETComboBox();
            this.etLabel2 = new ETControls.ETLabel();
            this.txtStartsWith = new ETControls.ETEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
            this.dataGrid1.AllowSorting = false;
            this.dataGrid1.ContextMenu = this.dataGridContextMenu;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.FlatMode = true;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 24);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new System.Drawing.Size(312, 232);
            this.dataGrid1.TabIndex = 1;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.TableName});
            this.dataGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseDown);
            this.dataGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGrid1_KeyPressed);
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // dataGridContextMenu
            // 
            this.dataGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Sort Ascending";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Sort Descending";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "Apply filter";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // TableName
            // 
            this.TableName.AlternatingBackColor = System.Drawing.Color.SkyBlue;
            this.TableName.DataGrid = this.dataGrid1;
            this.TableName.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.TableName.MappingName = "TableName";
            // 
            // etDbNavigator1
            // 
            this.etDbNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.etDbNavigator1.BarOrientation = ETControls.Orientation.Vertical;
            this.etDbNavigator1.DrawBorder = true;
            this.etDbNavigator1.Location = new System.Drawing.Point(312, 44);
            this.etDbNavigator1.Name = "etDbNavigator1";
            this.etDbNavigator1.Size = new System.Drawing.Size(24, 210);
            this.etDbNavigator1.TabIndex = 0;
            this.etDbNavigator1.TabStop = false;
            this.etDbNavigator1.UseStaticViewStyle = true;
            this.etDbNavigator1.Visible = false;
            this.etDbNavigator1.ClickPrevPage += new System.EventHandler(this.etDbNavigator1_ClickPrevPage);
            this.etDbNavigator1.ClickNextPage += new System.EventHandler(this.etDbNavigator1_ClickNextPage);
            this.etDbNavigator1.ClickLast += new System.EventHandler(this.etDbNavigator1_ClickLast);
            this.etDbNavigator1.ClickFirst += new System.EventHandler(this.etDbNavigator1_ClickFirst);
            this.etDbNavigator1.ClickPrevious += new System.EventHandler(this.etDbNavigator1_ClickPrevious);
            this.etDbNavigator1.ClickNext += new System.EventHandler(this.etDbNavigator1_ClickNext);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(160, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 24);
            this.panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DrawBorder = true;
            this.btnCancel.Location = new System.Drawing.Point(84, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 20);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseStaticViewStyle = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DrawBorder = true;
            this.btnOK.Location = new System.Drawing.Point(4, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 20);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseStaticViewStyle = true;
            this.btnOK.ButtonPressed += new ETControls.ButtonPressedEventHandler(this.btnOK_ButtonPressed);
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Location = new System.Drawing.Point(0, 2);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(72, 20);
            this.lblSearch.TabIndex = 8;
            this.lblSearch.Text = "Column Filter";
            // 
            // txtSearch
            // 
            this.txtSearch.AutoSize = true;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSearch.DecMaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtSearch.DecMinValue = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.txtSearch.DrawBorder = true;
            this.txtSearch.InvalidChars = new char[] {
        '%',
        '\'',
        '*',
        '\"',
        '+',
        '?',
        '>',
        '<',
        ':',
        '\\'};
            this.txtSearch.Location = new System.Drawing.Point(72, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(64, 20);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.UseStaticViewStyle = true;
            // 
            // etLabel1
            // 
            this.etLabel1.Location = new System.Drawing.Point(0, 266);
            this.etLabel1.Name = "etLabel1";
            this.etLabel1.Size = new System.Drawing.Size(56, 20);
            this.etLabel1.TabIndex = 11;
            this.etLabel1.Text = "Records = ";
            this.etLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRecCount
            // 
            this.txtRecCount.AutoSize = true;
            this.txtRecCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRecCount.DecimalPlaces = 0;
            this.txtRecCount.DecMaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtRecCount.DecMinValue = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.txtRecCount.DrawBorder = true;
            this.txtRecCount.InvalidChars = new char[] {
        '%',
        '\'',
        '*',
        '\"',
        '+',
        '?',
        '>',
        '<',
        ':',
        '\\'};
            this.txtRecCount.Location = new System.Drawing.Point(56, 266);
            this.txtRecCount.Name = "txtRecCount";
            this.txtRecCount.ReadOnly = true;
            this.txtRecCount.Size = new System.Drawing.Size(72, 20);
            this.txtRecCount.TabIndex = 0;
            this.txtRecCount.TabStop = false;
            this.txtRecCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecCount.UseStaticViewStyle = true;
            // 
            // cmbFields
            // 
            this.cmbFields.ButtonIcon = ((System.Drawing.Icon)(resources.GetObject("cmbFields.ButtonIcon")));
            this.cmbFields.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbFields.DecimalMaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cmbFields.DecimalMinValue = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.cmbFields.DrawBorder = true;
            this.cmbFields.DropDownWidth = 80;
            this.cmbFields.Location = new System.Drawing.Point(144, 2);
            this.cmbFields.Name = "cmbFields";
            this.cmbFields.SelectedIndex = -1;
            this.cmbFields.SelectedItem = null;
            this.cmbFields.SelectionLength = 0;
            this.cmbFields.SelectionStart = 0;
            this.cmbFields.Size = new System.Drawing.Size(80, 20);
            this.cmbFields.TabIndex = 3;
            this.cmbFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbFields.UseStaticViewStyle = true;
            this.cmbFields.VisibleItems = 10;
            this.cmbFields.SelectedValueChanged += new System.EventHandler(this.cmbFields_SelectedValueChanged);
            // 
            // etLabel2
            // 
            this.etLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etLabel2.Location = new System.Drawing.Point(224, 2);
            this.etLabel2.Name = "etLabel2";
            this.etLabel2.Size = new System.Drawing.Size(60, 20);
            this.etLabel2.TabIndex = 14;
            this.etLabel2.Text = "Starts with";
            // 
            // txtStartsWith
            // 
            this.txtStartsWith.AutoSize = true;
            this.txtStartsWith.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStartsWith.DecMaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtStartsWith.DecMinValue = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.txtStartsWith.DrawBorder = true;
            this.txtStartsWith.InvalidChars = new char[] {
        '%',
        '\'',
        '\"',
        '?',
        '>',
        '<',
        ':',
        '\\'};
            this.txtStartsWith.Location = new System.Drawing.Point(284, 2);
            this.txtStartsWith.Name = "txtStartsWith";
            this.txtStartsWith.Size = new System.Drawing.Size(50, 20);
            this.txtStartsWith.TabIndex = 4;
            this.txtStartsWith.UseStaticViewStyle = true;
            // 
            // scanfind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(338, 296);
            this.Controls.Add(this.txtStartsWith);
            this.Controls.Add(this.etLabel2);
            this.Controls.Add(this.cmbFields);
            this.Controls.Add(this.txtRecCount);
            this.Controls.Add(this.etLabel1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.etDbNavigator1);
            this.Controls.Add(this.dataGrid1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "scanfind";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the first page query. Example: pageSize 10000, fields "ID, Name", table Cust, no
        /// where and seed "Sm" give SELECT TOP 10000 ID, Name FROM Cust WHERE (Name &gt;='Sm').
        /// </summary>
        public string sqlInitialQuery(string tableName, string fieldNames, string whereConstraint, string indexOrder, string seedIndex, string[] realFieldNames)
        {
            string sql = string.Empty;
            
            if (distinctUsed)
                sql = "SELECT DISTINCT TOP " + pageSize.ToString() + " " + fieldNames + " FROM " + tableName;
            else
                sql = "SELECT TOP " + pageSize.ToString() + " " + fieldNames + " FROM " + tableName;

            if (whereConstraint.Trim() != "")
            {
                sql = sql + " WHERE " + whereConstraint;

                if (seedIndex.Trim() != "")
                {
                    // A seed containing =, > or < after its first character is used as a condition
                    // verbatim; otherwise it is compared as a quoted value against
                    // realFieldNames[1].
                    if (seedIndex.IndexOf("=") > 0 || seedIndex.IndexOf(">") > 0 || seedIndex.IndexOf("<") > 0)
                        sql = sql + " AND (" + seedIndex.Trim() + ")";
                    else
                        sql = sql + " AND (" + realFieldNames[1].Trim() + " >='" + seedIndex.Trim() + "')";
                }
            }
            else
            {
                if (seedIndex.Trim() != "")
                {
                    if (seedIndex.IndexOf("=") > 0 || seedIndex.IndexOf(">") > 0 || seedIndex.IndexOf("<") > 0)
                        sql = sql + " WHERE (" + seedIndex.Trim() + ")";
                    else
                        sql = sql + " WHERE (" + realFieldNames[1].Trim() + " >='" + seedIndex.Trim() + "')";
                }
            }
            
                if (indexOrder.Trim() != "")
                    sql = sql + " ORDER BY " + indexOrder;

            return sql;
        }

        /// <summary>
        /// Fetches a page by nesting TOP queries. The inner query keeps the last recordCount minus
        /// currentPage times pageSize rows in descending order; the outer query takes the first
        /// pageSize of those in ascending order. Example: 25000 rows, page 1: the inner query keeps
        /// rows 10001 to 25000, and the outer query returns rows 10001 to 20000.
        /// </summary>
        public string sqlGetPagedRecords(string tableName, string fieldNames, string whereConstraint, string indexOrder, string seedIndex, string[] realFieldNames)
        {
            string strX = string.Empty;

            strX = "SELECT TOP " + pageSize.ToString() + " " + fieldNames + " FROM (";

            // The inner query selects real names without aliases or DISTINCT; the outer select
            // list fieldNames applies the aliases.
            strX = strX + "SELECT TOP " + (recordCount - (currentPage * pageSize)).ToString() + " " + dfieldNames;
            strX = strX + " FROM " + tableName;

            if (whereConstraint.Trim() != "")
                strX = strX + " WHERE " + whereConstraint;

            if (indexOrder.Trim() != "")
            {
                // Appends DESC after every key: "Name, ID" becomes "Name DESC, ID DESC". The
                // derived table is named sftesttable.
                strX = strX + " ORDER BY " + indexOrder.Replace(",", " DESC,") + " DESC) sftesttable";
                // Ascending outer order, using aliases that match the outer select list.
                strX = strX + " ORDER BY " + OuterIndexOrder;
            }
            else

                strX = strX + ") sftesttable";

            return strX;
        }

        /// <summary>
        /// Runs a query into a new table named scanFind with column 0 hidden. It opens the
        /// connection if needed and closes it afterwards even if it was already open.
        /// </summary>
        public static DataTable executeSqlQuery(OleDbConnection dbConnection, string sqlQuery)
        {
            OleDbCommand dbCommand = new OleDbCommand();
            OleDbDataAdapter dbAdapter = new OleDbDataAdapter();
            DataTable tempTable = new DataTable();

            if (dbConnection.State == System.Data.ConnectionState.Closed)
            {
                dbConnection.Open();
            }
            dbCommand.CommandText = sqlQuery;
            dbCommand.Connection = dbConnection;
            dbAdapter.SelectCommand = dbCommand;
            tempTable.Clear();

            // FillSchema runs first so the columns carry source types and MaxLength, which
            // reDrawGrid uses for widths.
            dbAdapter.FillSchema(tempTable, SchemaType.Source);

            dbAdapter.Fill(tempTable);

            // the name of the this datatable not being null allows the datagrid to be apply a style.
            tempTable.TableName = "scanFind";
            // the first column of the grid is the primary id, turn off the style so that it does not show
            tempTable.Columns[0].ColumnMapping = MappingType.Hidden;

            dbConnection.Close();

            return tempTable;
        }

        private void etDbNavigator1_ClickFirst(object sender, System.EventArgs e)
        {
            if (!datFilesTrue)
            {
                // Page 0 is the first pageSize rows of the current ordering.
                currentPage = 0;
                refreshGrid();
            }
            else
            {
                indexOperator = true;
                // An empty seed with forward direction fetches from the beginning.
                if (gridSource.Rows.Count > 0)
                    seedIndex = "";
                refreshGrid();
            }
        }

        private void etDbNavigator1_ClickPrevious(object sender, System.EventArgs e)
        {
            // Moves one grid row up, stopping at row 0.
            if (dataGrid1.CurrentRowIndex > 0)
                dataGrid1.CurrentRowIndex = dataGrid1.CurrentRowIndex - 1;
            dataGrid1.Focus();
        }

        private void etDbNavigator1_ClickPrevPage(object sender, System.EventArgs e)
        {
            if (!datFilesTrue)
            {
                // Goes back only when not on page 0.
                if (((currentPage) * pageSize) > 0)
                {
                    currentPage = currentPage - 1;
                    refreshGrid();
                }
            }
            else
            {
                indexOperator = false;
                // Fetches backward from the column 1 value of the first row shown.
                if (gridSource.Rows.Count > 0)
                    seedIndex = gridSource.Rows[0][1].ToString();
                refreshGrid();
            }
        }

        private void etDbNavigator1_ClickNext(object sender, System.EventArgs e)
        {
            // Stops at VisibleRowCount - 1, the rows the grid shows, not the total row count.
            if (dataGrid1.CurrentRowIndex < dataGrid1.VisibleRowCount - 1)
                dataGrid1.CurrentRowIndex = dataGrid1.CurrentRowIndex + 1;
            dataGrid1.Focus();
        }

        private void etDbNavigator1_ClickNextPage(object sender, System.EventArgs e)
        {
            if (!datFilesTrue)
            {
                // Example: 25000 rows: from page 1, 20000 < 25000 so page 2 loads; from page 2,
                // 30000 is not less, so nothing happens.
                if (((currentPage + 1) * pageSize) < recordCount)
                {
                    currentPage = currentPage + 1;
                    refreshGrid();
                }
            }
            else
            {
                indexOperator = true;
                if (gridSource.Rows.Count > 0)
                    seedIndex = gridSource.Rows[gridSource.Rows.Count - 1][1].ToString();
                refreshGrid();
            }
        }

        private void etDbNavigator1_ClickLast(object sender, System.EventArgs e)
        {
            if (!datFilesTrue)
            {
                // Integer division: 25000 / 10000 gives page 2, rows 20001 to 25000.
                currentPage = recordCount / pageSize;
                refreshGrid();
            }
            else
            {
                indexOperator = false;
                // Fetches backward from a seed of eight lowercase z letters, a string that sorts
                // after typical text key values.
                if (gridSource.Rows.Count > 0)
                    seedIndex = "zzzzzzzz";
                refreshGrid();
            }
        }

        /// <summary>
        /// Reloads gridSource from the current paging state and redraws; the SQL path always uses
        /// the paged query, so seedIndex has no effect there.
        /// </summary>
        private void refreshGrid()
        {
            if (!datFilesTrue)
            {
                // initialize query to retrieve data function for paging
                sqlQuery = sqlGetPagedRecords(tableName, fieldNames, whereConstraint, indexOrder, seedIndex, realFieldNames);
                gridSource = executeSqlQuery(dbConnection, sqlQuery);
            }
            else
            {
                             
                // A fresh empty typed table is built for each fetch.
                DataTable BT = BuildTable(Utils.DsDataDictionary, tableName, realFieldNames, displayFieldNames);
                gridSource = NexusTables.GetScanFindRecords(connectionToDb, 
                                                            tableName, 
                                                            realFieldNames, 
                                                            whereConstraint, 
                                                            indexOrder, 
                                                            seedIndex, 
                                                            pageSize, 
                                                            Utils.DsDataDictionary, 
                                                            FieldList, 
                                                            BT, 
                                                            indexOperator);

                // the first column of the grid is the primary id, turn off the style so that it does not show
                gridSource.Columns[0].ColumnMapping = MappingType.Hidden;
                // the name of the this datatable not being null allows the datagrid to be apply a style.
                gridSource.TableName = "scanFind";

            }
            reDrawGrid();
        }

        /// <summary>
        /// Rebuilds the table style, sizes the grid and form, applies filter and sort, and on the
        /// first pass after firstTime is set moves to the seed row. It also attaches the
        /// starts-with handler the first time it runs.
        /// </summary>
        private void reDrawGrid()
        {
            NumberFormatInfo numberInfo = new NumberFormatInfo();

            System.Drawing.Graphics formGraphics = dataGrid1.CreateGraphics();
            int thisWidth = 0;
            int headWidth = 0;

            int maxColWidth = 0;
            int totalWidth = 0;

            string testStr;
            testStr = "W";
            testStr = testStr.PadLeft(20, 'W');
            // No column may be wider than 20 W characters in the grid font.
            maxColWidth = Convert.ToInt32(Math.Ceiling(formGraphics.MeasureString(testStr, dataGrid1.Font).Width));

            DataGridTableStyle ts1 = new DataGridTableStyle();
            // Matches the TableName "scanFind" given to every gridSource, so the style is applied.
            ts1.MappingName = "scanFind";


            // define first hidden column and link to primary id.
            int colCount = gridSource.Columns.Count;
            DataGridNoActiveCellColumn tstyle = new DataGridNoActiveCellColumn();
            // Width 0 together with the hidden mapping keeps the key column invisible.
            tstyle.Width = 0;
            tstyle.MappingName = gridSource.Columns[0].ColumnName;
            ts1.GridColumnStyles.Add(tstyle);

            for (int gsColumn = 1; gsColumn < colCount; gsColumn++)
            {
                tstyle = new DataGridNoActiveCellColumn();
                tstyle.HeaderText = gridSource.Columns[gsColumn].ColumnName;
                tstyle.MappingName = gridSource.Columns[gsColumn].ColumnName;
                testStr = "W";
                // Header width includes a trailing space as padding.
                headWidth = Convert.ToInt32(Math.Ceiling(formGraphics.MeasureString(gridSource.Columns[gsColumn].ColumnName + " ", dataGrid1.Font).Width));

                testStr = "W";
                // Content width is estimated as MaxLength W characters, or 12 when MaxLength is
                // not positive, as it is for non-string columns.
                if (gridSource.Columns[gsColumn].MaxLength > 0)
                    testStr = testStr.PadLeft(gridSource.Columns[gsColumn].MaxLength, 'W');
                else
                    testStr = testStr.PadLeft(12, 'W');

                thisWidth = Convert.ToInt32(Math.Ceiling(formGraphics.MeasureString(testStr, dataGrid1.Font).Width));

                // Example: MaxLength 50 is wider than 20 W so it is capped at maxColWidth;
                // MaxLength 2 under the header "Code " takes the header width.
                tstyle.Width = Math.Min(Math.Max(thisWidth, headWidth), maxColWidth);

                totalWidth = totalWidth + Math.Min(Math.Max(thisWidth, headWidth), maxColWidth);

                // test for a numeric value and if so set right alignment
                if (gridSource.Columns[gsColumn].DataType == System.Type.GetType("System.Decimal"))
                {
                    tstyle.Alignment = HorizontalAlignment.Right;
                    numberInfo.NumberDecimalDigits = 2;
                    tstyle.Format = string.Format("N", numberInfo, tstyle.TextBox);
                }

                ts1.GridColumnStyles.Add(tstyle);
            }


            // if total width is >560 set width to 560 and let the scroll bar be visible
            if (totalWidth < 300)
                totalWidth = 300;
            if (totalWidth > 560)
                totalWidth = 560;

            // The grid gets 40 pixels and the form 50 beyond the column total, leaving room for
            // the scroll bar and the navigator.
            dataGrid1.Width = totalWidth + 40;
            dataGrid1.CaptionVisible = false;
            
            this.Width = totalWidth + 50;
            // Replaces any earlier style so only the one just built applies.
            dataGrid1.TableStyles.Clear();
            ts1.AllowSorting = false;
            dataGrid1.TableStyles.Add(ts1);

            dtView.Table = gridSource;
            // Filters are reset on every redraw and then applied again from the stored fields.
            dtView.RowFilter = "";
            if (selectFilter.Trim().Length > 0)
            {
                dtView.RowFilter = selectFilter;
            }
            // The The routine get select were clause to pass to this form as a WHERE constraint that is not in a DANAME
            // to allow like operator to work.  
            if (dataTableWhereConstraint.Trim().Length > 0)
            {
                dtView.RowFilter = dataTableWhereConstraint;
            }
            // The The routine get Sort Order to pass to this form as a SORT not in a DANAME
            if (dataTableIndexOrder.Trim().Length > 0)
            {
                dtView.Sort = dataTableIndexOrder;
                dataTableIndexOrder = String.Empty;
            }

            // Shows filtered rows against loaded rows, for example "12 of 340".
            txtRecCount.Text = dtView.Count.ToString() + " of " + gridSource.Rows.Count.ToString();

            dataGrid1.DataSource = dtView;
            if (gridSource.Rows.Count > 0)
                dataGrid1.CurrentRowIndex = 0;
            
            dataGrid1.Focus();

            if (firstTime)
            {
                firstTime = false;
                // The first row that matches wins, so the result depends on the current dtView
                // sort order.
                for (int dvI = 0; dvI < dtView.Count;  dvI++)
                {
                    if (dataGrid1.IsSelected(dvI))
                        dataGrid1.UnSelect(dvI);

                    DataRowView DataRow = dtView[dvI];
                    if (sqlIDValue > 0)
                    {
                        // On the first call the TextChange handler is not attached yet, so
                        // clearing the box does not cause another redraw.
                        txtStartsWith.Text = "";
                        if (Convert.ToInt32(DataRow[0]) == sqlIDValue)
                        {
                            CM = (CurrencyManager)this.BindingContext[dataGrid1.DataSource];
                            CM.Position = dvI;
                            // Reset so the id match is used only once.
                            sqlIDValue = 0;
                            break;
                        }
                    }
                    else if (DataRow[cmbFields.Text].ToString().ToUpper().StartsWith(soldaseedindex.ToUpper()))
                    {
                        CM = (CurrencyManager)this.BindingContext[dataGrid1.DataSource];
                        CM.Position = dvI;
                        break;
                    }
                    else if(DataRow[cmbFields.Text].GetType() == typeof(decimal))
                    {
                        decimal seedValue;
                        // For decimal columns, stops at the first row whose value is greater than
                        // the parsed seed.
                        if (decimal.TryParse(soldaseedindex, out seedValue) && Convert.ToDecimal(DataRow[cmbFields.Text]).CompareTo(seedValue) > 0)
                            {
                                if (dvI > 0)
                                     dataGrid1.CurrentRowIndex = dvI;
                                break;
                            }
                            }
                    else if (string.Compare(DataRow[cmbFields.Text].ToString(), soldaseedindex, true) > 0)
                    {
                        if (dvI > 0)
                            dataGrid1.CurrentRowIndex = dvI;
                        break;
                    }
                }
                // Highlights the chosen row.
                if (dataGrid1.CurrentRowIndex != -1)
                    dataGrid1.Select(dataGrid1.CurrentRowIndex);
            }
            // wire up the text changed event
            if (!txtChangeEvent)
            {
                // Attached only after the first positioning, so the constructors' writes to
                // txtStartsWith.Text do not start a redraw.
                txtStartsWith.TextChange += new System.EventHandler(this.txtStartsWith_TextChange);
                txtChangeEvent = true;
                dataGrid1.Focus();
            }
        }
        /// <summary>
        /// Creates an empty table with one column per field, named by the display name, with type
        /// and MaxLength taken from the data dictionary table. Lookups use the upper-case real
        /// name, so every real field must exist there under that name.
        /// </summary>
        public static DataTable BuildTable(DataSet DsDataDictionary, string tableName, string[] realFieldNames, string[] displayFieldNames)
        {
            DataTable strTable = new DataTable();

            for (int i = 0; i <= realFieldNames.GetUpperBound(0); i++)
            {
                strTable.Columns.Add(displayFieldNames[i], DsDataDictionary.Tables[tableName].Columns[(realFieldNames[i].ToUpper())].DataType);
                strTable.Columns[i].MaxLength = DsDataDictionary.Tables[tableName].Columns[(realFieldNames[i].ToUpper())].MaxLength;
            }
            return strTable;
        }

        /// <summary>
        /// Resizes by copying into a new array: growing keeps all elements and leaves the new slots
        /// null, while shrinking keeps the first length elements.
        /// </summary>
        private void ReDim(ref string[] arr, int length)
        {
            string[] newArr = new string[length];
            if (length > arr.Length)
            {
                Array.Copy(arr, 0, newArr, 0, arr.Length);
                arr = newArr;
            }
            else
            {
                Array.Copy(arr, 0, newArr, 0, length);
                arr = newArr;
            }
        }

        /// <summary>
        /// Mode 1 replaces the first match regardless of case and recurses on the result until no
        /// match is left. Example: "a AND b and c" with " AND " and " , " gives "a , b , c". Any
        /// other mode does an ordinary case-sensitive Replace.
        /// </summary>
        public string CaseInsensitiveReplace(string strExpression, string strSearch, string strReplace, int intMode)
        {
            string    strResult = null;      // Replaced String

            if (intMode == 1)
            {

                int intIndex;
                string strTemp;

                strTemp = strExpression.ToUpper();
                intIndex = strTemp.IndexOf(strSearch.ToUpper());

                if (intIndex >= 0)
                {
                    strTemp = strExpression.Remove(intIndex, strSearch.Length);
                    strTemp = strTemp.Insert(intIndex, strReplace);

                    strResult = CaseInsensitiveReplace(strTemp, strSearch, strReplace, intMode);
                }
                else
                {
                    strResult = strExpression;
                }
            }
            else
            {
                strResult = strExpression.Replace(strSearch, strReplace);
            }

            return strResult;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (dataGrid1.Focused)
            {
                // 0x100 and 0x104 are the Windows key-down and system-key-down messages.
                if (msg.Msg == 0x100 || msg.Msg == 0x104)
                {
                    switch (keyData)
                    {
                        // Add the keys you want to check for here
                        case Keys.Return:
                            // Setting DialogResult closes the modal form with that result.
                            this.DialogResult = DialogResult.OK;
                            break;
                        // Add the keys you want to check for here
                        case Keys.Escape:
                            this.DialogResult = DialogResult.Cancel;
                            break;
                        case Keys.Tab:
                            // Tab reaches this point because DataGridTabTrap treats it as an input
                            // key; focus moves to the filter box.
                            txtSearch.Focus();
                            break;
                        default:
                            break;
                            
                    }
                }
            }
            if (txtSearch.Focused | cmbFields.Focused | txtStartsWith.Focused)
            {
                if (msg.Msg == 0x100 || msg.Msg == 0x104)
                {
                    switch (keyData)
                    {
                        // Add the keys you want to check for here
                        case Keys.Return:
                            this.DialogResult = DialogResult.OK;
                            break;
                        // Add the keys you want to check for here
                        case Keys.Escape:
                            this.DialogResult = DialogResult.Cancel;
                            break;
                        default:
                            break;
                            
                    }
                }
            }
            // The key is still passed on, so it is not swallowed here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGrid1_KeyPressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (dataGrid1.Focused)
            {
                char cch = e.KeyChar;

                // Printable keys typed in the grid feed the starts-with box, and each change
                // re-sorts and repositions through txtStartsWith_TextChange.
                if (cch >= 32 && cch <= 127)
                {
                    if (clearTxtStartsWith)
                    {
                        txtStartsWith.Text = "";
                        clearTxtStartsWith = false;
                    }
                    txtStartsWith.Text = txtStartsWith.Text + cch.ToString();
                }
                // Backspace removes the last character.
                if (cch == 8 && txtStartsWith.Text.Length > 0)
                {
                    txtStartsWith.Text = txtStartsWith.Text.Substring(0, txtStartsWith.Text.Length - 1);
                }
            }
        }

        private void dataGrid1_DoubleClick(object sender, System.EventArgs e)
        {
            // Focus returns true when focus was set, and only then does the double-click accept
            // the row.
            if (dataGrid1.Focus())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnSearch_ButtonPressed(object sender, System.EventArgs e)
        {
            lblSearch.Visible = true;
            txtSearch.Visible = true;
        }

        /// <summary>
        /// Builds a substring filter for string columns only. Example: column Name and text "ab"
        /// give Name LIKE '*ab*'; empty text clears the filter. firstTime is set so the starts-with
        /// position is found again after filtering.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            if (colHeadType == "System.String")
            {
                if (txtSearch.Text.Trim().Length > 0)
                {
                    selectFilter = colHeadName + " LIKE '*" + txtSearch.Text.Trim() + "*'";
                    if (txtStartsWith.Text != "")
                        firstTime = true;
                }
                else
                {
                    selectFilter = string.Empty;
                    if (txtStartsWith.Text != "")
                        firstTime = true;
                }
            }
            else
            {
                MessageBox.Show("Can only filter character columns");
            }

            reDrawGrid();
        }

        private void dataGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // where is the mouse clicking?
            System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
            // render this point into the DataGrid
            DataGrid.HitTestInfo hti = dataGrid1.HitTest(pt);
            
            // code to display context menu when clicking the right mouse button.
            if (e.Button == MouseButtons.Right)
            {
                // The context menu is kept only for clicks on a column header, and the clicked
                // column is recorded for the menu items.
                if (hti.Type == DataGrid.HitTestType.ColumnHeader)
                {
                    dataGrid1.ContextMenu = dataGridContextMenu;
                    // hti.Column counts the hidden key column, so it indexes displayFieldNames and
                    // gridSource.Columns directly.
                    colHeadName = displayFieldNames[hti.Column];
                    colHeadType = gridSource.Columns[hti.Column].DataType.ToString();
                }
                else
                {
                    dataGrid1.ContextMenu = null;
                }
            }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            if (!colHeadName.Equals(string.Empty))
            {
                // firstTime is not set, so the redraw keeps its position logic off and goes to row
                // 0.
                dtView.Sort = colHeadName + " ASC";
                reDrawGrid();
            }
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            if (!colHeadName.Equals(string.Empty))
            {
                dtView.Sort = colHeadName + " DESC";
                reDrawGrid();
            }
        }

        private void cmbFields_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Once the handler is attached, this change fires TextChange and re-sorts by the new
            // column.
            txtStartsWith.Text = "";
            txtStartsWith.Focus();
        }

        private void txtStartsWith_TextChange(Object sender, EventArgs e)
        {
            // Skipped while a positioning pass is pending; otherwise the typed text becomes the
            // seed and the view is sorted ascending on the chosen column, so the greater-than
            // fallback in reDrawGrid finds the nearest row.
            if (!firstTime)
            {
                firstTime = true;
                soldaseedindex = txtStartsWith.Text;
                dtView.Sort = cmbFields.Text + " ASC";
                reDrawGrid();
            }
        }

        private void btnOK_ButtonPressed(object sender, System.EventArgs e)
        {
            // With no rows, the OK button's DialogResult becomes Cancel.
            if (gridSource.Rows.Count < 1)
            {
                btnOK.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// This Grid column style always does a set row if the
        /// current row is NOT this row.
        /// </summary>
        public class DataGridNoActiveCellColumn : DataGridTextBoxColumn
        {
            /// <summary>
            /// Row this column style last selected; -1 means none.
            /// </summary>
            private int selectedRow = -1;

            /// <summary> 
            /// This Grid column style always does a set row if the
            /// current row is NOT this row.
            /// </summary>
            protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
            {
                // Instead of opening a cell editor, it unselects the previous row, moves the
                // current cell to column 0 of rowNum and selects the whole row.
                if (selectedRow > -1)
                    if (selectedRow <= (source.List.Count + 1))
                        this.DataGridTableStyle.DataGrid.UnSelect(selectedRow);
                this.DataGridTableStyle.DataGrid.CurrentCell = new DataGridCell(rowNum, 0);
                selectedRow = rowNum;
                this.DataGridTableStyle.DataGrid.Select(selectedRow);
            }

        }

        /// <summary>
        /// This DataGrid wiill trap the tab key so that the focus does not
        /// go out of the grid, rather it will stay within the grid.
        /// It could be generalized to capture other keystrokes if needed.
        /// </summary>
        public class DataGridTabTrap : DataGrid
        {
            protected override bool IsInputKey(Keys keyData)
            {
                // Tab is treated as an input key rather than moving focus out of the grid.
                if (keyData == Keys.Tab)
                    return true;
                else
                    return base.IsInputKey(keyData);
            }

        }  // end of DataGridTabTrap
    }
}
