/*
 * Holds one row of the Customer table in memory, tracks whether it is new or edited, and moves
 * customers between that table and SQL Server. Property setters go through SetValue, which stores
 * the value, sets the dirty flag and raises PropertyChanged for the property, for IsDirty and for
 * NeedSave. The three Load methods run a SELECT on an already open connection and build each
 * object through the private reader constructor, which marks it clean and not new. Save writes
 * every record with NeedSave set in one batch through a temporary table and a MERGE, then copies
 * generated IDs back onto the inserted objects. AcceptChanges clears the flags afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NexusPosSyncServiceCommon;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;


namespace NexusPosSyncServiceCommon
{
    /// <summary>Custom object</summary>
    [DebuggerDisplay("{CustomerID}: {Name}")]
    public class Customer : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Backing delegate for PropertyChanged; SetValue and AcceptChanges invoke it directly, and
        /// it stays null until a handler is added.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>Raised when a property value changes</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEvent += value;
            }
            remove
            {
                PropertyChangedEvent -= value;
            }
        }

        /// <summary>Gets and sets the m_lngCustomerID</summary>
        private Nullable<long> m_lngCustomerID;
        /// <summary>Gets and sets the m_strCode</summary>
        private string m_strCode;
        /// <summary>Gets and sets the m_strName</summary>
        private string m_strName;
        /// <summary>Gets and sets the m_strPostCode</summary>
        private string m_strPostCode;
        /// <summary>Gets and sets the m_strEmail</summary>
        private string m_strEmail;
        /// <summary>Gets and sets the m_strContact1</summary>
        private string m_strContact1;
        /// <summary>Gets and sets the m_strContact2</summary>
        private string m_strContact2;
        /// <summary>Gets and sets the m_blnActive</summary>
        private bool m_blnActive;

        /// <summary>Gets and sets the m_blnIsNew</summary>
        private bool m_blnIsNew;
        /// <summary>Gets and sets the m_blnIsDirty</summary>
        private bool m_blnIsDirty;

        #endregion Members

        #region Properties

        /// <summary>Customer ID</summary>
        public Nullable<long> CustomerID
        {
            // Read-only to callers; only the reader constructor and Save assign it, so it is null
            // until the record has been loaded or saved.
            get
            {
                return m_lngCustomerID;
            }
        }
        /// <summary>Customer code</summary>
        public string Code
        {
            get
            {
                return m_strCode;
            }
            set
            {
                // Each setter goes through SetValue, which raises PropertyChanged with this
                // property's name supplied by CallerMemberName.
                SetValue(ref m_strCode, value);
            }
        }
        /// <summary>Customer name</summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                SetValue(ref m_strName, value);
            }
        }
        /// <summary>Post code</summary>
        public string PostCode
        {
            get
            {
                return m_strPostCode;
            }
            set
            {
                SetValue(ref m_strPostCode, value);
            }
        }
        /// <summary>Email</summary>
        public string Email
        {
            get
            {
                return m_strEmail;
            }
            set
            {
                SetValue(ref m_strEmail, value);
            }
        }
        /// <summary>First contact</summary>
        public string Contact1
        {
            get
            {
                return m_strContact1;
            }
            set
            {
                SetValue(ref m_strContact1, value);
            }
        }
        /// <summary>Second contact</summary>
        public string Contact2
        {
            get
            {
                return m_strContact2;
            }
            set
            {
                SetValue(ref m_strContact2, value);
            }
        }
        /// <summary>Active</summary>
        public bool Active
        {
            get
            {
                return m_blnActive;
            }
            set
            {
                SetValue(ref m_blnActive, value);
            }
        }

        /// <summary>Is this a new record?</summary>
        [Browsable(false)]
        public bool IsNew
        {
            get
            {
                return m_blnIsNew;
            }
        }
        /// <summary>Has it been changed?</summary>
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                return m_blnIsDirty;
            }
        }
        /// <summary>Do we need to save it to the database?</summary>
        [Browsable(false)]
        public bool NeedSave
        {
            get
            {
                // A record built with the public constructor needs saving even if no property was
                // ever set, because IsNew stays true until AcceptChanges.
                return (m_blnIsNew || m_blnIsDirty);
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>New record</summary>
        public Customer()
        {
            // CustomerID stays null here; Save relies on a null ID to make the MERGE insert the
            // row, then fills in the ID it returns.
            m_blnIsNew = true;
            m_blnIsDirty = false;
        }

        /// <summary>Load from SqlServer</summary>
        private Customer(SqlDataReader drReader, Ordinals oOrds)
        {
            // Load
            this.m_lngCustomerID = drReader.GetInt64(oOrds.fldCustomerID);
            // Code and Name are read without a null check, so a NULL in either column makes
            // GetString throw and the load fails; the optional columns below fall back to empty
            // values instead.
            this.m_strCode = drReader.GetString(oOrds.fldCustomerCode);
            this.m_strName = drReader.GetString(oOrds.fldCustomerName);
            // A NULL postcode, email or contact becomes string.Empty, so a record loaded and saved
            // again writes an empty string back rather than NULL.
            this.m_strPostCode = drReader.IsDBNull(oOrds.fldCustomerPostcode) ? string.Empty : drReader.GetString(oOrds.fldCustomerPostcode);
            this.m_strEmail = drReader.IsDBNull(oOrds.fldCustomerEmail) ? string.Empty : drReader.GetString(oOrds.fldCustomerEmail);
            this.m_strContact1 = drReader.IsDBNull(oOrds.fldCustomerContact1) ? string.Empty : drReader.GetString(oOrds.fldCustomerContact1);
            this.m_strContact2 = drReader.IsDBNull(oOrds.fldCustomerContact2) ? string.Empty : drReader.GetString(oOrds.fldCustomerContact2);
            // A NULL Active flag loads as false.
            this.m_blnActive = drReader.IsDBNull(oOrds.fldCustomerActive) ? false : drReader.GetBoolean(oOrds.fldCustomerActive);

            // Set the dirty and new flags
            m_blnIsNew = false;
            // Fields are assigned directly rather than through the setters, so loading raises no
            // events and leaves IsDirty false.
            m_blnIsDirty = false;
        }

        #endregion Constructors

        #region Methods

        /// <summary>Set the new value and record that it has changed. Events are raised
        /// after the value is stored.</summary>
        private bool SetValue<T>(ref T tStore, T tValue, [System.Runtime.CompilerServices.CallerMemberName] string strPropertyName = null)
        {
            // Changed?
            if (!object.Equals(tStore, tValue))
            {
                // Store
                tStore = tValue;

                // Flag 
                m_blnIsDirty = true;

                // First we deal with the individual PropertyChanged event.
                {
                    // object.Equals above compares boxed values, so setting a property to its
                    // current value returns false with no event and leaves IsDirty unchanged.
                    // Copying the delegate to a local means the null check and the call use the
                    // same handler list even if a handler is removed meanwhile.
                    var l_event = PropertyChangedEvent;
                    l_event?.Invoke(this, new PropertyChangedEventArgs(strPropertyName));
                }

                // Now we deal IsDirty changing because the value has changed.
                {
                    // IsDirty and NeedSave are announced on every change, even when IsDirty was
                    // already true, so listeners may see repeated notifications.
                    var l_event = PropertyChangedEvent;
                    l_event?.Invoke(this, new PropertyChangedEventArgs("IsDirty"));
                }

                // Now we deal NeedSave changing because the value has changed.
                {
                    var l_event = PropertyChangedEvent;
                    l_event?.Invoke(this, new PropertyChangedEventArgs("NeedSave"));
                }

                // Modified
                return true;
            }

            // Unchanged
            return false;
        }

        /// <summary>Call once the changed properties have been flushed to disk.</summary>
        public void AcceptChanges()
        {
            // Update the fields
            m_blnIsNew = false;
            // After this, NeedSave is false until a setter changes a value. Save does not call
            // this itself, and assigning a new ID during Save sets IsDirty, so saved records keep
            // NeedSave true until this runs.
            m_blnIsDirty = false;

            // IsNew has changed.
            {
                // These three notifications are raised every time, even if the flags were already
                // false.
                var l_event = PropertyChangedEvent;
                l_event?.Invoke(this, new PropertyChangedEventArgs("IsNew"));
            }

            // IsDirty has changed.
            {
                var l_event = PropertyChangedEvent;
                l_event?.Invoke(this, new PropertyChangedEventArgs("IsDirty"));
            }

            // NeedSave has changed.
            {
                var l_event = PropertyChangedEvent;
                l_event?.Invoke(this, new PropertyChangedEventArgs("NeedSave"));
            }
        }

        /// <summary>Load the record into memory</summary>
        public static Customer LoadByCustomerID(SqlConnection scConnection, long lngCustomerID)
        {
            // Stays null when no row has the given ID, so callers get null rather than an
            // exception for a missing customer.
            Customer objItem = null;
            {
                // The connection must already be open; this method neither opens nor closes it.
                // SQL Statement
                var strSQL = "SELECT [fldCustomerID], [fldCustomerCode], [fldCustomerName], [fldCustomerPostcode], [fldCustomerEmail], [fldCustomerContact1], [fldCustomerContact2], [fldCustomerActive] FROM [Customer] WHERE [fldCustomerID] = @fldCustomerID";

                {
                    // The ID goes in as a BigInt parameter rather than being written into the SQL
                    // text.
                    var scCommand = new SqlCommand(strSQL, scConnection);

                    try
                    {
                        // Parameters
                        scCommand.Parameters.Add("@fldCustomerID", SqlDbType.BigInt).Value = lngCustomerID;

                        // Grab the data
                        using (var drReader = scCommand.ExecuteReader())
                        {
                            try
                            {
                                // Get ordinals
                                var oOrds = new Ordinals(drReader);

                                // Read the row
                                if (drReader.Read())
                                {
                                    // Only the first row is read; any further rows are ignored.
                                    objItem = new Customer(drReader, oOrds);
                                }
                            }
                            finally
                            {
                                drReader.Close();
                            }
                        }
                    }
                    finally
                    {
                        // The command is disposed even when ExecuteReader or the row load throws.
                        scCommand?.Dispose();
                    }
                }
            }

            // Return loaded
            return objItem;
        }

        /// <summary>Load from SqlServer</summary>
        public static List<Customer> LoadAll(SqlConnection scConnection)
        {
            // Create the collection
            var Collection = new List<Customer>();

            {
                // SQL Statement
                var strSQL = "SELECT [fldCustomerID], [fldCustomerCode], [fldCustomerName], [fldCustomerPostcode], [fldCustomerEmail], [fldCustomerContact1], [fldCustomerContact2], [fldCustomerActive] FROM [Customer]";

                {
                    // Same column list as LoadByCustomerID without a WHERE clause, so every row is
                    // loaded; an empty table yields an empty list. The connection must already be
                    // open.
                    var scCommand = new SqlCommand(strSQL, scConnection);

                    try
                    {
                        // Grab the data
                        using (var drReader = scCommand.ExecuteReader())
                        {
                            // Ordinals are looked up once for this reader and reused for every
                            // row.
                            try
                            {
                                // Get ordinals
                                var oOrds = new Ordinals(drReader);

                                // Read in the rows one-by-one
                                while (drReader.Read())
                                {
                                    // Load the item
                                    var Item = new Customer(drReader, oOrds);

                                    // Store in collection
                                    Collection.Add(Item);
                                }
                            }
                            finally
                            {
                                drReader.Close();
                            }
                        }
                    }
                    finally
                    {
                        scCommand?.Dispose();
                    }
                }
            }

            // Return the result
            return Collection;
        }

        /// <summary>Load from SqlServer</summary>
        public static Dictionary<long, Customer> LoadAllDictionary(SqlConnection scConnection)
        {
            // Create the collection
            var colCollection = new Dictionary<long, Customer>();

            {
                // SQL Statement
                var strSQL = "SELECT [fldCustomerID], [fldCustomerCode], [fldCustomerName], [fldCustomerPostcode], [fldCustomerEmail], [fldCustomerContact1], [fldCustomerContact2], [fldCustomerActive] FROM [Customer]";

                {
                    // Keys the result by customer ID; the dictionary is empty when the table has
                    // no rows. The connection must already be open.
                    var scCommand = new SqlCommand(strSQL, scConnection);

                    try
                    {
                        // Grab the data
                        using (var drReader = scCommand.ExecuteReader())
                        {
                            // Column 0 is fldCustomerID by the SELECT order, so drReader[0] is the
                            // same ID the constructor stores; Dictionary.Add throws on a repeated
                            // key, which would abort the whole load.
                            try
                            {
                                // Get ordinals
                                var oOrds = new Ordinals(drReader);

                                // Read in the rows one-by-one
                                while (drReader.Read())
                                {
                                    // Add the item
                                    colCollection.Add(Conversions.ToLong(drReader[0]), new Customer(drReader, oOrds));
                                }
                            }
                            finally
                            {
                                drReader.Close();
                            }
                        }
                    }
                    finally
                    {
                        scCommand?.Dispose();
                    }
                }
            }

            // Return the result
            return colCollection;
        }

        /// <summary>Bulk save into SQL Server</summary>
        public static void Save(IEnumerable<Customer> ieRecords, SqlConnection scConnection)
        {
            // Get all records that need saving
            var aNew = ieRecords.Where(c => c.NeedSave).ToArray();

            // Exit if nothing
            if (aNew.Length == 0)
                return;

            // String for queries
            string strSQL;

            // Create temp record id import table
            strSQL = @"CREATE TABLE #Source ([fldCustomerID] BIGINT NULL, [fldCustomerCode] VARCHAR(20) NOT NULL, [fldCustomerName] VARCHAR(50) NOT NULL, [fldCustomerPostcode] VARCHAR(50) NULL, [fldCustomerEmail] VARCHAR(50) NULL, [fldCustomerContact1] VARCHAR(50) NULL, [fldCustomerContact2] VARCHAR(50) NULL, [fldCustomerActive] BIT NOT NULL, [__RecordIndex__] BIGINT NOT NULL)";
            // Save works in stages on one open connection: create #Source, bulk copy the pending
            // records into it, MERGE it into Customer, read back IDs, then drop it. A # table
            // belongs to the session, so every step must use this same connection. The CREATE runs
            // outside the try, so if it fails no DROP is attempted; once it succeeds, the finally
            // drops the table whatever happens later.
            using (var scCommand = new SqlCommand(strSQL, scConnection))
            {
                scCommand.ExecuteNonQuery();
            }

            // aNew is an array snapshot taken once from ieRecords, and lngRecordIndex tags each
            // row with its position in that array so MERGE output rows can be matched back to
            // their objects.
            try
            {
                // Record index to use for key data replacement
                long lngRecordIndex = 0;

                // Dataset
                using (var dtTable = new System.Data.DataTable())
                {
                    // Need to cast away null status to allow autoincrement
                    dtTable.Columns.Add("fldCustomerID", typeof(long)).AllowDBNull = true;
                    // These nullability settings mirror the NOT NULL columns of #Source: Code,
                    // Name and Active must have values.
                    dtTable.Columns.Add("fldCustomerCode", typeof(string)).AllowDBNull = false;
                    dtTable.Columns.Add("fldCustomerName", typeof(string)).AllowDBNull = false;
                    dtTable.Columns.Add("fldCustomerPostcode", typeof(string)).AllowDBNull = true;
                    dtTable.Columns.Add("fldCustomerEmail", typeof(string)).AllowDBNull = true;
                    dtTable.Columns.Add("fldCustomerContact1", typeof(string)).AllowDBNull = true;
                    dtTable.Columns.Add("fldCustomerContact2", typeof(string)).AllowDBNull = true;
                    dtTable.Columns.Add("fldCustomerActive", typeof(bool)).AllowDBNull = false;
                    dtTable.Columns.Add("__RecordIndex__", typeof(long)).AllowDBNull = false;

                    // Fill in
                    foreach (var objRecord in aNew)
                    {
                        // Null IDs and null optional strings become DBNull so the temp table
                        // receives SQL NULL. Example: three pending records get indices 0, 1 and
                        // 2, matching aNew[0], aNew[1] and aNew[2].
                        dtTable.Rows.Add(objRecord.m_lngCustomerID ?? (object)DBNull.Value, objRecord.m_strCode, objRecord.m_strName, objRecord.m_strPostCode ?? (object)DBNull.Value, objRecord.m_strEmail ?? (object)DBNull.Value, objRecord.m_strContact1 ?? (object)DBNull.Value, objRecord.m_strContact2 ?? (object)DBNull.Value, objRecord.m_blnActive, lngRecordIndex);
                        lngRecordIndex += 1;
                    }

                    // Bulk copy
                    using (var bulk = new SqlBulkCopy(scConnection))
                    {
                        // The bulk copy targets the session's temp table, which is why it shares
                        // scConnection with the CREATE and the MERGE.
                        bulk.DestinationTableName = "#Source";

                        // Setup mappings
                        foreach (DataColumn dcColumn in dtTable.Columns)
                        {
                            // Columns are mapped by name, so the DataTable column order need not
                            // match the temp table's.
                            bulk.ColumnMappings.Add(dcColumn.ColumnName, dcColumn.ColumnName);
                        }

                        // Bulk write
                        bulk.WriteToServer(dtTable);
                    }
                }

                // Merge statement and capture new ID
                strSQL = "DECLARE @Output TABLE([fldCustomerID] BIGINT, [__RecordIndex__] BIGINT);\r\n" +
                    "MERGE INTO [Customer] AS d\r\n" +
                    "USING [#Source] AS s\r\n" +
                    "ON d.[fldCustomerID] = s.[fldCustomerID]\r\n" +
                    "WHEN NOT MATCHED BY TARGET THEN\r\n" +
                    "\tINSERT ([fldCustomerCode], [fldCustomerName], [fldCustomerPostcode], [fldCustomerEmail], [fldCustomerContact1], [fldCustomerContact2], [fldCustomerActive])\r\n" +
                    "\tVALUES (s.[fldCustomerCode], s.[fldCustomerName], s.[fldCustomerPostcode], s.[fldCustomerEmail], s.[fldCustomerContact1], s.[fldCustomerContact2], s.[fldCustomerActive])\r\n" +
                    "WHEN MATCHED THEN\r\n" +
                    "\tUPDATE SET d.[fldCustomerCode] = s.[fldCustomerCode], d.[fldCustomerName] = s.[fldCustomerName], d.[fldCustomerPostcode] = s.[fldCustomerPostcode], d.[fldCustomerEmail] = s.[fldCustomerEmail], d.[fldCustomerContact1] = s.[fldCustomerContact1], d.[fldCustomerContact2] = s.[fldCustomerContact2], d.[fldCustomerActive] = s.[fldCustomerActive]\r\n" +
                    "OUTPUT INSERTED.[fldCustomerID], s.[__RecordIndex__] INTO @Output;\r\n" +
                    "SELECT * FROM @Output;";

                // A row with a null fldCustomerID never matches, since NULL = NULL is not true in
                // SQL, so it is inserted. A row whose ID is absent from Customer is also inserted,
                // and because the INSERT omits fldCustomerID the stored ID comes from the table
                // rather than the record. Matched rows are updated. OUTPUT writes one row per
                // merged record, pairing the resulting ID with its __RecordIndex__.
                using (var scCommand = new SqlCommand(strSQL, scConnection))
                {
                    // The batch's final SELECT returns @Output, which is what this reader walks.
                    using (var drReader = scCommand.ExecuteReader())
                    {
                        try
                        {
                            // Read in new IDs
                            while (drReader.Read())
                            {
                                // Both output columns must be non-null before the row is used. The
                                // checked cast turns an index beyond int range into an
                                // OverflowException instead of a wrapped index. For an updated
                                // record the returned ID equals the stored one, so SetValue
                                // changes nothing; for an inserted record, for example null
                                // becoming 57, the ID is stored and IsDirty is set.
                                if (!drReader.IsDBNull(0) & !drReader.IsDBNull(1))
                                {
                                    // Get the ID
                                    long lngCustomerID = drReader.GetInt64(0);

                                    // Get the record
                                    var objRecord = aNew[checked((int)drReader.GetInt64(1))];

                                    // Set the new ID
                                    objRecord.SetValue(ref objRecord.m_lngCustomerID, lngCustomerID);
                                }
                            }
                        }
                        finally
                        {
                            drReader.Close();
                        }
                    }
                }
            }
            finally
            {
                // Drop table
                strSQL = @"DROP TABLE #Source";
                // Dropping the table lets Save run again on the same connection, where a second
                // CREATE TABLE #Source would otherwise fail because the name already exists in the
                // session.
                using (var scCommand = new SqlCommand(strSQL, scConnection))
                {
                    scCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>The string representation of this object for Command Line/Logging/Troubleshooting purposes</summary>
        public override string ToString()
        {
            // String representation for error messages
            return string.Format("{0}: {1}", m_lngCustomerID ?? (object)"New", m_strName);
        }

        /// <summary>Ordinals (I hate magic strings)</summary>
        private class Ordinals
        {
            /// <summary>
            /// Column positions in the current reader, resolved by name so the constructor does not
            /// depend on the SELECT's column order.
            /// </summary>
            public int fldCustomerID;
            public int fldCustomerCode;
            public int fldCustomerName;
            public int fldCustomerPostcode;
            public int fldCustomerEmail;
            public int fldCustomerContact1;
            public int fldCustomerContact2;
            public int fldCustomerActive;

            /// <summary>
            /// GetOrdinal throws if a named column is missing from the result set, so a changed
            /// SELECT fails here before any row is read.
            /// </summary>
            public Ordinals(SqlDataReader drReader)
            {
                // Get ordinals
                fldCustomerID = drReader.GetOrdinal("fldCustomerID");
                fldCustomerCode = drReader.GetOrdinal("fldCustomerCode");
                fldCustomerName = drReader.GetOrdinal("fldCustomerName");
                fldCustomerPostcode = drReader.GetOrdinal("fldCustomerPostcode");
                fldCustomerEmail = drReader.GetOrdinal("fldCustomerEmail");
                fldCustomerContact1 = drReader.GetOrdinal("fldCustomerContact1");
                fldCustomerContact2 = drReader.GetOrdinal("fldCustomerContact2");
                fldCustomerActive = drReader.GetOrdinal("fldCustomerActive");
            }
        }

        #endregion Methods
    }
}
