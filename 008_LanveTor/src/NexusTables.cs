/*
 * Loads table and field metadata from a Powerflex-style data folder into a shared
 * NameValueCollection and a DataSet data dictionary, then reads records back into DataTables.
 * readFileList parses filelist.cfg and gives each table name a key whose value is its file number
 * times Powerflex.MAXFIELD, and InsertFields adds "table_field" keys that add the field index to
 * that base. The record readers rely on this encoding: they divide a table's value by MAXFIELD to
 * get the file number to open, and they fetch each field by its "table_field" key.
 * GetScanFindRecords reads rows either through DordaRia's Sql calls or through the Powerflex find
 * calls, then filters and sorts them in memory.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace LanveTor
{
    /// <summary>
    /// All members are static, so NexusTableNames, PFXError and the fieldlist passed in by callers
    /// act as state shared by every caller.
    /// </summary>
    public class NexusTables
    {
        /// <summary>
        /// Indexed by file number as counted in filelist.cfg, starting at 1, so slot 0 is never set
        /// here and a file list with 256 or more entries would overflow the array.
        /// </summary>
        public static string[] NexusTableNames = new string[256];
        ///********************************************************** Overloads
        /// <summary>
        /// Start from the working directory
        /// </summary>
        /// <returns>0 = success, 1 = no .cfg file found</returns>
        public static int InsertTables(NameValueCollection fieldlist)
        {
            // Uses the folder that Utils.GetNexusLocation returns as the data path and otherwise
            // behaves like the two-argument overload.
            return InsertTables(Utils.GetNexusLocation(), fieldlist);
        }
        /// <summary>
        /// Use a data path that's different than the working directory
        ///     This option is available because of the manual mapping
        ///     feature so we can get the old tables into the dictionary.
        /// </summary>
        /// <returns>0 = success, 1 = no .cfg file found</returns>
        public static int InsertTables(string dataPath, NameValueCollection fieldlist)
        {
            int error = 0;
            // The "sysqueue" value in fieldlist was stored as fileNumber * MAXFIELD, so dividing
            // by MAXFIELD gives back that file number. If there is no entry, Convert.ToInt32 of
            // null gives 0, so the result is 0. The refresh runs only when this number differs
            // from Powerflex.sysqueue.
            if (Convert.ToInt32(fieldlist.Get("sysqueue")) / Powerflex.MAXFIELD != Powerflex.sysqueue)
            {//Refresh tables but do not refresh if the sho man is running
                // The error table is filled again on every refresh. Its slots are plain
                // assignments, so calling it more than once is harmless.
                buildPFXErrorMsgArray();
                // readFileList clears fieldlist before it reads, so after a failure the collection
                // may be empty or only partly filled, and 1 is returned.
                if (!readFileList( ref dataPath, ref fieldlist ))
                { error = 1; }
            }
            return error;
        }
        /// <summary>
        /// Reads filelist.cfg as a 128-byte header followed by records of 41 + 33 + 54 = 128 bytes
        /// each. Every record with a non-empty name becomes one fieldlist entry and one
        /// NexusTableNames slot. It returns false on any exception.
        /// </summary>
        public static bool readFileList(ref string dataPath, ref NameValueCollection fieldlist)
        {
            int i = 0;
            byte[] ProductName;
            string cfgFilePath = string.Empty;
            
            try
            {
                // Every key is removed, including any "table_field" entries that InsertFields
                // added before. This is why InsertFields can later find a table in the DataSet
                // that has no field keys left.
                fieldlist.Clear();
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                FileStream mFile = new FileStream(Path.Combine(dataPath, "filelist.cfg"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader br = new BinaryReader(mFile);
                
                // The 128-byte header is read only to move the stream to the first record.
                ProductName = br.ReadBytes(128);
                // The loop stops when Position reaches Length. A file whose last record is short
                // gets a shorter final read, and the null search on it can throw.
                while (mFile.Position < mFile.Length)
                {
                    // The record counter is the file number, so the first record after the header
                    // is file 1.
                    i++;
                    ProductName = br.ReadBytes(41);
                    cfgFilePath = System.Text.Encoding.ASCII.GetString(ProductName);
                    // The name ends at the first NUL. If a 41-byte slot has no NUL, IndexOf
                    // returns -1 and Substring throws, which makes the whole read return false.
                    cfgFilePath = cfgFilePath.Substring(0, cfgFilePath.IndexOf("\0"));

                    cfgFilePath = System.Text.Encoding.ASCII.GetString(ProductName);
                    cfgFilePath = cfgFilePath.Substring(0, cfgFilePath.IndexOf("\0"));
                    if (cfgFilePath.Length > 0)
                    {
                        // The key is the name with every '@' removed and lower-cased. The value is
                        // the file number times MAXFIELD. For example, record 3 stores 3 *
                        // MAXFIELD, and its fields are later stored as 3 * MAXFIELD + f.
                        fieldlist.Add(cfgFilePath.Replace("@", "").ToLower(), Convert.ToString(i * Powerflex.MAXFIELD));
                        // Uses the same normalised name as the key, so NexusTableNames[i] and
                        // fieldlist agree on what table i is called.
                        NexusTables.NexusTableNames[i] = cfgFilePath.Replace("@","").ToLower();
                    }

                    // The 33-byte and 54-byte parts of the record are read so the stream moves to
                    // the start of the next 128-byte record.
                    ProductName = br.ReadBytes(33);
                    cfgFilePath = System.Text.Encoding.ASCII.GetString(ProductName);
                    cfgFilePath = cfgFilePath.Substring(0, cfgFilePath.IndexOf("\0"));

                    ProductName = br.ReadBytes(54);
                    cfgFilePath = System.Text.Encoding.ASCII.GetString(ProductName);
                    cfgFilePath = cfgFilePath.Substring(0, cfgFilePath.IndexOf("\0"));

                }

                br.Close();
                mFile.Close();
                return true;
            }
            catch
            {
                // Any failure, such as a missing file, a slot with no NUL, or a file number past
                // 255, ends up here.
                return false;
            }
        }
        /// <summary>
        /// Inserts a table into the data dictionary
        /// </summary>
        /// <param name="dsDataDictionary">dataset to insert table into</param>
        /// <param name="tableToInsert">table name</param>
        /// <param name="fieldlist">collection of table & field names</param>
        public static int InsertFields(DataSet dsDataDictionary, string tableToInsert, NameValueCollection fieldlist)
        {
            int error = 0;
            int mmaxSize=0;
            int mrecSize=0;
            int mnumFields=0;
            int mnumRecords=0;
            int mnumIndices=0;
            int mnumBlocks=0;
            int mfileVersion=0;
            int mfieldNumber=0;
            int mfieldType=0;
            int mfieldSize=0;
            int mfieldPre=0;
            int mfieldStart=0;
            int mfieldEnd=0;
            int mfieldLength=0;
            int mindexNumber=0;
            // Looks up the table's base value and divides it by MAXFIELD to get its file number. A
            // missing key converts to 0 and so gives file 0, and a quotient outside the Int16
            // range makes Convert.ToInt16 throw.
            int mfileNumber = Convert.ToInt16( Convert.ToInt32(fieldlist.Get(tableToInsert)) / Powerflex.MAXFIELD);
            byte[] b = new byte[255];
            string str = String.Empty;
            string nullStr = "\0";
            int tableToBeIndex = 0;
            bool tableAlreadyExists = false;

            // The name comparison uses ==, so it is case-sensitive, and the loop runs to the end
            // even after a match.
            for (tableToBeIndex = 0; tableToBeIndex < dsDataDictionary.Tables.Count; tableToBeIndex++)
            {
                if (dsDataDictionary.Tables[tableToBeIndex].TableName.ToString() == tableToInsert)
                {
                    tableAlreadyExists = true;
                }
            }

            // Only a table that is new to the DataSet gets columns. Its fieldlist keys are added
            // in the same loop.
            if (tableAlreadyExists == false)
            {
                dsDataDictionary.Tables.Add(tableToInsert);
                // PclFileDef fills the ref arguments for this file number. Only mnumFields is used
                // here, to bound the field loop.
                Powerflex.PclFileDef(mfileNumber, ref mmaxSize, ref mrecSize, ref mnumFields, ref mnumRecords, ref mnumIndices, ref mnumBlocks, ref mfileVersion);
                // The loop runs from 0 to mnumFields inclusive, so field 0 is read as well. For a
                // file with 4 fields, f takes the values 0 to 4 and five names are read.
                for (int f = 0; f < mnumFields + 1; f++)
                {
                    Powerflex.PclGetFieldName(mfileNumber, f, b);
                    str = System.Text.Encoding.ASCII.GetString(b);
                    // The name is cut at the first NUL in the 255-byte buffer. The same buffer is
                    // reused for every field.
                    str = str.Substring(0, str.IndexOf(nullStr));
                    // The existing key is kept, so calling this again does not append a second
                    // value to the NameValueCollection entry.
                    if (fieldlist.Get(tableToInsert + "_" + str) == null)
                    {
                        fieldlist.Add(tableToInsert + "_" + str, Convert.ToString(mfileNumber * Powerflex.MAXFIELD + f));
                    }
                    Powerflex.PclFieldDef(mfileNumber, f, ref mfieldType, ref mfieldSize, ref mfieldPre, ref mfieldStart, ref mfieldEnd, ref mfieldLength, ref mindexNumber);
                    // A field named RECNUM always gets type 9, which makes it an Int32 column
                    // whatever type PclFieldDef reported.
                    if (str.ToUpper() == "RECNUM")
                        mfieldType = 9;
                    // A type code that is not listed below adds no column, but the field still has
                    // its fieldlist key. Such fields can be fetched by name yet have no place in
                    // the dictionary table.
                    switch (mfieldType)
                    {
                        case 0:  //text
                        case 6 :  //STRING_TYPE
                        case 18 : //STRING_GUID
                            dsDataDictionary.Tables[tableToInsert].Columns.Add(str);
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DataType = System.Type.GetType("System.String");
                            // The column's MaxLength is set to the field size from PclFieldDef.
                            dsDataDictionary.Tables[tableToInsert].Columns[str].MaxLength = mfieldSize;
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DefaultValue = "";

                            break;
                        case 1:  //numbers decimal
                        case 12 : //FPTR_TYPE
                        case 15 : //ROW_VERSION
                            dsDataDictionary.Tables[tableToInsert].Columns.Add(str);
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DataType = System.Type.GetType("System.Decimal");
                            // Caption holds the digit counts as "size*2,pre*2". A field of size 4
                            // with precision 1 gives the caption "8,2".
                            dsDataDictionary.Tables[tableToInsert].Columns[str].Caption = Convert.ToString(mfieldSize * 2) + "," + Convert.ToString(mfieldPre * 2);
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DefaultValue = 0;

                            break;
                        case 2:  //date
                        case 13: //STRING_SQLDATE
                            dsDataDictionary.Tables[tableToInsert].Columns.Add(str);
                            // Date columns get no DefaultValue, so a new row leaves them as
                            // DBNull.
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DataType = System.Type.GetType("System.DateTime");

                            break;
                        case 5: //STRING_NUL
                            dsDataDictionary.Tables[tableToInsert].Columns.Add(str);
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DataType = System.Type.GetType("System.String");
                            dsDataDictionary.Tables[tableToInsert].Columns[str].MaxLength = mfieldSize;
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DefaultValue = "";
                            break;
 
                        // Both codes become Int32 columns with a default of 0. This includes
                        // RECNUM, which was forced to type 9 above.
                        case 9:  //Autoinc
                        case 11: //unsigned int 
                            dsDataDictionary.Tables[tableToInsert].Columns.Add(str);
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DataType = System.Type.GetType("System.Int32");
                            dsDataDictionary.Tables[tableToInsert].Columns[str].DefaultValue = 0;

                            break;

                    }

                }
            }
            else
            {
                //See if RECNUM has been added to the table and field list if it has not add it.
                if (fieldlist.Get(tableToInsert + "_RECNUM") == null)
                {
                    // The table already has columns, but its field keys may have been removed by
                    // readFileList. This branch puts the keys back with the same file * MAXFIELD +
                    // f values and leaves the columns alone.
                    Powerflex.PclFileDef(mfileNumber, ref mmaxSize, ref mrecSize, ref mnumFields, ref mnumRecords, ref mnumIndices, ref mnumBlocks, ref mfileVersion);
                    for (int f = 0; f < mnumFields + 1; f++)
                    {
                        Powerflex.PclGetFieldName(mfileNumber, f, b);
                        str = System.Text.Encoding.ASCII.GetString(b);
                        str = str.Substring(0, str.IndexOf(nullStr));
                        if (fieldlist.Get(tableToInsert + "_" + str) == null)
                        {
                            fieldlist.Add(tableToInsert + "_" + str, Convert.ToString(mfileNumber * Powerflex.MAXFIELD + f));
                        }
                    }

                }

            }

            // Nothing in the method sets error, so the result is always 0. Failures from the
            // Powerflex calls or from Columns.Add surface as exceptions instead.
            return error;
        }
        /// <summary>
        /// Get records using the Powerflex structure. Generally this is used with the SHO man and workfiles.
        /// </summary>
        /// <param name="TableName">table name to retrieve the records from</param>
        /// <param name="numberOfRows">minimum number of rows to retrieve</param>
        public static DataTable GetPowerflexRecords(string dataPath, DataSet dsDataDictionary, NameValueCollection fieldlist, DataTable returnTable, string TableName, int numberOfRows)
        {
            // Reads up to numberOfRows records in primary-index order and fills one returnTable
            // row per record. Fields are taken position by position from the dictionary table's
            // columns, so returnTable must have the same columns in the same order.
            string s = string.Empty;
            int rowCounter = 0;
            int status=0;
            int pos=0;
            byte[] fieldBuffer=new byte[16384];
            // The table name is lower-cased to match the keys that readFileList wrote, and its
            // value divided by MAXFIELD gives the file number.
            int fileNumber = Convert.ToInt16( Convert.ToInt32(fieldlist.Get(TableName.ToLower())) / Powerflex.MAXFIELD);
            bool compClosed = false;

            // Registration and the data path are set up before the file is allocated or opened.
            // The status values from these calls are not checked.
            status = Powerflex.PclRegister(Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), Encoding.ASCII.GetBytes("YOUR-REGISTRATION-KEY"));
            status = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, Encoding.ASCII.GetBytes(dataPath));

            // pos is the handle used by every later call that opens, clears, finds or reads fields
            // in this file.
            pos = Powerflex.PclAllocFile(fileNumber);
            // A file that was already open is used as it is and left open afterwards. Only a file
            // opened here is closed at the end.
            if (!Powerflex.PclIsOpen(pos))
            {
                compClosed = true;
                status = Powerflex.PclOpen(pos, Encoding.ASCII.GetBytes(TableName.ToLower()), Powerflex.ETECHREADONLY); //&H8200 AMP_NORMAL + AMP_READONLY
            }

            // Resetting status means a failed open does not stop the loop by itself. The first
            // PclFind then sets the real status.
            status = 0;
            // The record buffer is cleared so that a greater-than find on index 0 starts from the
            // first record.
            Powerflex.PclClear(pos);
            // Pending window messages are handled once before the scan starts.
            Application.DoEvents();

            status = Powerflex.PclFind(pos, Powerflex.GT, 0 /* use primary index */);
            // Rows are read while the last call succeeded and fewer than numberOfRows rows have
            // been added. For example, numberOfRows = 10 on a 3-record file stops when the fourth
            // find fails.
            while ((status == 0 & rowCounter < numberOfRows))
            {
                DataRow rowReturn = returnTable.NewRow();
                for (int counter = 0; counter < dsDataDictionary.Tables[TableName].Columns.Count; counter++)
                {
                    // This call replaces status. If any field read fails, the row is still added,
                    // but no next find is made and the loop ends.
                    status = Powerflex.PclGetFieldByName(TableName.ToString() + "_" + dsDataDictionary.Tables[TableName].Columns[counter].ColumnName.ToString(), fieldlist, fieldBuffer);
                    s = System.Text.Encoding.ASCII.GetString(fieldBuffer);
                    // The value is the buffer text up to the first NUL. If the buffer has no NUL,
                    // Substring throws.
                    s = s.Substring(0, s.IndexOf("\0"));
                    switch (dsDataDictionary.Tables[TableName].Columns[counter].DataType.ToString())
                    {
                        case "System.String":
                            // String columns take the raw text without any trimming.
                            rowReturn[counter] = s;
                            break;
                        case "System.Int32":
                            try
                            {
                                // Text that does not parse as a number, including an empty field,
                                // is stored as DBNull rather than failing the row.
                                rowReturn[counter] = Convert.ToInt32(s);
                            }
                            catch
                            {
                                rowReturn[counter] = DBNull.Value;
                            }
                            break;
                        case "System.Decimal":
                            try
                            {
                                rowReturn[counter] = Convert.ToDecimal(s);
                            }
                            catch
                            {
                                rowReturn[counter] = DBNull.Value;
                            }
                            break;
                        case "System.DateTime":
                            try
                            {
                                // An all-zero date is stored as DBNull. Any other text that
                                // Convert.ToDateTime rejects also becomes DBNull through the catch
                                // below.
                                if (s == "0000/00/00")
                                {
                                    rowReturn[counter] = DBNull.Value;
                                }
                                else
                                {
                                    rowReturn[counter] = Convert.ToDateTime(s);
                                }
                            }
                            catch
                            {
                                rowReturn[counter] = DBNull.Value;
                            }
                            break;

                    }



                }
                returnTable.Rows.Add(rowReturn);
                rowCounter++;
                // The next record is fetched only if the last field read succeeded.
                if (status == 0)
                    status = Powerflex.PclFind(pos, Powerflex.GT, 0 /* use primary index */);
            }
            // PclClose is given fileNumber, not the pos handle, and PclExit runs only on this
            // path.
            if (compClosed)
            {
                status = Powerflex.PclClose(fileNumber);
                Powerflex.PclExit();
            }
            return returnTable;
        }
        /// <summary>
        /// PFXError is indexed directly by Powerflex status code. With 1210 slots it holds codes up
        /// to 1203, and any code without a message stays null.
        /// </summary>
        public static string[] PFXError = new string[1210];
        /// <summary>
        /// Fills the message for each known status code. Gaps in the numbering are left null, so a
        /// lookup should allow for a missing message.
        /// </summary>
        public static void buildPFXErrorMsgArray()
        {

            PFXError[0] = "OK";
            PFXError[1] = "Disk Full";
            PFXError[3] = "Aborted by Operator";
            PFXError[4] = "DOS Error";
            PFXError[7] = "Too many Locks or Open Files";
            PFXError[8] = "Read Error on .VLD File";
            PFXError[9] = "Write Error on .VLD File";
            PFXError[10] = "Out of memory";
            PFXError[18] = "Cannot open configuration setup file";
            PFXError[19] = "Multi-User Time Out, Busy Too Long";
            PFXError[20] = "Read Error on Index File";
            PFXError[21] = "Write Error on Index File";
            PFXError[22] = "Index File Damaged";
            PFXError[23] = "Index File Full";
            PFXError[25] = "Record Not Found";
            PFXError[28] = "Duplicate Record Not Allowed";
            PFXError[40] = "PclSortInit has not been called";
            PFXError[41] = "Find Past Beginning of File";
            PFXError[42] = "Find Past End of File";
            PFXError[43] = "Cannot Open Index File";
            PFXError[47] = "Btrieve Services not Available";
            PFXError[51] = "Cannot Update without LOCK";
            PFXError[60] = "Cannot Open .DEF File";
            PFXError[61] = "Invalid .DEF file";
            PFXError[62] = "Cannot Open .TAG File";
            PFXError[63] = "Delete Not Permitted in this File";
            PFXError[64] = "Find Not Permitted in this File";
            PFXError[65] = "Create Not Permitted in this File";
            PFXError[66] = "Editing Not Permitted in this File";
            PFXError[71] = "No Record in Memory to Delete";
            PFXError[72] = "File Not Open";
            PFXError[73] = "Field Number Out of Range";
            PFXError[74] = "Cannot Open Files Table";
            PFXError[75] = "Cannot Open .DAT File";
            PFXError[76] = "Field Number Out of Range";
            PFXError[77] = "File Number Out of Range";
            PFXError[78] = "Cannot Update Record Zero of Data File";
            PFXError[79] = "Cannot Find by This Field: Not Indexed";
            PFXError[80] = "Invalid or Missing License File";
            PFXError[81] = "Record Number Out of Range";
            PFXError[82] = "Edited Record Not Saved";
            PFXError[84] = "Field Outside Record";
            PFXError[85] = "Cannot Open .VLD File";
            PFXError[98] = "Invalid or Expired Registration";
            PFXError[99] = "Function Not Implemented";
            PFXError[1200] = "Cannot Open Tracking File";
            PFXError[1201] = "Cannot Read Tracking File";
            PFXError[1202] = "Cannot Write to Tracking File";
            PFXError[1203] = "Tracking Data Too Large for Field";
            PFXError[1130] = "Sql services not available";
            PFXError[1131] = "Cannot open Sql Table";
            PFXError[1132] = "Cannot change structure of active Sql table";
            PFXError[1133] = "Cannot open PFX tables";
            PFXError[1134] = "Invalid or missing PFX table entry";
            PFXError[1135] = "Cannot commit data to Sql database";
            PFXError[1136] = "Invalid SQL Statement for direct execution";
            PFXError[1137] = "Invalid SQL and tempory index combination";
            PFXError[1138] = "Cannot create duplicate index";
            PFXError[1140] = "Cannot allocate Sql environment";
            PFXError[1141] = "Cannot allocate Sql connection";
            PFXError[1142] = "Cannot connect to Sql database";
            PFXError[1150] = "Cannot allocate Sql statement handle";
            PFXError[1151] = "Cannot bind to Sql column";
            PFXError[1152] = "Cannot free Sql statement handle";
            PFXError[1153] = "Cannot prepare Sql statement";
            PFXError[1154] = "Cannot set a parameter to Sql statement";
            PFXError[1155] = "Cannot Execute Sql statement";
            PFXError[1156] = "Cannot retrieve data from Sql table";
            PFXError[1157] = "Cannot get column info for Sql table";
            PFXError[1158] = "Cannot get cursor name for Sql statement";
            PFXError[1160] = "Invalid transaction state";
            PFXError[1161] = "Invalid transaction sequence";
            PFXError[1162] = "Unique indexes not supported";
            PFXError[1163] = "Cannot get type information";
            PFXError[1164] = "Cannot convert this SQL Type";
            PFXError[1166] = "Cannot update in aborted transaction";
            PFXError[1167] = "SQL statment is too long";
            PFXError[1168] = "Cannot set locking in statement option";
            PFXError[1169] = "Cannot get column information from table";
            PFXError[1170] = "SQL table is not open";
            PFXError[1171] = "Function not supported by this SQL driver";
            PFXError[1172] = "Cannot change connection during transaction";


        }
        /// <summary>
        /// Reads up to numberOfRows records from a seed value in ascending or descending index
        /// order, using either Sql or Powerflex. It then applies whereConstraint and sorts the
        /// result ascending by returnTable column 1. realFieldNames[1] is the seed field, and each
        /// entry in realFieldNames maps by position to a returnTable column.
        /// </summary>
        public static DataTable GetScanFindRecords(string dataPath, string tableName, string[] realFieldNames, string whereConstraint, string indexOrder, string seedIndex, int numberOfRows, DataSet dsDataDictionary, NameValueCollection fieldlist, DataTable returnTable, bool ascTrueOrDescFalse)
        {
            string whereConstraintTemp = string.Empty;
            // A blank or whitespace-only constraint stays empty, and Select treats an empty filter
            // as matching every row.
            if (whereConstraint.Trim().Length > 0)
            {
                whereConstraintTemp = whereConstraint.Trim();
            }

            string s = string.Empty;
            int rowCounter = 0;
            int status = 0;
            int pos = 0;
            byte[] fieldBuffer = new byte[16384];
            // The table name is lower-cased so it matches the fieldlist keys and the dictionary
            // table name on both paths.
            tableName = tableName.ToLower();

            // Rows from any earlier call are removed before the new rows are loaded.
            returnTable.Clear();
            if (Utils.useSql) //if Sql available then this option is used not udp
            {
                bool hasRow = false;
                // The Sql path clones its schema from Utils.DsDataDictionary, not from the
                // dsDataDictionary argument. Its one row is the search key that SqlGetRecord reads
                // from and fills.
                DataTable dtSql = Utils.DsDataDictionary.Tables[tableName].Clone();
                DataRow drSqlRow = dtSql.NewRow();
                dtSql.Rows.Add(drSqlRow);

                if (seedIndex.Trim() != "")
                {
                    // The seed is written into the column named by realFieldNames[1], so at least
                    // two field names are needed when a seed is given.
                    dtSql.Rows[0][realFieldNames[1]] = seedIndex.Trim();
                }

                if (ascTrueOrDescFalse)
                {
                    // indexOrder is parsed as a name, or numeric text, of the Index enum. Text
                    // that does not parse makes Enum.Parse throw. Ascending starts at the first
                    // record that is greater than or equal to the seed.
                    hasRow = DordaRia.SqlGetRecord(ref dtSql, "GE", Convert.ToInt32(System.Enum.Parse(typeof(Index), indexOrder.Trim())));

                }
                else
                {
                    hasRow = DordaRia.SqlGetRecord(ref dtSql, "LE", Convert.ToInt32(System.Enum.Parse(typeof(Index), indexOrder.Trim())));

                }
                returnTable.BeginLoadData();
                // Constraints are cleared so that rows with partly copied columns can be added
                // while data loading is suspended.
                returnTable.Constraints.Clear();

                while (hasRow & rowCounter < numberOfRows)
                {
                    DataRow rowReturn = returnTable.NewRow();
                    // The row is added before it is filled, and is then written through its index
                    // Rows.Count - 1.
                    returnTable.Rows.Add(rowReturn);
                    for (int counter = 0; counter < realFieldNames.Length; counter++)
                    {
                        if (dtSql.Columns.Contains(realFieldNames[counter].ToLower()))
                        {
                            // Only names that exist in the Sql schema are copied, each into
                            // returnTable column counter, so any other column keeps its default.
                            returnTable.Rows[returnTable.Rows.Count - 1][counter] = dtSql.Rows[0][realFieldNames[counter]];
                        }
                    }
                    rowCounter++;
                    // When DordaRia.systemTable is set, only the first record is returned.
                    if (!DordaRia.systemTable)
                    {
                        if (ascTrueOrDescFalse)
                        {
                            hasRow = DordaRia.SqlGetRecord(ref dtSql, "GT", Convert.ToInt32(System.Enum.Parse(typeof(Index), indexOrder.Trim())));

                        }
                        else
                        {
                            hasRow = DordaRia.SqlGetRecord(ref dtSql, "LT", Convert.ToInt32(System.Enum.Parse(typeof(Index), indexOrder.Trim())));

                        }
                    }
                    else
                    {
                        hasRow = false;
                    }

                }
                returnTable.EndLoadData();


            }
            else // Process using the UDP
            {

                // The same file-number derivation as in GetPowerflexRecords: the table's value
                // divided by MAXFIELD.
                int fileNumber = Convert.ToInt16(Convert.ToInt32(fieldlist.Get(tableName)) / Powerflex.MAXFIELD);
                bool compClosed = false;

                status = Powerflex.PclRegister(Encoding.ASCII.GetBytes("EXAMPLE LICENSEE"), Encoding.ASCII.GetBytes("YOUR-REGISTRATION-KEY"));
                status = Powerflex.PclSetConfig(Powerflex.CFG_DATAPATH, Encoding.ASCII.GetBytes(dataPath));


                pos = Powerflex.PclAllocFile(fileNumber);
                if (!Powerflex.PclIsOpen(pos))
                {
                    compClosed = true;
                    status = Powerflex.PclOpen(pos, Encoding.ASCII.GetBytes(tableName), Powerflex.ETECHREADONLY); //&H8200 AMP_NORMAL + AMP_READONLY
                }

                status = 0;
                Powerflex.PclClear(pos);
                Application.DoEvents();

                if (seedIndex.Trim() != "")
                {
                    // The seed is put into the record buffer under realFieldNames[1] so that the
                    // find below starts from it. With no seed, the cleared buffer is used.
                    status = Powerflex.PclPutFieldByName(tableName + "_" + realFieldNames[1], fieldlist, System.Text.Encoding.ASCII.GetBytes(seedIndex.Trim()));
                }
                if (ascTrueOrDescFalse)
                {
                    // GE on the chosen index gives the first record at or after the seed. The
                    // descending branch uses LE, so the scan starts at or before the seed.
                    status = Powerflex.PclFind(pos, Powerflex.GE, (int)System.Enum.Parse(typeof(Index), indexOrder.Trim()));
                }
                else
                {
                    status = Powerflex.PclFind(pos, Powerflex.LE, (int)System.Enum.Parse(typeof(Index), indexOrder.Trim()));
                }
                returnTable.BeginLoadData();
                // The loop follows the same rules as GetPowerflexRecords. Rows are read while the
                // last call succeeded and the count is below numberOfRows, and a failed field read
                // ends the loop after its row.
                while ((status == 0 & rowCounter < numberOfRows))
                {
                    DataRow rowReturn = returnTable.NewRow();
                    for (int counter = 0; counter <= realFieldNames.GetUpperBound(0); counter++)
                    {
                        // Fields are fetched in realFieldNames order and stored by the same
                        // position in returnTable.
                        status = Powerflex.PclGetFieldByName(tableName + "_" + realFieldNames[counter], fieldlist, fieldBuffer);
                        s = System.Text.Encoding.ASCII.GetString(fieldBuffer);
                        s = s.Substring(0, s.IndexOf("\0"));
                        // The column type is found by the upper-cased field name in the dictionary
                        // table. A type outside the four cases leaves that cell at its default.
                        switch (dsDataDictionary.Tables[tableName].Columns[realFieldNames[counter].ToUpper()].DataType.ToString())
                        {
                            case "System.String":
                                rowReturn[counter] = s;
                                break;
                            case "System.Int32":
                                try
                                {
                                    rowReturn[counter] = Convert.ToInt32(s);
                                }
                                catch
                                {
                                    rowReturn[counter] = DBNull.Value;
                                }
                                break;
                            case "System.Decimal":
                                try
                                {
                                    rowReturn[counter] = Convert.ToDecimal(s);
                                }
                                catch
                                {
                                    rowReturn[counter] = DBNull.Value;
                                }
                                break;
                            case "System.DateTime":
                                try
                                {
                                    if (s == "0000/00/00")
                                    {
                                        rowReturn[counter] = DBNull.Value;
                                    }
                                    else
                                    {
                                        rowReturn[counter] = Convert.ToDateTime(s);
                                    }
                                }
                                catch
                                {
                                    rowReturn[counter] = DBNull.Value;
                                }
                                break;
                        }

                    }
                    returnTable.Rows.Add(rowReturn);
                    rowCounter++;
                    // GT and LT step to the next record in the direction chosen at the start.
                    if (status == 0)
                        if (ascTrueOrDescFalse)
                        {
                            status = Powerflex.PclFind(pos, Powerflex.GT, (int)System.Enum.Parse(typeof(Index), indexOrder.Trim()));
                        }
                        else
                        {
                            status = Powerflex.PclFind(pos, Powerflex.LT, (int)System.Enum.Parse(typeof(Index), indexOrder.Trim()));
                        }
                }
                // As in GetPowerflexRecords, only a file opened here is closed, using fileNumber,
                // and PclExit is called.
                if (compClosed)
                {
                    status = Powerflex.PclClose(fileNumber);
                    Powerflex.PclExit();
                }
                returnTable.EndLoadData();

            }

            // The filter is applied after the row limit, so fewer than numberOfRows rows can come
            // back. Sorting is always ascending on column 1. For example, a descending scan from
            // seed "M" with a limit of 3 might collect M, L and K, and they are returned as K, L,
            // M.
            DataTable dtOrdered = returnTable.Clone();
            // The sort key is returnTable's second column, so returnTable needs at least two
            // columns even when no seed is given.
            DataRow[] drOrder = returnTable.Select(whereConstraintTemp, returnTable.Columns[1].ColumnName + " asc");
            dtOrdered.BeginLoadData();
            foreach (DataRow dr in drOrder)
            {
                dtOrdered.ImportRow(dr);
            }
            dtOrdered.EndLoadData();
            return dtOrdered;
        }
    }
}
