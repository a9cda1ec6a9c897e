using System;
using System.Data;
namespace Brarara
{
    public class Etatoconfig : AbstractTable
    {
        internal SqlInterface SqlInterface;
        public Etatoconfig(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // The array slots follow the order of keyetatoconfig, so each enum value is also the
            // position of its parameter. The sizes given here are what MaxLength, CreateDataTable
            // and the other helpers report for each column.
            paramSQLetatoconfig[(int)keyetatoconfig.RECNUM] = new System.Data.SqlClient.SqlParameter ("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME] = new System.Data.SqlClient.SqlParameter ("@HOSTNAME", System.Data.SqlDbType.VarChar, 100);
            paramSQLetatoconfig[(int)keyetatoconfig.USERNAME] = new System.Data.SqlClient.SqlParameter ("@USERNAME", System.Data.SqlDbType.VarChar, 50);
            paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD] = new System.Data.SqlClient.SqlParameter ("@PASSWORD", System.Data.SqlDbType.VarChar, 50);
            paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY] = new System.Data.SqlClient.SqlParameter ("@SSHKEY", System.Data.SqlDbType.VarChar, 100);
            paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERSEND] = new System.Data.SqlClient.SqlParameter ("@REMOVEAFTERSEND", System.Data.SqlDbType.Bit);
            paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERRECEIVE] = new System.Data.SqlClient.SqlParameter ("@REMOVEAFTERRECEIVE", System.Data.SqlDbType.Bit);
            paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND] = new System.Data.SqlClient.SqlParameter ("@LOCALDIRECTORYSEND", System.Data.SqlDbType.VarChar, 255);
            paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK] = new System.Data.SqlClient.SqlParameter ("@LOCALSENDFILEMASK", System.Data.SqlDbType.VarChar, 10);
            paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE] = new System.Data.SqlClient.SqlParameter ("@LOCALDIRRECEIVE", System.Data.SqlDbType.VarChar, 255);
            paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING] = new System.Data.SqlClient.SqlParameter ("@LOCALDIRWORKING", System.Data.SqlDbType.VarChar, 255);
            paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND] = new System.Data.SqlClient.SqlParameter ("@REMOTEDIRECTORYSEND", System.Data.SqlDbType.VarChar, 255);
            paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE] = new System.Data.SqlClient.SqlParameter ("@REMOTEDIRRECEIVE", System.Data.SqlDbType.VarChar, 255);
            paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK] = new System.Data.SqlClient.SqlParameter ("@REMOTEFILEMASK", System.Data.SqlDbType.VarChar, 10);
            paramSQLetatoconfig[(int)keyetatoconfig.SFTP] = new System.Data.SqlClient.SqlParameter ("@SFTP", System.Data.SqlDbType.Bit);
            // Clear must run after every slot is created, because it writes to each parameter's
            // Value. It also gives the getters a non-null starting value for each field.
            Clear();

        }
        /// <summary>
        /// The enum order must match the parameter array and the column order used by Ordinal and
        /// Contains. Adding a column means adding an enum member, a slot in the array of 15, and a
        /// line in Clear.
        /// </summary>
        public enum keyetatoconfig { RECNUM, HOSTNAME, USERNAME, PASSWORD, SSHKEY, REMOVEAFTERSEND, REMOVEAFTERRECEIVE, LOCALDIRECTORYSEND, LOCALSENDFILEMASK, LOCALDIRRECEIVE, LOCALDIRWORKING, REMOTEDIRECTORYSEND, REMOTEDIRRECEIVE, REMOTEFILEMASK, SFTP}
        internal Utilities Utilities = new Utilities();
        internal bool _fileIsOpen;

        internal bool _found;

        internal bool _status;

        internal int _tableNumber;

        internal int _fileMode;

        internal int _openStatus;

        /// <summary>
        /// The length 15 equals the number of keyetatoconfig members. A new column without a larger
        /// array throws IndexOutOfRangeException in the constructor.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLetatoconfig = new System.Data.SqlClient.SqlParameter[15];

        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");

        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "etatoconfig";

        /// <summary>
        /// No overlap fields are defined, so the column count passed to Contains and Ordinal is
        /// just the 15 parameters.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        public int RECNUM 
        { 
           get
           {
                // Convert.ToInt32 turns a DBNull value into an exception rather than 0, so this
                // relies on Clear or a successful read having filled the slot.
                return System.Convert.ToInt32(paramSQLetatoconfig[(int)keyetatoconfig.RECNUM].Value);
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.RECNUM].Value = value;
           }
        }

        public string HOSTNAME 
        { 
           get
           {
                // Trailing spaces are trimmed on read, so a padded value from the server comes
                // back without them. Leading spaces are kept. A null Value would throw here, and a
                // DBNull Value reads as an empty string.
                return paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME].Value.ToString().TrimEnd();
           }
           set
           {
                // The setter stores the value as given. Length is not checked against the
                // 100-character parameter size here.
                paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME].Value = value;
           }
        }

        public string USERNAME 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.USERNAME].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.USERNAME].Value = value;
           }
        }

        public string PASSWORD 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD].Value = value;
           }
        }

        public string SSHKEY 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY].Value = value;
           }
        }

        public bool REMOVEAFTERSEND 
        { 
           get
           {
                // Convert.ToBoolean accepts the stored bool directly. A DBNull value would throw,
                // so the flag relies on Clear or a read having set it.
                return System.Convert.ToBoolean(paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERSEND].Value);
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERSEND].Value = value;
           }
        }

        public bool REMOVEAFTERRECEIVE 
        { 
           get
           {
                return System.Convert.ToBoolean(paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERRECEIVE].Value);
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERRECEIVE].Value = value;
           }
        }

        public string LOCALDIRECTORYSEND 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND].Value = value;
           }
        }

        public string LOCALSENDFILEMASK 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK].Value = value;
           }
        }

        public string LOCALDIRRECEIVE 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE].Value = value;
           }
        }

        public string LOCALDIRWORKING 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING].Value = value;
           }
        }

        public string REMOTEDIRECTORYSEND 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND].Value = value;
           }
        }

        public string REMOTEDIRRECEIVE 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE].Value = value;
           }
        }

        public string REMOTEFILEMASK 
        { 
           get
           {
                return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK].Value.ToString().TrimEnd();
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK].Value = value;
           }
        }

        public bool SFTP 
        { 
           get
           {
                return System.Convert.ToBoolean(paramSQLetatoconfig[(int)keyetatoconfig.SFTP].Value);
           }
           set
           {
                paramSQLetatoconfig[(int)keyetatoconfig.SFTP].Value = value;
           }
        }



        public object this[int index]
        {
            get
            {
                // The getter returns the same trimmed strings, int and bools as the named properties for
                // the cases it lists. Any index without a case gets an empty string, not an
                // exception.
                switch (index)
                {
                    case (int)keyetatoconfig.RECNUM:
                        return System.Convert.ToInt32(paramSQLetatoconfig[(int)keyetatoconfig.RECNUM].Value);
                    case (int)keyetatoconfig.HOSTNAME:
                        return paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.USERNAME:
                        return paramSQLetatoconfig[(int)keyetatoconfig.USERNAME].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.PASSWORD:
                        return paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.SSHKEY:
                        return paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.REMOVEAFTERSEND:
                        return System.Convert.ToBoolean(paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERSEND].Value);
                    case (int)keyetatoconfig.REMOVEAFTERRECEIVE:
                        return System.Convert.ToBoolean(paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERRECEIVE].Value);
                    case (int)keyetatoconfig.LOCALDIRECTORYSEND:
                        return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.LOCALSENDFILEMASK:
                        return paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.LOCALDIRRECEIVE:
                        return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.LOCALDIRWORKING:
                        return paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.REMOTEDIRECTORYSEND:
                        return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.REMOTEDIRRECEIVE:
                        return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE].Value.ToString().TrimEnd();
                    case (int)keyetatoconfig.REMOTEFILEMASK:
                        return paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Indexes with no case here are silently ignored, so no value is stored for them.
                switch (index)
                {
                    case (int)keyetatoconfig.RECNUM:
                        paramSQLetatoconfig[(int)keyetatoconfig.RECNUM].Value = value;
                        break;
                    case (int)keyetatoconfig.HOSTNAME:
                        paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME].Value = value;
                        break;
                    case (int)keyetatoconfig.USERNAME:
                        paramSQLetatoconfig[(int)keyetatoconfig.USERNAME].Value = value;
                        break;
                    case (int)keyetatoconfig.PASSWORD:
                        paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD].Value = value;
                        break;
                    case (int)keyetatoconfig.SSHKEY:
                        paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY].Value = value;
                        break;
                    case (int)keyetatoconfig.LOCALDIRECTORYSEND:
                        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND].Value = value;
                        break;
                    case (int)keyetatoconfig.LOCALSENDFILEMASK:
                        paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK].Value = value;
                        break;
                    case (int)keyetatoconfig.LOCALDIRRECEIVE:
                        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE].Value = value;
                        break;
                    case (int)keyetatoconfig.LOCALDIRWORKING:
                        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING].Value = value;
                        break;
                    case (int)keyetatoconfig.REMOTEDIRECTORYSEND:
                        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND].Value = value;
                        break;
                    case (int)keyetatoconfig.REMOTEDIRRECEIVE:
                        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE].Value = value;
                        break;
                    case (int)keyetatoconfig.REMOTEFILEMASK:
                        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK].Value = value;
                        break;
                    default:
                        break;

                }
            }
        }

                /// <summary>
        /// To add the current row of the NEXUS table to a DataTable which has been created using CreateDataTable.
        /// </summary>
        public void  AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // The row is built from the current parameter values. The DataTable should come from
            // CreateDataTable so that its columns line up with the parameter order.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLetatoconfig);
        }
        /// <summary>
        ///  Checks if a column exists in the NEXUS table.
        /// </summary>
        /// <param name="ColumnName">
        /// Column name to look for. This is not case sensitive and should not 
        /// have a leading @.
        /// </param>
        /// <returns>
        /// Returns true if the column exists.
        /// </returns>
        public bool  Contains(string ColumnName)
        {
            // The lookup uses the field-name list held by the SQL interface for this table's
            // number. It only gives the right answer after Open has set that number.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetatoconfig.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Creates a DataTable structure for a NEXUS table.
        /// </summary>
        /// <returns>
        /// Returns a DataTable structure where the column names, data types and sizes correspond to those
        /// which which would be returned in a NEXUS table.
        /// The DataTable could be used for input to a SqlBulkCopy.
        /// </returns>
        public System.Data.DataTable CreateDataTable()
        {
            // The table name and the parameter types and sizes set in the constructor define the
            // DataTable's columns.
            return Utilities.CreateDataTable(_fileName, ref paramSQLetatoconfig);
        }
        /// <summary>
        /// To test if the last read located a row.
        /// </summary>
        /// <returns>
        /// Returns true if a row was found.
        /// </returns>
        public bool  Found()
        {
            return _found;
        }
        /// <summary>
        /// Gets the Maximum Length of a column in the target NEXUS table
        /// </summary>
        /// <param name="ColumnName">
        /// ColumnName to look for. This is not case sensitive and should not 
        /// have a leading @.
        /// </param>
        /// <returns>
        /// Maximum length of the column. If column does not exist, it returns -1
        /// </returns>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLetatoconfig);
        }
        /// <summary>
        ///  To get the position of a column within a parameter array
        /// </summary>
        /// <param name="ColumnName">
        /// Column name to look for. This is not case sensitive and should not 
        /// have a leading @.
        /// </param>
        /// <returns>
        /// Returns the ordinal position as an integer. If the column isn't defined
        /// in the table, -1 will be returned.
        /// </returns>
        public int  Ordinal(string ColumnName)
        {
            // Like Contains, this depends on the table number set by Open. It returns -1 for a
            // name not in the table.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetatoconfig.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Gets the Precision length of a column in the target NEXUS table
        /// </summary>
        /// <param name="ColumnName">
        /// ColumnName to look for. This is not case sensitive and should not 
        /// have a leading @.
        /// </param>
        /// <returns>
        /// Precision of the column. If column does not exist, it returns -1    
        /// </returns>
        public int  Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLetatoconfig);
        }
        /// <summary>
        /// Gets the Scale (i.e. number of decimal places) of a column in the target NEXUS table
        /// </summary>
        /// <param name="ColumnName">
        /// ColumnName to look for. This is not case sensitive and should not 
        /// have a leading @.
        /// </param>
        /// <returns>
        /// Scale of the column. (number of decimal places). If column does not exist, it returns -1
        /// </returns>
        public int  Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLetatoconfig);
        }


        /// <summary>
        /// Table number as allocated by the server 
        /// </summary>
        /// <returns>
        /// Returns the table number which will be used in the future for all sattustics about the opened table
        /// </returns>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Clear the record area. This sets the memory areas for all fields to blank.
        /// </summary>
        public override void  Clear()
    {
        paramSQLetatoconfig[(int)keyetatoconfig.RECNUM].Value = 0;
        paramSQLetatoconfig[(int)keyetatoconfig.HOSTNAME].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.USERNAME].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.PASSWORD].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.SSHKEY].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRECTORYSEND].Value = string.Empty;
        // The chained assignment sets both removal flags to false in one statement. The right-hand
        // assignment runs first and its value is reused for the left.
        paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERRECEIVE].Value = paramSQLetatoconfig[(int)keyetatoconfig.REMOVEAFTERSEND].Value = false;
        paramSQLetatoconfig[(int)keyetatoconfig.LOCALSENDFILEMASK].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRRECEIVE].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.LOCALDIRWORKING].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRECTORYSEND].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEDIRRECEIVE].Value = string.Empty;
        paramSQLetatoconfig[(int)keyetatoconfig.REMOTEFILEMASK].Value = string.Empty;
        // This chained assignment clears the SFTP flag and the read status together. After Clear,
        // Reread does nothing until a later Find or Save sets the status again.
        paramSQLetatoconfig[(int)keyetatoconfig.SFTP].Value = _status = false;
        _found = false;
    }


        /// <summary>
        /// Close this instance of this file.
        /// </summary>
        public override void  Close()
    {
        // Close only resets the local flags. It makes no call to the server and leaves the buffer
        // values and the table number untouched.
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }


        /// <summary>
        /// Delete the selected record.
        /// </summary>
        public override void Delete()
        {
            // The parameter array is passed whole, so the row removed is the one matching the
            // values now in the buffer, normally as loaded by the last Find. The buffer itself is
            // not cleared, and a Save afterwards would write those values back.
            SqlInterface.SqlDeleteRecord(ref paramSQLetatoconfig, _tableNumber);
            _status = false;
            _found = false;
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        public override void FileDef(ref int  CurrentNumberOfRows)
        {
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            int temp4 = 0;
            int temp5 = 0;
            string temp6 = string.Empty;
            // Each shorter FileDef overload fills the unused outputs with throwaway locals and
            // forwards to the next longer one. All of them end in the seven-argument form that
            // asks the server.
            FileDef(ref CurrentNumberOfRows, ref temp1, ref temp2, ref temp3, ref temp4, ref temp5, ref temp6);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        public override void FileDef(ref int  CurrentNumberOfRows, ref int  MaximumNumberOfRows)
        {
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            int temp4 = 0;
            string temp5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref temp1, ref temp2, ref temp3, ref temp4, ref temp5);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        /// <param name="NumberOfColumns">
        /// The number of columns in the file
        /// </param>
        public override void FileDef(ref int  CurrentNumberOfRows, ref int  MaximumNumberOfRows, ref int  NumberOfColumns)
        {
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            string temp4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref temp1, ref temp2, ref temp3, ref temp4);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        /// <param name="NumberOfColumns">
        /// The number of columns in the file
        /// </param>
        /// <param name="RowLength">
        /// Length in bytes of each row in the file.
        /// </param>
        public override void FileDef(ref int  CurrentNumberOfRows, ref int  MaximumNumberOfRows, ref int  NumberOfColumns, ref int  RowLength)
        {
            int temp1 = 0;
            int temp2 = 0;
            string temp3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref temp1, ref temp2, ref temp3);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        /// <param name="NumberOfColumns">
        /// The number of columns in the file
        /// </param>
        /// <param name="RowLength">
        /// Length in bytes of each row in the file.
        /// </param>
        /// <param name="Flags">
        /// Character coding of the file. This is the characer set used by this file. See the Xbase ++ User Guide for the options.
        /// Use 0 for the server default.
        /// </param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int temp1 = 0;
            string temp2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref temp1, ref temp2);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        /// <param name="NumberOfColumns">
        /// The number of columns in the file
        /// </param>
        /// <param name="RowLength">
        /// Length in bytes of each row in the file.
        /// </param>
        /// <param name="Flags">
        /// Character coding of the file. This is the characer set used by this file. See the Xbase ++ User Guide for the options.
        /// Use 0 for the server default.
        /// </param>
        /// <param name="FileVersion">
        /// Version number for the file structure. 
        /// </param>
        public override void FileDef(ref int  CurrentNumberOfRows, ref int  MaximumNumberOfRows, ref int  NumberOfColumns, ref int  RowLength, ref int  Flags, ref int  FileVersion)
        {
            string temp1 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref temp1);
        }


        /// <summary>
        /// Query the file structure of the SQL table.
        /// </summary>
        /// <param name="CurrentNumberOfRows">
        /// The number of row which currently exist. For SQL tables, NumberOfRows equals MaximiumNumberOfRows.
        /// </param>
        /// <param name="MaximumNumberOfRows">
        /// The number of row which are available. It can be 0.
        /// </param>
        /// <param name="NumberOfColumns">
        /// The number of columns in the file
        /// </param>
        /// <param name="RowLength">
        /// Length in bytes of each row in the file.
        /// </param>
        /// <param name="Flags">
        /// Character coding of the file. This is the characer set used by this file. See the Xbase ++ User Guide for the options.
        /// Use 0 for the server default.
        /// </param>
        /// <param name="FileVersion">
        /// Version number for the file structure. 
        /// </param>
        /// <param name="CompressionTable">
        /// Name of the compression table. 
        /// </param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed for SQL tables: flags 0, version 1 and no compression
            // table. Only the row counts, column count and row length come from the server.
            Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }


        /// <summary>
        /// Request information about the open SQL table.
        /// </summary>
        /// <param name="Filename">
        /// Name for the SQL table. For SQL tables this is the Alias.
        /// </param>
        /// <param name="OpenStatus">
        /// Alias open status. Values 0 - not open, 1 - opened For update 2 - opened For ready 3 - file is also related.
        /// </param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int temp1 = 0;
            FileStat(ref Filename, ref OpenStatus, ref temp1);
        }


        /// <summary>
        /// Request information about the open SQL table.
        /// </summary>
        /// <param name="Filename">
        /// Name for the SQL table. For SQL tables this is the Alias.
        /// </param>
        /// <param name="OpenStatus">
        /// Alias open status. Values: 0 - not open, 1 - opened for update 2 - opened for read
        /// </param>
        /// <param name="FileMode">
        /// Open mode. Values 0 - ISAMEX, 1 - ISAMSH, 2 - SQLEX, 3 - SQLSH
        /// </param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // These values come only from fields kept on this object. The server is not asked.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }


        /// <summary>
        /// Find a row in the table using relativeOperator of 2, 0,-1
        /// </summary>
        /// <param name="FOUND">
        /// Set to true if the matching record is located.
        /// </param>
        /// <param name="relativeOperator">
        /// Relational operator: 0 for index position, -1 for equal or after, +1 for equal or before
        /// </param>
        /// <param name="index">
        /// Index for matching
        /// </param>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // On success the fetched row's values replace the parameter values. The properties
            // then read the stored row. The same result feeds Found, Reread and the caller's flag.
            _found = SqlInterface.SqlGetRecord(ref paramSQLetatoconfig, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }


        

        /// <summary>
        /// Open this SQL table.
        /// </summary>
        public override void Open()
        {
            // The table number returned here is the handle that every later call passes to the SQL
            // interface. Calls made before Open use the default of 0.
            _tableNumber = SqlInterface.SqlOpenTable("etatoconfig");
            _fileIsOpen = true;
            _status = false;
            // Open status 1 means opened for update. The read status is reset so that Reread waits
            // for a Find.
            _openStatus = 1;
        }


        /// <summary>
        /// Relate the open table. This implementation ignores the command.
        /// </summary>
        public override void Relate()
        {

        }


        /// <summary>
        /// Read the currently record again.
        /// </summary>
        /// <remarks>
        /// Use this to refresh your internal copy of the record.
        /// </remarks>
        public override void Reread()
        {
            // Reread only goes to the server when the last Find, Save or Reread succeeded.
            // Otherwise the buffer stays as it is and Found keeps its false value.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLetatoconfig, _tableNumber);
            // This runs whether or not the server was asked, so a failed reread also blocks later
            // rereads until a Find or Save succeeds.
            _status = _found;
        }


        /// <summary>
        /// Save the memory buffer to disk
        /// </summary>
        /// <remarks>
        /// It does not clear the contents. Use ZeroFile to clear the contents.
        /// </remarks>
        public override void Save()
        {
            // The put result is used as both the found flag and the status. A failed save
            // therefore also blocks Reread and makes Found report false.
            _found = SqlInterface.SqlPutRecord(ref paramSQLetatoconfig, _tableNumber);
            _status = _found;
        }


        /// <summary>
        /// To unlock all open file in the SQL session.
        /// </summary>
        public override void Unlock()
        {

            // This unlocks everything in the SQL session, not just this table.
            SqlInterface.SqlUnlock();
        }


        /// <summary>
        /// Removes all rows from the table.
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is stored and then overwritten straight after, so Found is
            // always false once the table is emptied, whatever the server returned.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // The buffer is cleared last so that no values from a row that no longer exists are
            // left to be saved again.
            Clear();
        }

    }
}
