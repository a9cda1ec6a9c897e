/*
 * Computes customer and supplier line prices, discounts and taxes against a SQL Server database,
 * and writes the tax results back onto header and detail records. One SqlConnection and a set of
 * reused SqlCommand objects serve every lookup; each lookup opens the connection when it is
 * closed, and closes it afterwards only when DoNotCloseSqlServerConnection is false. GetSysistax,
 * GetArmaster and GetSamaster keep their last row in public fields, so a repeat call for the same
 * key skips the query. The usual flow is this: GetTaxTable loads taxTabDef, a clone becomes
 * taxTab, CalculateTax fills in each tax's amount, and the Read and Write methods carry those
 * figures through taxHeaderData and Sysdttax rows.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;

using MireFen.Models;

using Brarara;
#endregion Imports

namespace MireFen
{
    /// <summary>
    /// Methods pass state to each other through instance fields rather than arguments, so the order
    /// of calls matters. InitTaxHeaderData and ReadTaxHeaderData need armasterCode or apmasterCode
    /// set first. EnterTaxDetailData works on whatever taxTab the last Init, Read or extension call
    /// built. The Write methods copy out the taxHeaderData that those calls built up.
    /// </summary>
    public class clsDiscountTax
    {
        #region Constructors, Destructors
        
        /// <summary>
        /// Initialise_Control_Flags runs at once and queries sysvars and Syscont, so the server
        /// must be reachable during construction. An empty connection string makes that first query
        /// throw from SQLOpenConnection. This overload leaves DoNotCloseSqlServerConnection at its
        /// field default of true, so the connection stays open after each lookup.
        /// </summary>
        public clsDiscountTax(string ConnectionString)
        {
            sSqlConnectionString = ConnectionString;
            // The connection string is kept in two places: SQLOpenConnection checks the string
            // field, while Open uses the copy on dbConnection.
            dbConnection.ConnectionString = ConnectionString;
            Initialise_Control_Flags();
        }

        /// <summary>
        /// Passing false for doNotCloseConnection makes SQLCloseConnection close the connection at
        /// the end of every lookup. Passing true keeps it open across calls, as the other
        /// constructor does.
        /// </summary>
        public clsDiscountTax(string connectionString, bool doNotCloseConnection)
        {
            this.sSqlConnectionString = connectionString;
            this.dbConnection.ConnectionString = connectionString;
            // This is set before Initialise_Control_Flags, so the start-up queries already follow
            // the chosen close behaviour.
            this.DoNotCloseSqlServerConnection = doNotCloseConnection;
            Initialise_Control_Flags();
        }

        #endregion

        #region Declarations
        /// <summary>
        /// Every command in the class shares this one connection. A command gets it either in
        /// SQLOpenConnection, on the open that finds it closed, or in the SetParameters methods.
        /// </summary>
        public SqlConnection dbConnection = new SqlConnection();
        /// <summary>
        /// Only ExecuteSql uses this command, for text queries. Its parameters are cleared on each
        /// call.
        /// </summary>
        internal SqlCommand dbCommandSql = new SqlCommand();
        /// <summary>
        /// Every master-record and tax-table lookup reuses this command. Each lookup clears the
        /// parameters and sets CommandText before it executes, and closes its reader before it
        /// returns.
        /// </summary>
        internal SqlCommand dbCommandSqlStoredProcedure = new SqlCommand();
        /// <summary>
        /// These three discount commands keep their parameter lists between calls. An empty
        /// CommandText marks a command as not yet set up. GetDiscount and GetBulkDiscount test for
        /// that before calling the private SetParameters method.
        /// </summary>
        internal SqlCommand dbCommandSqlSPSoProdGroupS = new SqlCommand();
        internal SqlCommand dbCommandSqlSPSoProdGroupP = new SqlCommand();
        internal SqlCommand dbCommandSqlSPSoProdGroupPBulk = new SqlCommand();
        /// <summary>
        /// DiscountGetRebateSetParameters fixes the parameter positions on this command, and
        /// GetDiscountRebate reads them by index: 1 is the stock code, 10 the price, 11 the percent
        /// and 12 the found flag.
        /// </summary>
        internal SqlCommand dbCommandSqlSPDiscountRebate = new SqlCommand();
        /// <summary>
        /// This reader field is shared by the lookups that run through dbCommandSql and
        /// dbCommandSqlStoredProcedure. Each lookup reassigns, closes and disposes it.
        /// </summary>
        internal SqlDataReader dbReader;
        /// <summary>
        /// Any value above zero turns on the LogToTextFile calls spread through the lookups. At
        /// zero or less, the only lines logged are the unconditional exception lines in ExecuteSql,
        /// GetResellerOrContractRebate and GetSysycontSubStrings.
        /// </summary>
        internal int inDebug;
        internal bool dbConnect;
        /// <summary>
        /// Holds the last Sysbrnch result read by the GetDiscount overload that takes a sales
        /// branch.
        /// </summary>
        internal DataTable _Sysbrnch;
        public string sSqlConnectionString = string.Empty;

        /// <summary>
        /// Size cap in bytes. Once the log file reaches 2,000,000 bytes, LogToTextFile stops
        /// appending, and later messages are dropped rather than written to a new file.
        /// </summary>
        internal int LogMaxSize = 2000000;
        /// <summary>
        /// True by default, so SQLCloseConnection leaves the connection open. In this class only
        /// the two-argument constructor sets it.
        /// </summary>
        internal bool DoNotCloseSqlServerConnection = true;

        internal string _LogFile = "";
        internal string _LogFilePath = "";
        /// <summary>
        /// The LogFile and LogFilePath setters keep this in step. It stays empty, and logging stays
        /// off, until one of those setters runs.
        /// </summary>
        internal string _LogFilePathAndName = string.Empty;

        /// <summary>
        /// Master tax list for the current customer or supplier. GetTaxTable fills it and orders it
        /// through SetCalculationOrder and Sort. Calculations do not run on this list; CloneArray
        /// copies it into taxTab first.
        /// </summary>
        public ArrayList taxTabDef = new ArrayList();

        /// <summary>
        /// Working copy of the tax list, filled by CalculateTax and by the Read and Write detail
        /// methods. It is null until a method that calls CloneArray has run. Until then,
        /// EnterTaxDetailData and WriteTaxDetailData_CL throw on it.
        /// </summary>
        public ArrayList taxTab = null;

        /// <summary>
        /// Per-document header accumulator holding six applicable flags, exemptions, amounts and NR
        /// amounts, plus the totals and the TAX_DEL_STATE value. InitTaxHeaderData or
        /// ReadTaxHeaderData fills it, WriteTaxDetailData_CL adjusts it line by line, and
        /// WriteTaxHeaderData_CL copies it out.
        /// </summary>
        public TaxHeaderData taxHeaderData = new TaxHeaderData();
        /// <summary>
        /// Offsets into the PropertyInfo arrays that the header *TaxFields methods return. Offsets
        /// 0-5 are the six amounts, 6 the total, 7-12 the six exemptions, 13 TAX_DEL_STATE, 14-19
        /// the six NR amounts and 20 the NR total. The Artrans, Arstand, Soquohea and Soheader
        /// arrays end at index 13, so offsets 14 and 20 are valid only on the 21-entry Aptrans and
        /// Poheader arrays.
        /// </summary>
        public ushort propHeaderOffset_TaxAmount = 0;
        public ushort propHeaderOffset_TaxTotal = 6;
        public ushort propHeaderOffset_Exemption = 7;
        public ushort propHeaderOffset_TaxDelState = 13;
        public ushort propHeaderOffset_TaxNRAmount = 14;
        public ushort propHeaderOffset_TaxNRTotal = 20;

        /// <summary>
        /// Six empty exemptions. PriceTaxEx passes these so that no customer exemption blocks a tax
        /// while tax is being taken out of a tax-inclusive price.
        /// </summary>
        internal string[] blankTaxExemption = { "", "", "", "", "", "" };

        /// <summary>
        /// Read from Syscont rm_install. When it is false, ContractRebatePrice returns false
        /// without touching the database.
        /// </summary>
        public bool RM_Install;
        /// <summary>
        /// True only when RM_Install is on, S6 position 7 is Y and positions 8-9 parse to a price
        /// code from 1 to 15.
        /// </summary>
        public bool ResellerRebateActive;
        public decimal ResellerPriceCode;
        /// <summary>
        /// Number of decimal places used by most discount roundings. It is read from S6 position 28
        /// and forced to 4 when it falls outside 1 to 4.
        /// </summary>
        public int Disc_NexgdNumPlaces;
        public bool Disc_Multi_Warehouse;

        /// <summary>
        /// When true, GetDiscount and GetBulkDiscount call the short query overloads, which set
        /// only per-line parameters. The caller must already have run the matching public
        /// SetParameters or SetPrameters method with debtor, category and date.
        /// </summary>
        private bool _GetDiscParamsSetOutsideOfLoop = false;

        /// <summary>
        /// First character of Syscont dr_tax_round, padded so that an empty value becomes a space.
        /// The line-level CalculateTax uses it for customer lines; supplier lines always use E.
        /// </summary>
        public string DR_TAX_ROUND = string.Empty;

        /// <summary>
        /// Debtor and stock code of the GetDiscount call in progress. CalculateDiscountAmount
        /// passes them to PriceTaxEx for price-code rows whose level is tax-inclusive.
        /// </summary>
        public string Disc_Debtor = string.Empty;
        public string Disc_StockCode = string.Empty;
        /// <summary>
        /// Rounding type and step loaded from sysvars SA$QDPRICE$ROUND. A type of Y, U or D with a
        /// positive step turns on step rounding for Q and M discount rows. A value that fails to
        /// parse leaves N and zero.
        /// </summary>
        public string Disc_GDQDPriceRType = string.Empty;
        public Decimal Disc_GDQDPriceRound = 0.00M;
        /// <summary>
        /// Position 31 of Syscont S2. CalculateDiscountAmount reads F, L or H from it to pick which
        /// discount row wins.
        /// </summary>
        public string Disc_Sa_Price_Type = string.Empty;
        /// <summary>
        /// First character of SA_SPARE. U makes margin rows mark up cost; any other value divides
        /// cost by one minus the margin.
        /// </summary>
        public string Disc_Sa_Margin_Type = string.Empty;
        /// <summary>
        /// Five characters from S2 positions 44-48. When D, A, C or M appears here, rows with that
        /// code also take the customer discount, provided the row's first column is Y.
        /// </summary>
        public string Disc_Sa_Use_CustDisc = string.Empty;
        /// <summary>
        /// Trimmed Syscont so_prod_group. S or B allows the stock-level discount query, and P or B
        /// allows the product-group and bulk queries. An empty value allows all of them, since
        /// every string contains the empty string.
        /// </summary>
        public string Disc_So_Prod_Group = string.Empty;
        /// <summary>
        /// One of S, A or L, and forced to S otherwise. It selects standard, average or last cost
        /// as the base for margin rows.
        /// </summary>
        public string Disc_mtype_costmeth = string.Empty;
        /// <summary>
        /// One flag per price level, read from S5 positions 40-54. A true flag means that level
        /// holds a tax-inclusive price, so PriceCodePrice and C discount rows take the tax out with
        /// PriceTaxEx before using it.
        /// </summary>
        public bool[] Disc_PriceIsTaxInclusive = new bool[15];

        /// <summary>
        /// The warehouse GetSamaster found when it was called with an empty warehouse in
        /// multi-warehouse mode. It lets a later empty-warehouse call reuse the cached row.
        /// </summary>
        public string defaultWarehouse = string.Empty;
        public string samasterWarehouse = string.Empty;
        public string samasterCode = string.Empty;
        public string samasterProdGroup = string.Empty;
        public string saprdgrpGroupCatg = string.Empty;
        /// <summary>
        /// The cached stock row's fifteen price levels, indexed by price code minus one. They are
        /// passed to CloneArray so that percentage taxes can be based on a price level.
        /// </summary>
        public decimal[] samasterPrice = new decimal[15];
        public string samasterPrefSupplier = string.Empty;
        public decimal samasterUnitsPerOuter = decimal.Zero;
        public decimal samasterBoxDiscount = decimal.Zero;
        public decimal samasterStandardCost = decimal.Zero;
        public decimal samasterAverageCost = decimal.Zero;
        public decimal samasterLastCost = decimal.Zero;
        /// <summary>
        /// Costing and pricing units start at one, but ClearSamasterFieldsValue sets them to zero.
        /// The tax methods turn a zero pricing unit back into one before dividing by it.
        /// </summary>
        public decimal samasterCostingUnit = decimal.One;
        public decimal samasterPricingUnit = decimal.One;

        /// <summary>
        /// The debtor whose row is cached in the armaster fields. GetArmaster skips the query when
        /// asked for this code again.
        /// </summary>
        public string armasterCode = string.Empty;
        public string armasterSalesBranch = string.Empty;
        public string armasterCustCategory = string.Empty;
        /// <summary>
        /// Six user categories, which ContractRebatePrice sends to the rebate stored procedure.
        /// </summary>
        public string[] armasterUserCategory = new string[6];
        /// <summary>
        /// Six exemption codes, one per tax index. InitTaxHeaderData treats a non-empty entry as
        /// marking that tax exempt.
        /// </summary>
        public string[] armasterTaxExemption = new string[6];
        public string armasterTaxDelState = string.Empty;
        public decimal armasterDiscount = decimal.Zero;
        public decimal armasterPriceCode = decimal.Zero;
        /// <summary>
        /// Default warehouse of the debtor's branch, returned as the last column of the debtor
        /// query. The GetDiscount overload that takes no warehouse uses it.
        /// </summary>
        public string sysbrnchDefaultWarehse = string.Empty;

        /// <summary>
        /// Type and code of the cached sysistax row. GetSysistax reuses the arrays below while both
        /// still match.
        /// </summary>
        public string sysistaxType = string.Empty;
        public string sysistaxCode = string.Empty;
        /// <summary>
        /// Six-slot arrays indexed by tax index minus one, holding an override tax code, an
        /// override flat value and a recovery rate per tax. Zero means no override.
        /// </summary>
        public decimal[] sysistaxTaxCode = new decimal[6];
        public decimal[] sysistaxFlatValue = new decimal[6];
        public decimal[] sysistaxRecoveryRateValue = new decimal[6];

        /// <summary>
        /// Result of GetSaresell. Zero means no matching row, and ResellerRebatePrice then returns
        /// false.
        /// </summary>
        public int saresellRecnum = 0;
        /// <summary>
        /// InitTaxDetailData and EnterTaxDetailData use this as the pricing unit for supplier stock
        /// lines (CSType S).
        /// </summary>
        public decimal saaltsupCostingUnit = decimal.Zero;

        public string apmasterCode = string.Empty;
        /// <summary>
        /// Six supplier exemption codes, used in place of the debtor codes whenever CSType is not
        /// C.
        /// </summary>
        public string[] apmasterTaxExemption = new string[6];

        /// <summary>
        /// Reader for the three discount queries, kept separate from dbReader. Each query closes it
        /// before returning.
        /// </summary>
        internal SqlDataReader dbReaderDiscount;
        internal int ErrorCode;

        #endregion

        #region Properties
        
        /// <summary>
        /// Write-only; sets the logging level held in inDebug.
        /// </summary>
        public int iDebug
        {
            set
            { inDebug = value; }
        }

        /// <summary>
        /// Each setter rebuilds the full path with Path.Combine, so LogFilePath and LogFile can be
        /// set in either order.
        /// </summary>
        public string LogFile
        {
            set
            {
                _LogFile = value;
                _LogFilePathAndName = System.IO.Path.Combine(_LogFilePath, _LogFile);
            }
        }

        public string LogFilePath
        {
            set
            {
                _LogFilePath = value;
                _LogFilePathAndName = System.IO.Path.Combine(_LogFilePath, _LogFile);
            }
        }

        private ushort _iDateFormat = 1;
        /// <summary>
        /// Selects the NexusDate layout: 2 puts the month first, 3 the year first, and any other
        /// value the day first. The default is 1.
        /// </summary>
        public ushort iDateFormat
        {
            get
            { return _iDateFormat; }
            set
            { _iDateFormat = value; }
        }

        /// <summary>
        /// Wraps _GetDiscParamsSetOutsideOfLoop; true switches the discount lookups to their short
        /// per-line overloads.
        /// </summary>
        public bool GetDiscParamsSetOutsideOfLoop
        {
            get { return _GetDiscParamsSetOutsideOfLoop; }
            set { _GetDiscParamsSetOutsideOfLoop = value; }
        }

        #endregion Properties
        
        #region General Functions

        /// <summary>
        /// If dbConnection is already open, nothing is reassigned and true is returned; this is how
        /// repeated lookups share one connection. On failure, the error is logged when debugging is
        /// on and rethrown as a plain Exception with a SQLOpenConnection1 or SQLOpenConnection2
        /// prefix, so the original exception type is lost.
        /// </summary>
        internal bool SQLOpenConnection(string dbConnectionString, string dbConnectionType)
        {
            try
            {
                if (string.IsNullOrEmpty(sSqlConnectionString))
                {
                    throw new System.Exception("Empty database connection string");
                }
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "SQLOpenConnection1"); }
                throw new System.Exception("SQLOpenConnection1:ex:" + ex.Message);
            }

            try
            {
                if (dbConnection.State == ConnectionState.Closed)
                {
                    // The commands receive the connection, and the stored-procedure command its
                    // CommandType, only here, on the change from closed to open. The assignments
                    // stay on the command objects, so later calls that find the connection open
                    // can skip this block.
                    dbConnection.Open();

                    dbCommandSql.Connection = dbConnection;

                    dbCommandSqlStoredProcedure.Connection = dbConnection;
                    dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "SQLOpenConnection2"); }
                throw new System.Exception("SQLOpenConnection2:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Closes the connection only when DoNotCloseSqlServerConnection is false and the
        /// connection is open; otherwise it returns true and does nothing. Callers run it from
        /// finally blocks, so an exception thrown by the close replaces any exception the lookup
        /// itself threw.
        /// </summary>
        internal bool SQLCloseConnection()
        {
            if (!(DoNotCloseSqlServerConnection))
            {
                try
                {
                    if (dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                    }
                    return true;
                }
                catch (System.Exception ex)
                {
                    if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "SQLCloseConnection"); }
                    throw new System.Exception("SQLCloseConnection:ex:" + ex.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes nothing when the path, the message or the source is empty. An existing file is
        /// appended to only while it is under LogMaxSize bytes, and a missing file is created. An
        /// error during the write comes back as a WriteToFile exception, so a bad log path turns a
        /// debug log call into an exception in the caller.
        /// </summary>
        internal void LogToTextFile(string msg, string source)
        {
            if (((_LogFilePathAndName != "") && (msg != "")) && (source != ""))
            {
                if (File.Exists(_LogFilePathAndName))
                {
                    FileInfo fi1 = new FileInfo(_LogFilePathAndName);
                    long lengthInBytes = fi1.Length;
                    if (lengthInBytes < LogMaxSize)
                    {
                        WriteToFile(msg, source, FileMode.Append);
                    }
                }
                else
                {
                    WriteToFile(msg, source, FileMode.Create);
                }
            }
        }

        /// <summary>
        /// Each call opens and closes the file and writes one line: the local time, then " In
        /// function ", the source and the message.
        /// </summary>
        private void WriteToFile(string msg, string source, FileMode fileMode)
        {
            try
            {
                using (FileStream fs1 = new FileStream(_LogFilePathAndName, fileMode))
                {
                    using (System.IO.StreamWriter sw1 = new StreamWriter(fs1))
                    {
                        sw1.WriteLine(System.DateTime.Now.ToString() + " In function " + source + " " + msg);
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("WriteToFile:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Loads the control values that the discount and tax methods read from fields. sysvars
        /// supplies the price rounding step and the cost method. Syscont supplies tax rounding,
        /// price type, customer-discount codes, warehouse mode, decimal places, reseller settings
        /// and tax-inclusive levels. The method is public, so a caller can run it again.
        /// </summary>
        public void Initialise_Control_Flags()
        {
            GetSysvarsSubStrings();
            GetSysycontSubStrings();
        }
        #endregion General Functions

        #region Sysistax Table

        /// <summary>
        /// Emptying the type and code defeats the cache check in GetSysistax. The loop zeroes the
        /// tax-code and flat-value arrays, and CalculateTax reads zero as "no override" for that
        /// tax index.
        /// </summary>
        public void ClearSysistaxFieldsValue()
        {
            sysistaxType = string.Empty;
            sysistaxCode = string.Empty;
            for (short counter = 0; counter < 6; counter++)
            {
                sysistaxTaxCode[counter] = decimal.Zero;
                sysistaxFlatValue[counter] = decimal.Zero;
            }
        }

        /// <summary>
        /// Loads per-item override tax codes, flat values and recovery rates, for a stock code
        /// (Type S) or a dissection (Type R). The result is cached by type and code. When the
        /// procedure returns no rows, the cache key stays empty, so the same request queries again
        /// next time. If several rows come back, the last row's values remain.
        /// </summary>
        public void GetSysistax(string Type, string Code)
        {
            // Cache hit: the arrays still hold this item's values, so the database is not touched.
            if ((sysistaxType.CompareTo(Type) == 0) && (sysistaxCode.CompareTo(Code) == 0))
            {
                return;
            }

            // Clearing first means that an item with no row, or a failed query, leaves zero
            // overrides rather than the previous item's values.
            ClearSysistaxFieldsValue();

            string spSysistaxDataByTypeAndCode = "nx_DiscountTaxGetSysistaxDataByTypeAndCode";

            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0)
                {
                    LogToTextFile("nx_DiscountTaxGetSysistaxDataByTypeAndCode:" + spSysistaxDataByTypeAndCode +
                        "-Type:" + Type + "-Code:" + Code,
                        "nx_DiscountTaxGetSysistaxDataByTypeAndCode");
                }

                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = spSysistaxDataByTypeAndCode;

                // Sized to one character for the type and 25 for the code.
                dbCommandSqlStoredProcedure.Parameters.Add("@Type", SqlDbType.VarChar, 1).Value = Type;
                dbCommandSqlStoredProcedure.Parameters.Add("@Code", SqlDbType.VarChar, 25).Value = Code;

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if ((dbReader.HasRows))
                {
                    while (dbReader.Read())
                    {
                        sysistaxType = Type;
                        sysistaxCode = Code;
                        // The columns come in three blocks of six, each in tax-index order: 0-5
                        // tax codes, 6-11 flat values, 12-17 recovery rates.
                        for (int counter = 0; counter < 6; counter++)
                        {
                            sysistaxTaxCode[counter] = dbReader.GetDecimal(counter);
                            sysistaxFlatValue[counter] = dbReader.GetDecimal(6 + counter);
                            sysistaxRecoveryRateValue[counter] = dbReader.GetDecimal(12 + counter);
                        }
                    }
                }
                dbReader.Close();
                dbReader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetSysistax"); }
                throw new System.Exception("GetSysistax:ex:" + ex.Message);
            }
            finally
            {
                // Closes the connection only if DoNotCloseSqlServerConnection is false; see
                // SQLCloseConnection.
                dbConnect = this.SQLCloseConnection();
            }
        }

        #endregion Sysistax Table

        #region Debtors Tax Calculations Functions

        /// <summary>
        /// Maps a two-letter transaction type to three Sysdttax flags: IN_OUT (O or I), POS_NEG (P
        /// or N) and REPORT_TYPE (blank, R, P or S). For example, DC gives O, N and blank, and PO
        /// gives I, P and P. An unknown type blanks all three and throws, which stops
        /// WriteTaxDetailData_CL before it writes any row.
        /// </summary>
        public void SetTaxDetailFlags(string sTranType, ref string sInOut, ref string sPosNeg, ref string sReportType)
        {
                switch (sTranType)
                {
                    case "DI":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "DC":
                        sInOut = "O";
                        sPosNeg = "N";
                        sReportType = "";
                        break;
                    case "DD":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "R";
                        break;
                    case "DJ":
                        sInOut = "O";
                        sPosNeg = "N";
                        sReportType = "R";
                        break;
                    case "ST":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "CI":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "CC":
                        sInOut = "I";
                        sPosNeg = "N";
                        sReportType = "";
                        break;
                    case "CD":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "R";
                        break;
                    case "CJ":
                        sInOut = "I";
                        sPosNeg = "N";
                        sReportType = "R";
                        break;
                    case "PO":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "P";
                        break;
                    case "PC":
                        sInOut = "I";
                        sPosNeg = "N";
                        sReportType = "P";
                        break;
                    case "PH":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "SO":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "S";
                        break;
                    case "SQ":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "BI":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "R";
                        break;
                    case "BX":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "R";
                        break;
                    case "BP":
                        sInOut = "I";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    case "LB":
                        sInOut = "O";
                        sPosNeg = "P";
                        sReportType = "";
                        break;
                    default:
                        // The outputs are blanked before the throw, so a caller that catches the
                        // exception sees empty flags rather than stale ones.
                        sInOut = "";
                        sPosNeg = "";
                        sReportType = "";
                        throw new System.Exception("MireFen.SetTaxDetailFlags: Invalid Tran Type passed.");
                }
        }

        /// <summary>
        /// A one-character ID from 1 to 6 is matched against INDEXNO; anything else is matched
        /// against TAXID after upper-casing. For example, "3" finds the tax at index 3, while "abc"
        /// matches only a TAXID of exactly ABC. Returns false when nothing matches or the matching
        /// tax is not flat. A null taxID throws on ToUpper.
        /// </summary>
        public bool IsFlat(string taxID)
        {
            taxID = taxID.ToUpper();
            IndividualTaxes iTax;
            for (int counter = 0; counter < taxTabDef.Count; counter++)
            {
                iTax = (IndividualTaxes)taxTabDef[counter];
                // The digit test comes first for every row, so a single digit never reaches the
                // TAXID comparison.
                if (taxID.Length == 1 && "123456".Contains(taxID))
                {
                    if (Convert.ToInt32(taxID) == Convert.ToInt32(iTax.INDEXNO))
                    {
                        return (iTax.PERCENTFLAT.CompareTo("F") == 0);
                    }
                }
                else if (taxID.CompareTo(iTax.TAXID) == 0)
                {
                    return (iTax.PERCENTFLAT.CompareTo("F") == 0);
                }
            }
            return (false);
        }

        /// <summary>
        /// Uses the same matching rule as IsFlat. The object returned is the entry held in
        /// taxTabDef, so changing it changes the master list until the next GetTaxTable reload.
        /// Returns null when nothing matches.
        /// </summary>
        public IndividualTaxes GetIndividualTax(string taxID)
        {
            taxID = taxID.ToUpper();
            IndividualTaxes iTax;
            for (int counter = 0; counter < taxTabDef.Count; counter++)
            {
                iTax = (IndividualTaxes)taxTabDef[counter];
                if (taxID.Length == 1 && "123456".Contains(taxID))
                {
                    if (Convert.ToInt32(taxID) == Convert.ToInt32(iTax.INDEXNO))
                    {
                        return (iTax);
                    }
                }
                else if (taxID.CompareTo(iTax.TAXID) == 0)
                {
                    return (iTax);
                }
            }
            return (null);
        }

        /// <summary>
        /// Rebuilds taxHeaderData for a new document. The tax table is reloaded for armasterCode
        /// when CSType is C and for apmasterCode otherwise, so the matching account must be loaded
        /// first. Each slot's applicable flag ends as -9 (no tax at that index, or its code is -1),
        /// 1 (a tax applies) or -1 (a tax applies but the account is exempt). For example, index 2
        /// with code 5 and exemption "X" goes -9, then 1, then -1.
        /// </summary>
        public void InitTaxHeaderData(string CSType, string Branch)
        {
            int Ind = 0;

            if (CSType == "C")
            {
                GetTaxTable(CSType, armasterCode);
            }
            else
            {
                GetTaxTable(CSType, apmasterCode);
            }

            int TaxTabDefCnt = taxTabDef.Count;

            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter] = -9;
            }

            for (int indCounter = 0; indCounter < TaxTabDefCnt; indCounter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTabDef[indCounter];

                // INDEXNO is treated as 1-based, so tax index 1 fills the first applicable slot.
                Ind = Convert.ToInt32(iTax.INDEXNO);

                if (Convert.ToInt32(iTax.TAXCODE) != -1)
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + (Ind - 1)] = 1;
                }
            }

            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                if (CSType == "C")
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter] = armasterTaxExemption[hCounter];
                }
                else
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter] = apmasterTaxExemption[hCounter];
                }

                // Only slots that carry a tax can become exempt. An exemption code on an index
                // with no tax leaves the flag at -9.
                if (Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter]) != -9 && Convert.ToString(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter]) != "")
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter] = -1;
                }

                // Amounts start at zero because WriteTaxDetailData_CL adds each line's tax as the
                // difference from its previous value.
                taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + hCounter] = 0;
                taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + hCounter] = 0;
            }

            taxHeaderData.TaxTotal = decimal.Zero;
            taxHeaderData.TaxNRTotal = decimal.Zero;

            // Suppliers get an empty TAX_DEL_STATE; only the debtor row supplies one.
            if (CSType == "C")
            {
                taxHeaderData.DelState = armasterTaxDelState;
            }
            else
            {
                taxHeaderData.DelState = string.Empty;
            }
        }

        #endregion Debtors Tax Calculations Functions
        #region Table Field Functions

        #region Ardetail
        /// <summary>
        /// Each of these methods fixes the order in which a record type's tax properties are
        /// addressed by index elsewhere. GetProperty returns null for a name the type lacks, and a
        /// later GetValue or SetValue on that entry then throws NullReferenceException. For detail
        /// records, entry 0 is the line tax that WriteTaxDetailData_CL reads and overwrites.
        /// </summary>
        public System.Reflection.PropertyInfo[] ArdetailTaxField(Brarara.Ardetail Ardetail)
        {
            // Get Tax properties from 'Ardetail' table
            return new PropertyInfo[]
                {
                    Ardetail.GetType().GetProperty("TAX"),
                };
        }
        #endregion Ardetail

        #region Artrans
        /// <summary>
        /// Fourteen entries in the header layout described at propHeaderOffset_TaxAmount: six
        /// amounts, the TAX total, six exemptions and TAX_DEL_STATE. There are no NR entries, so
        /// this array fits only the CSType C branches of the header methods.
        /// </summary>
        public System.Reflection.PropertyInfo[] ArtransTaxFields(Brarara.Artrans Artrans)
        {
            // Get Tax properties from 'Artrans' table
            return new PropertyInfo[]
                {
                  Artrans.GetType().GetProperty("TAX_AMOUNT1")
                , Artrans.GetType().GetProperty("TAX_AMOUNT2")
                , Artrans.GetType().GetProperty("TAX_AMOUNT3")
                , Artrans.GetType().GetProperty("TAX_AMOUNT4")
                , Artrans.GetType().GetProperty("TAX_AMOUNT5")
                , Artrans.GetType().GetProperty("TAX_AMOUNT6")
                , Artrans.GetType().GetProperty("TAX")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION1")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION2")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION3")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION4")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION5")
                , Artrans.GetType().GetProperty("TAX_EXEMPTION6")
                , Artrans.GetType().GetProperty("TAX_DEL_STATE")
                };
        }
        #endregion Artrans

        #region Apglint
        /// <summary>
        /// Entry 0 is the line tax and entry 1 the NR tax. WriteTaxDetailData_CL touches entry 1
        /// only for transaction types whose IN_OUT is I.
        /// </summary>
        public System.Reflection.PropertyInfo[] ApglintTaxFields(Brarara.Apglint Apglint)
        {
            // Get Tax properties from 'Apglint' table
            return new PropertyInfo[]
                {
                    Apglint.GetType().GetProperty("TAX_AMOUNT")
                  , Apglint.GetType().GetProperty("TAX_NR_AMOUNT")
                };
        }
        #endregion Apglint

        #region Aptrans
        /// <summary>
        /// Full 21-entry layout, with TAX_NR_AMOUNT1-6 and the NR total at offsets 14-20, as the
        /// CSType S branches of the header methods require. Here the total at offset 6 is
        /// TAX_AMOUNT rather than TAX.
        /// </summary>
        public System.Reflection.PropertyInfo[] AptransTaxFields(Brarara.Aptrans Aptrans)
        {
            // Get Tax properties from 'Aptrans' table
            return new PropertyInfo[]
                {
                  Aptrans.GetType().GetProperty("TAX_AMOUNT1")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT2")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT3")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT4")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT5")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT6")
                , Aptrans.GetType().GetProperty("TAX_AMOUNT")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION1")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION2")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION3")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION4")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION5")
                , Aptrans.GetType().GetProperty("TAX_EXEMPTION6")
                , Aptrans.GetType().GetProperty("TAX_DEL_STATE")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT1")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT2")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT3")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT4")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT5")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT6")
                , Aptrans.GetType().GetProperty("TAX_NR_AMOUNT")
                };
        }
        #endregion Aptrans

        #region Arstand
        /// <summary>
        /// Single-entry detail layout, with LINE_TAX at index 0 for WriteTaxDetailData_CL.
        /// </summary>
        public System.Reflection.PropertyInfo[] ArstandTaxField(Brarara.Arstand Arstand)
        {
            // Get Tax properties from 'Arstand' table
            return new PropertyInfo[]
                {
                    Arstand.GetType().GetProperty("LINE_TAX")
                };
        }

        /// <summary>
        /// Header layout for the same record type. The total is TAX_AMOUNT at offset 6, and there
        /// are no NR entries.
        /// </summary>
        public System.Reflection.PropertyInfo[] ArstandTaxFields(Brarara.Arstand Arstand)
        {
            // Get Tax properties from 'Arstand' table
            return new PropertyInfo[]
                {
                  Arstand.GetType().GetProperty("TAX_AMOUNT1")
                , Arstand.GetType().GetProperty("TAX_AMOUNT2")
                , Arstand.GetType().GetProperty("TAX_AMOUNT3")
                , Arstand.GetType().GetProperty("TAX_AMOUNT4")
                , Arstand.GetType().GetProperty("TAX_AMOUNT5")
                , Arstand.GetType().GetProperty("TAX_AMOUNT6")
                , Arstand.GetType().GetProperty("TAX_AMOUNT")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION1")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION2")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION3")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION4")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION5")
                , Arstand.GetType().GetProperty("TAX_EXEMPTION6")
                , Arstand.GetType().GetProperty("TAX_DEL_STATE")
                };
        }
        #endregion Arstand

        #region Soquodet
        /// <summary>
        /// Detail layout with TAX at index 0.
        /// </summary>
        public System.Reflection.PropertyInfo[] SoquodetTaxField(Brarara.Soquodet Soquodet)
        {
            // Get Tax properties from 'Soquodet' table
            return new PropertyInfo[]
                {
                    Soquodet.GetType().GetProperty("TAX")
                };
        }
        #endregion Soquodet

        #region Soquohea
        /// <summary>
        /// Fourteen-entry header layout without NR entries, usable only on the customer side.
        /// </summary>
        public System.Reflection.PropertyInfo[] SoquoheaTaxFields(Brarara.Soquohea Soquohea)
        {
            // Get Tax properties from 'Soquohea' table
            return new PropertyInfo[]
                {
                  Soquohea.GetType().GetProperty("TAX_AMOUNT1")
                , Soquohea.GetType().GetProperty("TAX_AMOUNT2")
                , Soquohea.GetType().GetProperty("TAX_AMOUNT3")
                , Soquohea.GetType().GetProperty("TAX_AMOUNT4")
                , Soquohea.GetType().GetProperty("TAX_AMOUNT5")
                , Soquohea.GetType().GetProperty("TAX_AMOUNT6")
                , Soquohea.GetType().GetProperty("TAX")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION1")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION2")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION3")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION4")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION5")
                , Soquohea.GetType().GetProperty("TAX_EXEMPTION6")
                , Soquohea.GetType().GetProperty("TAX_DEL_STATE")
                };
        }
        #endregion Soquohea

        #region Sodetail
        /// <summary>
        /// Detail layout with TAX at index 0.
        /// </summary>
        public System.Reflection.PropertyInfo[] SodetailTaxField(Brarara.Sodetail Sodetail)
        {
            // Get Tax properties from 'Sodetail' table
            return new PropertyInfo[]
                {
                    Sodetail.GetType().GetProperty("TAX")
                };
        }
        #endregion Sodetail

        #region Soheader

        /// <summary>
        /// Fourteen-entry header layout without NR entries, usable only on the customer side.
        /// </summary>
        public System.Reflection.PropertyInfo[] SoheaderTaxFields(Brarara.Soheader Soheader)
        {
            // Get Tax properties from 'Soheader' table
            return new PropertyInfo[]
                {
                  Soheader.GetType().GetProperty("TAX_AMOUNT1")
                , Soheader.GetType().GetProperty("TAX_AMOUNT2")
                , Soheader.GetType().GetProperty("TAX_AMOUNT3")
                , Soheader.GetType().GetProperty("TAX_AMOUNT4")
                , Soheader.GetType().GetProperty("TAX_AMOUNT5")
                , Soheader.GetType().GetProperty("TAX_AMOUNT6")
                , Soheader.GetType().GetProperty("TAX")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION1")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION2")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION3")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION4")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION5")
                , Soheader.GetType().GetProperty("TAX_EXEMPTION6")
                , Soheader.GetType().GetProperty("TAX_DEL_STATE")
                };
        }

        #endregion Soheader

        #region Podetail
        /// <summary>
        /// OS_TAX at index 0 and OS_NR_TAX at index 1, matching the two-entry detail layout that
        /// WriteTaxDetailData_CL expects when IN_OUT is I.
        /// </summary>
        public System.Reflection.PropertyInfo[] PodetailTaxFields(Brarara.Podetail Podetail)
        {
            // Get Tax properties from 'Podetail' table
            return new PropertyInfo[]
                {
                  Podetail.GetType().GetProperty("OS_TAX")
                , Podetail.GetType().GetProperty("OS_NR_TAX")
                };
        }
        #endregion Podetail

        #region Poheader
        /// <summary>
        /// Full 21-entry layout including the NR block, for CSType S.
        /// </summary>
        public System.Reflection.PropertyInfo[] PoheaderTaxFields(Brarara.Poheader Poheader)
        {
            // Get Tax properties from 'Poheader' table
            return new PropertyInfo[]
                {
                  Poheader.GetType().GetProperty("TAX_AMOUNT1")
                , Poheader.GetType().GetProperty("TAX_AMOUNT2")
                , Poheader.GetType().GetProperty("TAX_AMOUNT3")
                , Poheader.GetType().GetProperty("TAX_AMOUNT4")
                , Poheader.GetType().GetProperty("TAX_AMOUNT5")
                , Poheader.GetType().GetProperty("TAX_AMOUNT6")
                , Poheader.GetType().GetProperty("TAX")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION1")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION2")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION3")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION4")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION5")
                , Poheader.GetType().GetProperty("TAX_EXEMPTION6")
                , Poheader.GetType().GetProperty("TAX_DEL_STATE")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT1")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT2")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT3")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT4")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT5")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT6")
                , Poheader.GetType().GetProperty("TAX_NR_AMOUNT")
                };
        }
        #endregion Poheader
        #endregion Table Field Functions

        #region Common Functions

        /// <summary>
        /// Reads the six exemption strings from a record using the header layout, starting at
        /// propHeaderOffset_Exemption (7). A null property value throws on ToString, and an array
        /// with fewer than 13 entries throws IndexOutOfRangeException.
        /// </summary>
        public string[] TaxExemptionFieldsValue(object oTable, PropertyInfo[] propTableTaxFields)
        {
            string[] taxExemption = new string[6];
            for (ushort counter = 0; counter < 6; counter++)
            {
                taxExemption[counter] = propTableTaxFields[propHeaderOffset_Exemption + counter].
                    GetValue(oTable, null).ToString();
            }
            return (taxExemption);
        }

        /// <summary>
        /// For example, day 5 of month 3 comes out as 03/05/yyyy with format 2, yyyy/03/05 with
        /// format 3, and 05/03/yyyy otherwise. The slash is the custom-format date separator, so
        /// the current culture may replace it.
        /// </summary>
        public string NexusDate(DateTime Date)
        {
            if (_iDateFormat == 2)
            {
                return string.Format("{0:MM/dd/yyyy}", Date);
            }
            else
            {
                if (_iDateFormat == 3)
                {
                    return string.Format("{0:yyyy/MM/dd}", Date);
                }
                else
                {
                    return string.Format("{0:dd/MM/yyyy}", Date);
                }
            }
        }

        /// <summary>
        /// The creditor code is padded to ten characters and followed by the transaction number.
        /// For example, creditor AB and number 123 give AB, eight spaces, then 123.
        /// </summary>
        public string ApglintTaxDocCode(Brarara.Apglint Apglint)
        {
            return (Apglint.CREDITOR.PadRight(10) + Apglint.TRAN_NO);
        }

        /// <summary>
        /// Builds the order number padded to 10, the line number padded to 7, and the received date
        /// in NexusDate form. A whole line number such as 3.00 is written as 3, because decimal
        /// keeps its scale and would otherwise print 3.00. A fractional one such as 3.5 prints as
        /// it is.
        /// </summary>
        public string PohistryTaxDocCode(Brarara.Pohistry Pohistry)
        {
            if (Pohistry.LINE_NO == (decimal)Convert.ToInt32(Pohistry.LINE_NO))
            {
                return (Pohistry.ORDER_NO.PadRight(10) + Convert.ToInt32(Pohistry.LINE_NO).ToString().PadRight(7) + NexusDate(Pohistry.DATE_RECEIVED));
            }
            else
            {
                return (Pohistry.ORDER_NO.PadRight(10) + Pohistry.LINE_NO.ToString().PadRight(7) + NexusDate(Pohistry.DATE_RECEIVED));
            }
        }

        /// <summary>
        /// The debtor is padded to ten characters and followed by the standing number as an
        /// integer. Convert.ToInt32 rounds a fractional number to the nearest even integer.
        /// </summary>
        public string ArstandTaxDocCode(Brarara.Arstand Arstand)
        {
            return (Arstand.DEBTOR.PadRight(10) + Convert.ToInt32(Arstand.STANDING_NO).ToString());
        }
        #endregion Common Functions

        #region Write DataTable

        /// <summary>
        /// Copies taxHeaderData onto a header record through the header layout. Exemptions are
        /// always written. A slot's amount is written only when its applicable flag is positive;
        /// flags -1 and -9 write zero. NR amounts and the NR total are written only for CSType S,
        /// whose layout has those entries. The total is copied as accumulated and not recomputed
        /// from the slots.
        /// </summary>
        public void WriteTaxHeaderData_CL(string CSType, object oHeaderTable, PropertyInfo[] propHeaderTaxFields)
        {
            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                propHeaderTaxFields[propHeaderOffset_Exemption + hCounter].SetValue(oHeaderTable, Convert.ToString(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter]), null);

                if (Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter]) > 0)
                {
                    propHeaderTaxFields[propHeaderOffset_TaxAmount + hCounter].SetValue(oHeaderTable, Convert.ToDecimal(taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + hCounter]), null);

                    if (CSType == "S")
                    {
                        propHeaderTaxFields[propHeaderOffset_TaxNRAmount + hCounter].SetValue(oHeaderTable, Convert.ToDecimal(taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + hCounter]), null);
                    }
                }
                else
                {
                    propHeaderTaxFields[propHeaderOffset_TaxAmount + hCounter].SetValue(oHeaderTable, 0.00M, null);

                    if (CSType == "S")
                    {
                        propHeaderTaxFields[propHeaderOffset_TaxNRAmount + hCounter].SetValue(oHeaderTable, 0.00M, null);
                    }
                }
            }

            propHeaderTaxFields[propHeaderOffset_TaxTotal].SetValue(oHeaderTable, taxHeaderData.TaxTotal, null);

            if (CSType == "S")
            {
                propHeaderTaxFields[propHeaderOffset_TaxNRTotal].SetValue(oHeaderTable, taxHeaderData.TaxNRTotal, null);
            }

            propHeaderTaxFields[propHeaderOffset_TaxDelState].SetValue(oHeaderTable, taxHeaderData.DelState, null);
        }

        #endregion Write DataTable
        #region Read DataTables

        /// <summary>
        /// Reverse of WriteTaxHeaderData_CL, for an existing document. It reloads the tax table for
        /// the current debtor or supplier, rebuilds the applicable flags, takes exemptions from the
        /// record, then loads the totals and slot amounts. A slot that no longer applies is zeroed
        /// and its stored amount subtracted from the total. For example, a TaxTotal of 15.00 with
        /// 5.00 in a now-exempt slot becomes 10.00.
        /// </summary>
        public void ReadTaxHeaderData(string CSType, string Branch, object oHeaderTable, PropertyInfo[] propHeaderTaxFields)
        {
            int Ind = 0;

            if (CSType == "C")
            {
                GetTaxTable(CSType, armasterCode);
            }
            else
            {
                GetTaxTable(CSType, apmasterCode);
            }

            int TaxTabDefCnt = taxTabDef.Count;

            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter] = -9;
            }

            for (int indCounter = 0; indCounter < TaxTabDefCnt; indCounter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTabDef[indCounter];

                Ind = Convert.ToInt32(iTax.INDEXNO);

                if (Convert.ToInt32(iTax.TAXCODE) != -1)
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + (Ind - 1)] = 1;
                }
            }

            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                // Exemptions come from the stored record for both CSType values, not from the
                // current account, so a document keeps the exemptions it was saved with.
                if (CSType == "C")
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter] = Convert.ToString(propHeaderTaxFields[propHeaderOffset_Exemption + hCounter].GetValue(oHeaderTable, null));
                }
                else
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter] = Convert.ToString(propHeaderTaxFields[propHeaderOffset_Exemption + hCounter].GetValue(oHeaderTable, null));
                }

                if (Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter]) != -9 && Convert.ToString(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + hCounter]) != "")
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter] = -1;
                }
            }

            // The total is read before the slot loop, because that loop subtracts the amounts of
            // slots that no longer apply.
            taxHeaderData.TaxTotal = Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxTotal].GetValue(oHeaderTable, null));

            if (CSType == "S")
            {
                taxHeaderData.TaxNRTotal = Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxNRTotal].GetValue(oHeaderTable, null));
            }

            for (ushort hCounter = 0; hCounter < 6; hCounter++)
            {
                if (Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + hCounter]) > 0)
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + hCounter] = Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxAmount + hCounter].GetValue(oHeaderTable, null));

                    if (CSType == "S")
                    {
                        taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + hCounter] = Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxNRAmount + hCounter].GetValue(oHeaderTable, null));
                    }
                }
                else
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + hCounter] = 0;
                    taxHeaderData.TaxTotal -= Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxAmount + hCounter].GetValue(oHeaderTable, null));
                    if (CSType == "S")
                    {
                        taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + hCounter] = 0;
                        taxHeaderData.TaxNRTotal -= Convert.ToDecimal(propHeaderTaxFields[propHeaderOffset_TaxNRAmount + hCounter].GetValue(oHeaderTable, null));
                    }
                }
            }

            taxHeaderData.DelState = Convert.ToString(propHeaderTaxFields[propHeaderOffset_TaxDelState].GetValue(oHeaderTable, null));
        }

        /// <summary>
        /// Starts tax for a new line. It clones the master tax list with the cached stock prices,
        /// loads the item's overrides, picks a pricing unit and runs the line calculation. The tax
        /// table, the stock row for stock lines and the header exemptions must already be loaded.
        /// ISType S makes percentage taxes able to use a price level; any other type uses
        /// LinePrice.
        /// </summary>
        public void InitTaxDetailData(string CSType, string ISType, string ISCode, decimal LineQty, decimal LinePrice, decimal DiscPercent,
            ref decimal Nett, ref decimal Tax, ref decimal Discount, ref decimal Gross)
        {
            taxTab = CloneArray(taxTabDef, samasterPrice);

            GetSysistax(ISType, ISCode);

            decimal PricingUnit = decimal.One;

            // Customer stock lines divide by the item's pricing unit and supplier stock lines by
            // saaltsupCostingUnit. All other lines use one.
            if (CSType == "C")
            {
                if (ISType == "S")
                {
                    PricingUnit = samasterPricingUnit;
                }
            }
            else
            {
                if (CSType == "S")
                {
                    if (ISType == "S")
                    {
                        PricingUnit = saaltsupCostingUnit;
                    }
                }
            }

            // A zero unit, as ClearSamasterFieldsValue leaves it, would cause a divide by zero, so
            // one is used instead.
            if (PricingUnit.Equals(decimal.Zero))
            {
                PricingUnit = decimal.One;
            }

            decimal Flatval = 0.00M;
            decimal Percent = 0.00M;

            string[] TaxExemption = new string[6];
            // Exemptions come from taxHeaderData, so a line inherits the document's exemptions
            // rather than the account's current ones.
            for (ushort Counter = 0; Counter < 6; Counter++)
            {
                TaxExemption[Counter] = Convert.ToString(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + Counter]);
            }

            CalculateTax(CSType, ISType, LineQty, LinePrice, DiscPercent, PricingUnit, ref taxTab, ref Flatval, ref Percent, ref TaxExemption, sysistaxTaxCode, sysistaxFlatValue, true, ref Nett, ref Tax, ref Discount, ref Gross);
        }

        /// <summary>
        /// Rebuilds taxTab for an existing line from its saved Sysdttax rows: one row per tax
        /// index, keyed by transaction type, document code, line and index. Prices in the clone are
        /// zero because the amounts come from the saved rows. A tax with no row, or with a row
        /// whose TAX_CODE is not positive, has a positive code set to -1 so that it counts as not
        /// applying.
        /// </summary>
        public void ReadTaxDetailData(string CSType, string TranType, string DocCode, decimal DocLine, string ISTaxIncluded, object oDetailTable, PropertyInfo[] propDetailTaxFields, Brarara.Sysdttax Sysdttax)
        {
            taxTab = CloneArray(taxTabDef, new decimal[15] { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M });

            int Ind = 0;
            int TaxTabDefCnt = taxTab.Count;

            for (int inCounter = 0; inCounter < TaxTabDefCnt; inCounter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTab[inCounter];
                Ind = Convert.ToInt32(iTax.INDEXNO);

                bool found = false;
                Sysdttax.Clear();
                Sysdttax.TRAN_TYPE = TranType;
                Sysdttax.CODE = DocCode;
                Sysdttax.LINE = DocLine;
                Sysdttax.TAX_INDEX_NO = Ind;
                Sysdttax.Find(ref found, 1, 1);

                if (found)
                {
                    if (!(Sysdttax.TAX_CODE > decimal.Zero))
                    {
                        found = false;
                    }
                }
                if (!found)
                {
                    // Only positive codes are set to -1; codes already zero or negative are left
                    // as they are.
                    if (Convert.ToInt16(iTax.TAXCODE) > 0)
                    {
                        iTax.TAXCODE = decimal.MinusOne;
                    }
                }
                else
                {
                    // Copies the saved state onto the working tax, including EX_AMOUNT and
                    // AMOUNT_OVERRIDE.
                    iTax.STATE = Sysdttax.STATE;
                    iTax.SUFFIX = Sysdttax.SUFFIX;
                    iTax.TAXCODE = Sysdttax.TAX_CODE;
                    iTax.RATEVALUE = Sysdttax.RATE_VAL;
                    iTax.PRICECODE = Convert.ToInt16(Sysdttax.PRICE_CODE);
                    iTax.TAXAMOUNT = Sysdttax.AMOUNT;
                    iTax.TAXEXAMOUNT = Sysdttax.EX_AMOUNT;
                    iTax.AMOUNTOVERRIDE = Sysdttax.AMOUNT_OVERRIDE;
                }
            }
        }

        /// <summary>
        /// Recalculates a line after its quantity, price or discount changes. Unlike
        /// InitTaxDetailData, it neither reclones taxTab nor reloads the item overrides. It starts
        /// from the codes already on taxTab and the last cached sysistax arrays, so it belongs
        /// after an Init or Read call for the same line. CalculateTax replaces a zero pricing unit
        /// with one.
        /// </summary>
        public void EnterTaxDetailData(string CSType, string ISType, string ISCode, decimal LineQty, decimal LinePrice, decimal DiscPercent,
            ref decimal Nett, ref decimal Tax, ref decimal Discount, ref decimal Gross)
        {
            decimal PricingUnit = decimal.One;

            if (CSType == "C")
            {
                if (ISType == "S")
                {
                    PricingUnit = samasterPricingUnit;
                }
            }
            else
            {
                if (CSType == "S")
                {
                    if (ISType == "S")
                    {
                        PricingUnit = saaltsupCostingUnit;
                    }
                }
            }

            decimal Flatval = 0.00M;
            decimal Percent = 0.00M;

            string[] TaxExemption = new string[6];
            for (ushort Counter = 0; Counter < 6; Counter++)
            {
                TaxExemption[Counter] = Convert.ToString(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Exemption + Counter]);
            }

            CalculateTax(CSType, ISType, LineQty, LinePrice, DiscPercent, PricingUnit, ref taxTab, ref Flatval, ref Percent, ref TaxExemption, sysistaxTaxCode, sysistaxFlatValue, false, ref Nett, ref Tax, ref Discount, ref Gross);
        }

        /// <summary>
        /// Saves one Sysdttax row per tax index for a document line and keeps the header in step.
        /// For each tax in taxTab, the saved row's old amount is noted, then the row is rewritten
        /// with the new figures, replaced by an N/A row, or deleted. Indexes missing from taxTab
        /// lose any old row. The header slots and totals then move by new minus old, so saving the
        /// same line twice leaves the header unchanged.
        /// </summary>
        public void WriteTaxDetailData_CL(string TranType, string DocCode, decimal DocLine, DateTime DateRaised, short PeriodRaised, short YearRaised, string CreditorDebtor,
            string ExchangeCode, decimal ExchangeRate, string Branch, string AdjNote, string ExportDebtor, string Dissection, decimal PrivatePercent, string BASCode, string TaxType, decimal ExAmount,
            object oDetailTable, PropertyInfo[] propDetailTaxFields, Brarara.Sysdttax Sysdttax, bool IsAus)
        {
            // Marks which of the six tax indexes are present in taxTab. The second loop deletes
            // rows for any index left unmarked.
            bool[] Check = { false, false, false, false, false, false };
            decimal[] TaxAmounts = { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M };
            decimal[] TaxNRAmounts = { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M };
            decimal[] OldTaxAmounts = { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M };
            decimal[] OldTaxNRAmounts = { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M };
            decimal TotalDetailTax = 0.00M;
            decimal TotalDetailNRTax = 0.00M;

            string InOut = string.Empty;
            string PosNeg = string.Empty;
            string ReportType = string.Empty;

            // This runs first, so an unknown transaction type throws before any Sysdttax row
            // changes.
            SetTaxDetailFlags(TranType, ref InOut, ref PosNeg, ref ReportType);

            int Ind = Convert.ToInt32(0);

            IndividualTaxes iTax;
            int TaxTabDefCnt = taxTab.Count;

            for (int inCounter = 0; inCounter < TaxTabDefCnt; inCounter++)
            {
                iTax = (IndividualTaxes)taxTab[inCounter];
                Ind = Convert.ToInt32(iTax.INDEXNO);
                // An INDEXNO outside 1 to 6 would index past these six-slot arrays and throw.
                Check[Ind - 1] = true;

                bool found = false;
                Sysdttax.Clear();
                Sysdttax.TRAN_TYPE = TranType;
                Sysdttax.CODE = DocCode;
                Sysdttax.LINE = DocLine;
                Sysdttax.TAX_INDEX_NO = Ind;
                Sysdttax.Find(ref found, 1, 1);

                // The old amounts feed the header adjustment at the end. NR amounts are tracked
                // only for IN_OUT I.
                if (found)
                {
                    OldTaxAmounts[Ind - 1] = Sysdttax.AMOUNT;

                    if (InOut == "I")
                    {
                        OldTaxNRAmounts[Ind - 1] = Sysdttax.NR_AMOUNT;
                    }
                }

                Sysdttax.Reread();

                // The tax does not apply to this line, because its code is negative or its
                // definition carries an exemption. The branch below chooses between writing an N/A
                // row and removing the existing row.
                if (iTax.TAXCODE < decimal.Zero || iTax.EXEMPTION != "")
                {
                    // An N/A row is kept when the header marks this slot exempt (-1), or, with
                    // IsAus set, whenever the slot carries a tax (not -9). The row holds code -1,
                    // zero rates and amounts, and the line's dates, parties, exchange details and
                    // flags.
                    if (Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + (Ind - 1)]) == -1 ||
                        (IsAus && Convert.ToInt16(taxHeaderData[taxHeaderData.taxHeaderDataOffset_Applicable + (Ind - 1)]) != -9))
                    {
                        Sysdttax.STATE = "N/A";
                        Sysdttax.SUFFIX = string.Empty;
                        Sysdttax.TAX_CODE = decimal.MinusOne;
                        Sysdttax.RATE_VAL = 0.00M;
                        Sysdttax.PRICE_CODE = decimal.Zero;
                        Sysdttax.PRICE = 0.00M;
                        Sysdttax.AMOUNT = 0.00M;
                        Sysdttax.NR_AMOUNT = 0.00M;
                        Sysdttax.RECOV_RATE_VAL = 0.00M;
                        Sysdttax.AMOUNT_OVERRIDE = string.Empty;
                        Sysdttax.QTY_OVERRIDE_F = string.Empty;
                        Sysdttax.QTY_OVERRIDE = 0.00M;
                        Sysdttax.DATE_RAISED = DateRaised;
                        Sysdttax.PERIOD_RAISED = PeriodRaised;
                        Sysdttax.YEAR_RAISED = YearRaised;
                        Sysdttax.CREDITOR_DEBTOR = CreditorDebtor;
                        Sysdttax.EXCHANGE_CODE = ExchangeCode;
                        Sysdttax.EXCHANGE_RATE = ExchangeRate;
                        Sysdttax.IN_OUT = InOut;
                        Sysdttax.POS_NEG = PosNeg;
                        Sysdttax.REPORT_TYPE = ReportType;
                        Sysdttax.BRANCH = Branch;
                        Sysdttax.EX_AMOUNT = ExAmount;

                        // The six IsAus fields come from the arguments only when IsAus is set.
                        // Otherwise they are blanked, replacing whatever Find loaded.
                        if (IsAus)
                        {
                            Sysdttax.ADJ_NOTE = AdjNote;
                            Sysdttax.EXPORT_DEBTOR = ExportDebtor;
                            Sysdttax.DISSECTION = Dissection;
                            Sysdttax.PRIVATE_PERCENT = PrivatePercent;
                            Sysdttax.BAS_CODE = BASCode;
                            Sysdttax.TAX_TYPE = TaxType;
                        }
                        else
                        {
                            Sysdttax.ADJ_NOTE = string.Empty;
                            Sysdttax.EXPORT_DEBTOR = string.Empty;
                            Sysdttax.DISSECTION = string.Empty;
                            Sysdttax.PRIVATE_PERCENT = decimal.Zero;
                            Sysdttax.BAS_CODE = string.Empty;
                            Sysdttax.TAX_TYPE = string.Empty;
                        }

                        Sysdttax.Save();
                    }
                    else
                    {
                        // With no N/A row to write, any saved row is deleted. Its old amount was
                        // already noted, so the header loses that amount at the end.
                        if (found)
                        {
                            Sysdttax.Delete();
                        }
                    }
                }
                else
                {
                    // The tax applies, so the row takes the calculated code, rate, price code and
                    // TAXAMOUNT, which CalculateTax left as the line total. QTY_OVERRIDE_F is set
                    // to N and PRICE to zero.
                    Sysdttax.STATE = iTax.STATE;
                    Sysdttax.SUFFIX = iTax.SUFFIX;
                    Sysdttax.TAX_CODE = iTax.TAXCODE;
                    Sysdttax.RATE_VAL = iTax.RATEVALUE;
                    Sysdttax.PRICE_CODE = (decimal)iTax.PRICECODE;
                    Sysdttax.PRICE = decimal.Zero;
                    Sysdttax.AMOUNT = iTax.TAXAMOUNT;
                    Sysdttax.AMOUNT_OVERRIDE = iTax.AMOUNTOVERRIDE;
                    Sysdttax.QTY_OVERRIDE_F = "N";
                    Sysdttax.QTY_OVERRIDE = 0.00M;
                    Sysdttax.DATE_RAISED = DateRaised;
                    Sysdttax.PERIOD_RAISED = PeriodRaised;
                    Sysdttax.YEAR_RAISED = YearRaised;
                    Sysdttax.CREDITOR_DEBTOR = CreditorDebtor;
                    Sysdttax.EXCHANGE_CODE = ExchangeCode;
                    Sysdttax.EXCHANGE_RATE = ExchangeRate;
                    Sysdttax.IN_OUT = InOut;
                    Sysdttax.POS_NEG = PosNeg;
                    Sysdttax.REPORT_TYPE = ReportType;
                    Sysdttax.BRANCH = Branch;
                    Sysdttax.EX_AMOUNT = ExAmount;

                    if (InOut == "I")
                    {
                        Sysdttax.NR_AMOUNT = 0.00M;
                        Sysdttax.RECOV_RATE_VAL = 0.00M;
                    }
                    else
                    {
                        Sysdttax.NR_AMOUNT = 0.00M;
                        Sysdttax.RECOV_RATE_VAL = 0.00M;
                    }

                    if (IsAus)
                    {
                        Sysdttax.ADJ_NOTE = AdjNote;
                        Sysdttax.EXPORT_DEBTOR = ExportDebtor;
                        Sysdttax.DISSECTION = Dissection;
                        Sysdttax.PRIVATE_PERCENT = PrivatePercent;
                        Sysdttax.BAS_CODE = BASCode;
                        Sysdttax.TAX_TYPE = TaxType;
                    }
                    else
                    {
                        Sysdttax.ADJ_NOTE = string.Empty;
                        Sysdttax.EXPORT_DEBTOR = string.Empty;
                        Sysdttax.DISSECTION = string.Empty;
                        Sysdttax.PRIVATE_PERCENT = decimal.Zero;
                        Sysdttax.BAS_CODE = string.Empty;
                        Sysdttax.TAX_TYPE = string.Empty;
                    }

                    Sysdttax.Save();

                    // Only taxes that apply add to the new amounts. N/A and deleted rows
                    // contribute zero, so their old amounts come straight off the header.
                    TaxAmounts[Ind - 1] = Sysdttax.AMOUNT;
                    TotalDetailTax += Sysdttax.AMOUNT;
                    if (InOut == "I")
                    {
                        TaxNRAmounts[Ind - 1] = Sysdttax.NR_AMOUNT;
                        TotalDetailNRTax += Sysdttax.NR_AMOUNT;
                    }
                }
            }

            // Indexes with no tax in taxTab can still have rows from an earlier tax set. Those
            // rows are deleted, and their old amounts are noted for the header.
            for (ushort Ind1 = 0; Ind1 < 6; Ind1++)
            {
                if (!(Check[Ind1]))
                {
                    bool found = false;
                    Sysdttax.Clear();
                    Sysdttax.TRAN_TYPE = TranType;
                    Sysdttax.CODE = DocCode;
                    Sysdttax.LINE = DocLine;
                    Sysdttax.TAX_INDEX_NO = Ind1 + 1;
                    Sysdttax.Find(ref found, 1, 1);
                    if (found)
                    {
                        OldTaxAmounts[Ind1] = Sysdttax.AMOUNT;

                        if (InOut == "I")
                        {
                            OldTaxNRAmounts[Ind1] = Sysdttax.NR_AMOUNT;
                        }

                        Sysdttax.Reread();
                        Sysdttax.Delete();
                    }
                }
            }

            // Each header slot moves by this line's change. For example, a slot holding 10.00,
            // with an old row of 2.00 and a new amount of 3.50, ends at 11.50.
            for (ushort Ind1 = 0; Ind1 < 6; Ind1++)
            {
                taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + Ind1] =
                    Convert.ToDecimal(taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxAmount + Ind1])
                    - OldTaxAmounts[Ind1] + TaxAmounts[Ind1];

                if (InOut == "I")
                {
                    taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + Ind1] =
                        Convert.ToDecimal(taxHeaderData[taxHeaderData.taxHeaderDataOffset_TaxNRAmount + Ind1])
                        - OldTaxNRAmounts[Ind1] + TaxNRAmounts[Ind1];
                }
            }

            // The total moves by the same kind of difference, using the detail record's stored
            // line tax as the old figure. That property must hold a decimal for the unboxing cast,
            // and it is then overwritten with the new line total.
            taxHeaderData.TaxTotal = taxHeaderData.TaxTotal - (decimal)propDetailTaxFields[0].GetValue(oDetailTable, null) + TotalDetailTax;

            propDetailTaxFields[0].SetValue(oDetailTable, TotalDetailTax, null);

            // NR totals move only for IN_OUT I, where the detail layout has an NR entry at index
            // 1.
            if (InOut == "I")
            {
                taxHeaderData.TaxNRTotal = taxHeaderData.TaxNRTotal - (decimal)propDetailTaxFields[1].GetValue(oDetailTable, null) + TotalDetailNRTax;

                propDetailTaxFields[1].SetValue(oDetailTable, TotalDetailNRTax, null);
            }
        }

        /**********************************************
         * Core AR Related Tax Calculation Functions  *
         **********************************************/

        public void GetDebtorDissnExtension(string Debtor, string Dissection, decimal Quantity, decimal Price,
             ref decimal returnNett, ref decimal returnTax, ref decimal returnDiscount, ref decimal returnGross)
        {
            // Fills the armaster fields so the overload below gets the debtor's exemptions, branch
            // and discount. An unknown debtor throws here.
            GetArmaster(Debtor);

            GetDebtorDissnExtension(Debtor, armasterTaxExemption, armasterSalesBranch, Dissection, Quantity, Price, armasterDiscount,
                ref returnNett, ref returnTax, ref returnDiscount, ref returnGross);
        }

        /// <summary>
        /// Prices and taxes a dissection line. It loads the dissection's overrides (type R), the
        /// debtor's tax table, and a clone with zero prices, since only stock lines read price
        /// levels. Percentage taxes are then based on Price after the discount, and the four ref
        /// results come from the line-level CalculateTax.
        /// </summary>
        public void GetDebtorDissnExtension(string Debtor, string[] TaxExemption, string SalesBranch, string Dissection, decimal Quantity, decimal Price, decimal DiscPcnt,
             ref decimal returnNett, ref decimal returnTax, ref decimal returnDiscount, ref decimal returnGross)
        {
            decimal returnDiscAmt = decimal.Zero;
            decimal returnPct = decimal.Zero;

            GetSysistax("R", Dissection);

            GetTaxTable("C", Debtor);

            taxTab = CloneArray(taxTabDef, new decimal[15] { 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M });

            // The pricing unit is one for dissections. The two locals only receive CalculateTax's
            // flat and percentage totals.
            CalculateTax("C", "R", Quantity, Price, DiscPcnt, decimal.One, ref taxTab, ref returnDiscAmt, ref returnPct, ref TaxExemption, sysistaxTaxCode, sysistaxFlatValue, true, ref returnNett, ref returnTax, ref returnDiscount, ref returnGross);
        }

        /// <summary>
        /// Prices and taxes a stock line for a debtor. It gets the default price and discount
        /// percent, then the item overrides, the debtor's tax table, the stock row and a clone
        /// carrying the price levels. returnPrice comes back net of the discount, while tax is
        /// calculated from the undiscounted OPrice and the percent, which CalculateTax applies
        /// itself. For example, 20.00 at 10 percent returns 18.00, and tax is worked on 18.00.
        /// </summary>
        public void GetDebtorItemExtension(string Debtor, string Warehouse, string StockCode, decimal Quantity, DateTime OrderDate,
            ref decimal returnPrice, ref decimal returnDiscPercent, ref string returnPriceType,
            ref decimal returnNett, ref decimal returnTax, ref decimal returnDiscount, ref decimal returnGross)
        {
            GetDebtorItemDiscountPrice(Debtor, Warehouse, StockCode, Quantity, OrderDate, ref returnPrice, ref returnDiscPercent, ref returnPriceType);

            decimal returnDiscAmt = decimal.Zero;
            decimal returnPct = decimal.Zero;

            GetSysistax("S", StockCode);

            GetTaxTable("C", Debtor);

            GetSamaster(StockCode, ref Warehouse);

            taxTab = CloneArray(taxTabDef, samasterPrice);

            decimal OPrice = returnPrice;

            if (returnDiscPercent != decimal.Zero)
            {
                returnPrice -= returnPrice * (returnDiscPercent / 100.00M);
            }

            // The exemptions are the debtor's current armasterTaxExemption array, passed by
            // reference.
            CalculateTax("C", "S", Quantity, OPrice, returnDiscPercent, samasterPricingUnit, ref taxTab, ref returnDiscAmt, ref returnPct, ref armasterTaxExemption, sysistaxTaxCode, sysistaxFlatValue, true, ref returnNett, ref returnTax, ref returnDiscount, ref returnGross);
        }

        /// <summary>
        /// Same flow as the overload above, but the caller supplies the price code, discount
        /// percent and exemptions instead of having them read from the debtor row. It returns
        /// taxTab, so the caller can see each tax's code, rate and amount.
        /// </summary>
        public System.Collections.ArrayList GetDebtorItemExtension(string Debtor, decimal PriceCode, decimal DrDiscPct, string[] TaxExemption,
            string Warehouse, string StockCode, decimal Quantity, DateTime OrderDate,
            ref decimal returnPrice, ref decimal GDReturnPriceWD, ref decimal returnDiscPercent, ref string returnPriceType,
            ref decimal returnNett, ref decimal returnTax, ref decimal returnDiscount, ref decimal returnGross)
        {
            GetDebtorItemDiscountPrice(Debtor, PriceCode, DrDiscPct, Warehouse, StockCode, Quantity, OrderDate, ref returnPrice, ref returnDiscPercent, ref returnPriceType);

            decimal returnDiscAmt = decimal.Zero;
            decimal returnPct = decimal.Zero;

            GetSysistax("S", StockCode);

            GetTaxTable("C", Debtor);

            GetSamaster(StockCode, ref Warehouse);

            taxTab = CloneArray(taxTabDef, samasterPrice);

            taxTab = CloneArray(taxTabDef, samasterPrice);

            decimal OPrice = returnPrice;

            if (returnDiscPercent != decimal.Zero)
            {
                returnPrice -= returnPrice * (returnDiscPercent / 100.00M);
            }

            CalculateTax("C", "S", Quantity, OPrice, returnDiscPercent, samasterPricingUnit, ref taxTab, ref returnDiscAmt, ref returnPct, ref TaxExemption, sysistaxTaxCode, sysistaxFlatValue, true, ref returnNett, ref returnTax, ref returnDiscount, ref returnGross);

            // The returned list is the same object as taxTab. A later call that clones again
            // leaves it alone, but EnterTaxDetailData recalculates the same objects if no new
            // clone is made in between.
            return taxTab;
        }

        /// <summary>
        /// Contract price for a debtor and item. When RM_Install is off it returns false with
        /// returnPrice at zero; otherwise it loads the debtor's categories and asks the rebate
        /// procedure.
        /// </summary>
        public bool ContractRebatePrice(string Debtor, string StockCode, DateTime OrderDate, ref decimal returnPrice)
        {
            returnPrice = 0.0000M;

            if (RM_Install == false)
            {
                return (false);
            }

            GetArmaster(Debtor);

            return (ContractRebatePrice(Debtor, armasterCustCategory, armasterUserCategory, StockCode, OrderDate, ref returnPrice));
        }

        /// <summary>
        /// Works in two steps on the shared rebate command: first set every parameter from the
        /// debtor's categories and the date, then execute with the stock code. Only the second step
        /// opens the connection.
        /// </summary>
        public bool ContractRebatePrice(string Debtor, string DebtorCatg, string[] DebtorUserCatg, string StockCode, DateTime OrderDate, ref decimal returnPrice)
        {
            returnPrice = 0.0000M;

            if (RM_Install == false)
            {
                return (false);
            }

            DiscountGetRebateSetParameters(Debtor, DebtorCatg, DebtorUserCatg, StockCode, OrderDate);
            return (GetDiscountRebate(StockCode, ref returnPrice));
        }

        /// <summary>
        /// Returns a contract or reseller rebate for a debtor, item, warehouse and date in one
        /// call. It builds its own SqlCommand, so the shared commands are untouched. Returns null
        /// when the procedure gives no row; with several rows, the last one wins. Errors are logged
        /// even when debugging is off, and rethrown unchanged.
        /// </summary>
        public Rebate GetResellerOrContractRebate(string debtorCode, string stockCode, string warehouse, DateTime orderDate)
        {
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetResellerOrContractRebate:nx_DiscountGetContractOrResellerRebate" +
                        "-Debtor                 : " + Disc_Debtor +
                        "-StockCode              : " + stockCode +
                        "-OrderDate              : " + DateTime.Today.Date.ToString() +
                        "Warehouse                : " + warehouse,
                        "GetDiscountRebate");
                }

                SqlCommand command = new SqlCommand();
                command.Connection = dbConnection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "nx_DiscountGetContractOrResellerRebate";

                // The debtor, stock code and warehouse parameters are sized 10, 25 and 5
                // characters, as in the other lookups.
                SqlParameter[] param = new SqlParameter[4]
                {
                    new SqlParameter() { ParameterName = "@Debtor", Value = debtorCode, SqlDbType = SqlDbType.VarChar, Size = 10 },
                    new SqlParameter() { ParameterName = "@StockCode", Value = stockCode, SqlDbType = SqlDbType.VarChar, Size = 25 },
                    new SqlParameter() { ParameterName = "@Warehouse", Value = warehouse, SqlDbType = SqlDbType.VarChar, Size = 5 },
                    new SqlParameter() { ParameterName = "@OrderDate", Value = orderDate, SqlDbType = SqlDbType.DateTime }
                };

                command.Parameters.AddRange(param);
                command.Prepare();

                SqlDataReader reader = command.ExecuteReader(CommandBehavior.Default);

                Rebate rebate = null;
                while (reader.Read())
                {
                    // The two flags arrive as integers and count as true above zero. The two text
                    // columns use "as string", so a database null gives null instead of throwing.
                    // The decimal columns go through Convert.ToDecimal, which throws on a database
                    // null.
                    rebate = new Rebate()
                    {
                        DiscountPrice = System.Convert.ToDecimal(reader["DiscountPrice"])
                        ,
                        DiscountPercent = System.Convert.ToDecimal(reader["DiscountPercent"])
                        ,
                        RebatePriceFound = System.Convert.ToInt32(reader["RebatePriceFound"]) > 0
                        ,
                        ResellerRebateFound = System.Convert.ToInt32(reader["ResellerRebateFound"]) > 0
                        ,
                        ResellerBasis = reader["ResellerBasis"] as string
                        ,
                        ResellerListPrice = System.Convert.ToDecimal(reader["ResellerListPrice"])
                        ,
                        ResellerPercent = System.Convert.ToDecimal(reader["ResellerPercent"])
                        ,
                        ResellerAmount = System.Convert.ToDecimal(reader["ResellerAmount"])
                        ,
                        ResellerSellingPrice = System.Convert.ToDecimal(reader["ResellerSellingPrice"])
                        ,
                        ResellerPriceCode = reader["ResellerPriceCode"] as string
                    };
                }
                reader.Close();
                reader.Dispose();
                return rebate;
            }
            catch (System.Exception error)
            {
                LogToTextFile("Exception : " + error, "GetResellerOrContractRebate");
                throw;
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
        }

        /// <summary>
        /// Looks up a reseller link for a debtor, supplier and stock code, keeping only the first
        /// column of the last row. With no row, saresellRecnum stays at zero, which
        /// ResellerRebatePrice reads as no rebate.
        /// </summary>
        public void GetSaresell(string Debtor, string Supplier, string StockCode)
        {
            saresellRecnum = 0;

            string spSaresellDataByDebtorAndSupplierCode = "nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode";

            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0)
                {
                    LogToTextFile("nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode:" + spSaresellDataByDebtorAndSupplierCode +
                        "-DebtorCode:" + Debtor + "-SupplierCode:" + Supplier + "-StockCode:" + StockCode,
                        "nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode");
                }

                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = spSaresellDataByDebtorAndSupplierCode;

                dbCommandSqlStoredProcedure.Parameters.Add("@DebtorCode", SqlDbType.VarChar, 10).Value = Debtor;
                dbCommandSqlStoredProcedure.Parameters.Add("@SupplierCode", SqlDbType.VarChar, 10).Value = Supplier;
                dbCommandSqlStoredProcedure.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = StockCode;

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if ((dbReader.HasRows))
                {
                    while (dbReader.Read())
                    {
                        saresellRecnum = dbReader.GetInt32(0);
                    }
                }

                dbReader.Close();
                dbReader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetSaresell"); }
                throw new System.Exception("GetSaresell:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
        }

        /// <summary>
        /// Reseller price using the item's preferred supplier. The stock row is loaded first, so an
        /// unknown stock code throws rather than returning false.
        /// </summary>
        public bool ResellerRebatePrice(string Debtor, string Warehouse, string StockCode, ref decimal returnPrice)
        {
            returnPrice = 0.0000M;

            if (ResellerRebateActive == false)
            {
                return (false);
            }
            GetSamaster(StockCode, ref Warehouse);

            // samasterPrice is passed by reference, so the inner overload reads the cached
            // price-level array itself.
            return (ResellerRebatePrice(Debtor, samasterPrefSupplier, StockCode, ref samasterPrice, samasterPricingUnit, ref returnPrice));
        }

        /// <summary>
        /// Returns false with a zero price when reseller rebates are off or no reseller row exists.
        /// Otherwise it returns the price at ResellerPriceCode, with tax taken out if that level is
        /// tax-inclusive. The price code was checked to lie in 1 to 15 when Syscont was read, which
        /// keeps the array index in range.
        /// </summary>
        public bool ResellerRebatePrice(string Debtor, string Supplier, string StockCode, ref decimal[] SamasterPrice, decimal PricingUnit, ref decimal returnPrice)
        {
            returnPrice = 0.0000M;

            if (ResellerRebateActive == false)
            {
                return (false);
            }

            GetSaresell(Debtor, Supplier, StockCode);

            if (saresellRecnum == 0)
            {
                return (false);
            }

            returnPrice = PriceCodePrice(Debtor, StockCode, ResellerPriceCode, ref SamasterPrice, PricingUnit);

            return (true);
        }

        /**********************************************
         * End of Core AR Related Tax Calculation Functions  *
         *********************************************/

        public void ClearArmasterFieldsValue()
        {
            // Emptying armasterCode makes GetArmaster query again. sysbrnchDefaultWarehse is
            // cleared too because it arrives in the same row.
            armasterCode = string.Empty;
            armasterSalesBranch = string.Empty;
            armasterCustCategory = string.Empty;
            armasterDiscount = decimal.Zero;
            armasterPriceCode = decimal.Zero;
            for (short counter = 0; counter < 6; counter++)
            {
                armasterTaxExemption[counter] = string.Empty;
                armasterUserCategory[counter] = string.Empty;
            }

            sysbrnchDefaultWarehse = string.Empty;
        }

        /// <summary>
        /// Loads and caches one debtor row. A repeat request for the cached code returns at once.
        /// An unknown code clears the cache and throws "does not exist" once the connection has
        /// been released. Because clearing empties the cached code, a request for an empty debtor
        /// code also returns at once, with blank fields.
        /// </summary>
        public void GetArmaster(string DebtorCode)
        {
            if (armasterCode.CompareTo(DebtorCode) == 0)
            {
                return;
            }

            ClearArmasterFieldsValue();

            bool readOk = true;
            string spArmasterDataByDebtor = "nx_DiscountTaxGetArmasterDataByDebtor";

            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0)
                {
                    LogToTextFile("nx_DiscountTaxGetArmasterDataByDebtor:" + spArmasterDataByDebtor +
                        "-DebtorCode:" + DebtorCode, "nx_DiscountTaxGetArmasterDataByDebtor");
                }

                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = spArmasterDataByDebtor;

                dbCommandSqlStoredProcedure.Parameters.Add("@DebtorCode", SqlDbType.VarChar, 10).Value = DebtorCode;

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if ((dbReader.HasRows))
                {
                    while (dbReader.Read())
                    {
                        armasterCode = DebtorCode;
                        // The column order is fixed: 0-5 exemptions, 6 discount, 7 price code,
                        // 8-13 user categories, 14 customer category, 15 sales branch, 16 branch
                        // default warehouse. Text is right-trimmed so padded values compare equal
                        // to typed codes. A database null in any column makes GetString or
                        // GetDecimal throw.
                        armasterTaxExemption[0] = dbReader.GetString(0).TrimEnd();
                        armasterTaxExemption[1] = dbReader.GetString(1).TrimEnd();
                        armasterTaxExemption[2] = dbReader.GetString(2).TrimEnd();
                        armasterTaxExemption[3] = dbReader.GetString(3).TrimEnd();
                        armasterTaxExemption[4] = dbReader.GetString(4).TrimEnd();
                        armasterTaxExemption[5] = dbReader.GetString(5).TrimEnd();
                        armasterDiscount = dbReader.GetDecimal(6);
                        armasterPriceCode = dbReader.GetDecimal(7);
                        armasterUserCategory[0] = dbReader.GetString(8).TrimEnd();
                        armasterUserCategory[1] = dbReader.GetString(9).TrimEnd();
                        armasterUserCategory[2] = dbReader.GetString(10).TrimEnd();
                        armasterUserCategory[3] = dbReader.GetString(11).TrimEnd();
                        armasterUserCategory[4] = dbReader.GetString(12).TrimEnd();
                        armasterUserCategory[5] = dbReader.GetString(13).TrimEnd();
                        armasterCustCategory = dbReader.GetString(14).TrimEnd();
                        armasterSalesBranch = dbReader.GetString(15).TrimEnd();
                        sysbrnchDefaultWarehse = dbReader.GetString(16).TrimEnd();
                    }
                }
                else
                {
                    readOk = false;
                }

                dbReader.Close();
                dbReader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetArmaster"); }
                throw new System.Exception("GetArmaster:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }

            // Thrown after the finally block, so the catch above does not wrap this not-found
            // error and the connection has already been released.
            if (!readOk)
            {
                throw new System.Exception("Debtor Code '" + DebtorCode + "' does not exist");
            }
        }

        /// <summary>
        /// Builds the shared rebate command's parameter list once per debtor. The inputs are the
        /// debtor, a blank stock code, the date, the category and six user categories; the price,
        /// percent and found flag follow as input-output values. GetDiscountRebate later fills in
        /// only the stock code and resets the outputs, so this method must run first.
        /// </summary>
        public void DiscountGetRebateSetParameters(string passedDebtor,
            string passedDebtorCatg, string[] passedDebtorUserCatg, string passedStockCode, DateTime passedOrderDate)
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountGetRebateSetParameters:nx_DiscountTaxGetPriceRebate" +
                        "-Debtor                 :" + passedDebtor +
                        "-StockCode              :" +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-ArmasterCUST_CATEGORY  :" + passedDebtorCatg +
                        "-ArmasterUSER_CATEGORY_1:" + passedDebtorUserCatg[0] +
                        "-ArmasterUSER_CATEGORY_2:" + passedDebtorUserCatg[1] +
                        "-ArmasterUSER_CATEGORY_3:" + passedDebtorUserCatg[2] +
                        "-ArmasterUSER_CATEGORY_4:" + passedDebtorUserCatg[3] +
                        "-ArmasterUSER_CATEGORY_5:" + passedDebtorUserCatg[4] +
                        "-ArmasterUSER_CATEGORY_6:" + passedDebtorUserCatg[5] +
                        "-DiscountPrice          :0" +
                        "-DiscountPercent        :0" +
                        "-RebatePriceFound       :0",
                        "GetDiscountRebate");
                }

                dbCommandSqlSPDiscountRebate.Connection = this.dbConnection;
                dbCommandSqlSPDiscountRebate.CommandText = "nx_DiscountTaxGetPriceRebate";
                dbCommandSqlSPDiscountRebate.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPDiscountRebate.Parameters.Clear();
                dbCommandSqlSPDiscountRebate.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = passedDebtor;
                dbCommandSqlSPDiscountRebate.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = string.Empty;
                dbCommandSqlSPDiscountRebate.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = passedOrderDate;
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterCUST_CATEGORY", SqlDbType.VarChar, 5).Value = passedDebtorCatg;
                // passedDebtorUserCatg needs at least six entries.
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_1", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[0];
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_2", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[1];
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_3", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[2];
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_4", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[3];
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_5", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[4];
                dbCommandSqlSPDiscountRebate.Parameters.Add("@ArmasterUSER_CATEGORY_6", SqlDbType.VarChar, 5).Value = passedDebtorUserCatg[5];
                // Indexes 10, 11 and 12 are set through Parameters[] straight after each Add.
                // Inserting a parameter earlier in the list would shift every later index, both
                // here and in GetDiscountRebate.
                dbCommandSqlSPDiscountRebate.Parameters.Add("@DiscountPrice", SqlDbType.Decimal);
                dbCommandSqlSPDiscountRebate.Parameters[10].Direction = ParameterDirection.InputOutput;
                dbCommandSqlSPDiscountRebate.Parameters[10].Precision = 22;
                dbCommandSqlSPDiscountRebate.Parameters[10].Scale = 4;
                dbCommandSqlSPDiscountRebate.Parameters[10].Value = 0.0;
                dbCommandSqlSPDiscountRebate.Parameters.Add("@DiscountPercent", SqlDbType.Decimal);
                dbCommandSqlSPDiscountRebate.Parameters[11].Direction = ParameterDirection.InputOutput;
                dbCommandSqlSPDiscountRebate.Parameters[11].Precision = 22;
                dbCommandSqlSPDiscountRebate.Parameters[11].Scale = 4;
                dbCommandSqlSPDiscountRebate.Parameters[11].Value = 0.0;
                dbCommandSqlSPDiscountRebate.Parameters.Add("@RebatePriceFound", SqlDbType.Int).Value = 0;
                dbCommandSqlSPDiscountRebate.Parameters[12].Direction = ParameterDirection.InputOutput;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetRebateSetParameters"); }
                throw new System.Exception("DiscountGetRebateSetParameters:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Runs the rebate procedure for one item, using the parameters from
        /// DiscountGetRebateSetParameters. The procedure's first result value is cast to int and
        /// kept in ErrorCode. Returns true with the output price only when the found flag comes
        /// back as 1. Otherwise returnDecimal keeps the value the caller set, and false is returned
        /// after the finally has run.
        /// </summary>
        public bool GetDiscountRebate(string passedStockCode, ref decimal returnDecimal)
        {
            dbConnect = false;
            ErrorCode = 0;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetDiscountRebate:nx_DiscountTaxGetPriceRebate" +
                        "-StockCode              :" + passedStockCode,
                        "GetDiscountRebate");
                }

                // The outputs are reset to zero before each run because the parameter objects
                // still hold the previous item's values.
                dbCommandSqlSPDiscountRebate.Parameters[1].Value = passedStockCode;
                dbCommandSqlSPDiscountRebate.Parameters[10].Value = 0.0;
                dbCommandSqlSPDiscountRebate.Parameters[11].Value = 0.0;
                dbCommandSqlSPDiscountRebate.Parameters[12].Value = 0;
                dbCommandSqlSPDiscountRebate.Prepare();

                // The direct cast requires the procedure's first column to be an int. A null or
                // another type throws, and the error is rethrown as a GetDiscountRebate error.
                ErrorCode = (int)dbCommandSqlSPDiscountRebate.ExecuteScalar();
                if ((int)dbCommandSqlSPDiscountRebate.Parameters[12].Value == 1)
                {
                    returnDecimal = Convert.ToDecimal(dbCommandSqlSPDiscountRebate.Parameters[10].Value);
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetDiscountRebate"); }
                throw new System.Exception("GetDiscountRebate:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return false;
        }

        /// <summary>
        /// Looks up a bulk discount for a product group from an order's total quantity and value.
        /// The outputs start empty and are set only when the first row returned has code B or V.
        /// TotalValue is first rounded to whole units, away from zero, so 1234.50 becomes 1235.
        /// </summary>
        public void GetBulkDiscount(string Debtor, string DebtorCatg, string ProdGroup, string GroupCatg, decimal TotalQuantity, decimal TotalValue, DateTime OrderDate,
            ref string GDReturnType, ref decimal GDReturnPct)
        {
            GDReturnPct = decimal.Zero;
            GDReturnType = string.Empty;

            TotalValue = Math.Round(TotalValue, 0, MidpointRounding.AwayFromZero);

            // Runs only when Disc_So_Prod_Group is P, B or empty; an S setting skips the bulk
            // query.
            if ("PB".Contains(Disc_So_Prod_Group))
            {
                DataTable DiscountTable;
                if (_GetDiscParamsSetOutsideOfLoop)
                {
                    // Per-order mode: the debtor, category and date come from the last
                    // DiscountGetSoProdGroupPBulkSetPrameters call.
                    DiscountTable = DiscountGetSoProdGroupPBulk(ProdGroup, GroupCatg, TotalQuantity, TotalValue);
                }
                else
                {
                    // On first use in this mode, the command is set up with blank values; the full
                    // overload then sets every parameter on each call.
                    if (dbCommandSqlSPSoProdGroupPBulk.CommandText.CompareTo(string.Empty) == 0)
                    {
                        DiscountGetSoProdGroupPBulkSetParameters();
                    }
                    // Sets every parameter from this call, including debtor, category and date.
                    DiscountTable = DiscountGetSoProdGroupPBulk(Debtor, DebtorCatg, ProdGroup, GroupCatg, OrderDate, TotalQuantity, TotalValue);
                }

                if (DiscountTable.Rows.Count > 0)
                {
                    CalculateBulkDiscountAmount(ref DiscountTable, ref GDReturnType, ref GDReturnPct);
                }
            }
        }

        public void GetDiscount(string Debtor, string StockCode, decimal Quantity, DateTime Date, decimal Price,
            ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            // -9999 is a marker meaning "use the debtor's own discount". The next overload
            // replaces it once the debtor is loaded.
            GetDiscount(Debtor, -9999M, StockCode, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        public void GetDiscount(string Debtor, decimal DebtorDiscPerc, string StockCode, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            // Uses the branch default warehouse from the debtor row, so the caller does not need
            // to supply a warehouse.
            GetArmaster(Debtor);

            if (DebtorDiscPerc == -9999M)
            {
                DebtorDiscPerc = armasterDiscount;
            }

            GetDiscount(Debtor, armasterCustCategory, DebtorDiscPerc, sysbrnchDefaultWarehse, StockCode, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        /// <summary>
        /// The caller supplies the branch, category and percent. In multi-warehouse mode, the
        /// branch's default warehouse is read from Sysbrnch; otherwise the warehouse stays empty.
        /// </summary>
        public void GetDiscount(string Debtor, string SalesBranch, string DebtorCatg, decimal DebtorDiscPerc, string StockCode, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            string Warehouse = string.Empty;
            if (Disc_Multi_Warehouse)
            {
                // Get Sysbrnch Warehouse Data
                _Sysbrnch = ExecuteSql("SELECT [Default_Warehse] FROM Sysbrnch WHERE [Branch] = @Branch",
                    new SqlParameter("@Branch", SqlDbType.VarChar, 255) { Value = (object)SalesBranch ?? string.Empty });
                // Rows[0] throws when the branch has no Sysbrnch row. The column is named in upper
                // case here while the query uses mixed case; DataTable column lookup by name falls
                // back to a case-insensitive match.
                Warehouse = _Sysbrnch.Rows[0]["DEFAULT_WAREHSE"].ToString().TrimEnd();
            }

            GetDiscount(Debtor, DebtorCatg, DebtorDiscPerc, Warehouse, StockCode, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        public void GetDiscount(string Debtor, string Warehouse, string StockCode, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            // Same marker as above, for callers that do pass a warehouse.
            GetDiscount(Debtor, -9999M, Warehouse, StockCode, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        public void GetDiscount(string Debtor, decimal DebtorDiscPerc, string Warehouse, string StockCode, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            GetArmaster(Debtor);

            if (DebtorDiscPerc == -9999M)
            {
                DebtorDiscPerc = armasterDiscount;
            }

            GetDiscount(Debtor, armasterCustCategory, DebtorDiscPerc, Warehouse, StockCode, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        /// <summary>
        /// Loads the stock row for the warehouse, then passes its group, category, outer size, box
        /// discount, costs, price levels and pricing unit to the full overload.
        /// </summary>
        public void GetDiscount(string Debtor, string DebtorCatg, decimal DebtorDiscPerc, string Warehouse, string StockCode, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            GetSamaster(StockCode, ref Warehouse);
            GetDiscount(Debtor, DebtorCatg, DebtorDiscPerc, Warehouse, StockCode, samasterProdGroup, saprdgrpGroupCatg, samasterUnitsPerOuter, samasterBoxDiscount, samasterStandardCost, samasterAverageCost, samasterLastCost, ref samasterPrice, samasterPricingUnit, Quantity, Date, Price, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
        }

        /// <summary>
        /// Clears the stock cache so GetSamaster queries again. The pricing and costing units
        /// become zero, not one, so code that divides by them must handle zero, as the tax methods
        /// do.
        /// </summary>
        public void ClearSamasterFieldsValue()
        {
            defaultWarehouse = string.Empty;
            samasterWarehouse = string.Empty;
            samasterCode = string.Empty;
            samasterProdGroup = string.Empty;
            samasterPrefSupplier = string.Empty;
            samasterBoxDiscount = decimal.Zero;
            samasterCostingUnit = decimal.Zero;
            samasterPricingUnit = decimal.Zero;
            samasterStandardCost = decimal.Zero;
            samasterAverageCost = decimal.Zero;
            samasterLastCost = decimal.Zero;

            for (short counter = 0; counter < 6; counter++)
            {
                samasterPrice[counter] = decimal.Zero;
            }

            samasterUnitsPerOuter = decimal.Zero;
            saprdgrpGroupCatg = string.Empty;
        }

        /// <summary>
        /// Loads and caches one stock row; the cache test depends on warehouse mode. In
        /// single-warehouse mode the stock code alone decides. In multi-warehouse mode, a given
        /// warehouse must match the cached one, and an empty warehouse reuses the cache only when
        /// the cached row came from an earlier empty-warehouse call. Unknown stock throws after the
        /// connection is released, naming the warehouse when one was given.
        /// </summary>
        public void GetSamaster(string StockCode, ref string Warehouse)
        {
            if (Disc_Multi_Warehouse)
            {
                if (Warehouse.CompareTo(string.Empty) == 0)
                {
                    if ((samasterCode.CompareTo(StockCode) == 0)
                    && (defaultWarehouse.CompareTo(string.Empty) != 0)
                    && (samasterWarehouse.CompareTo(defaultWarehouse) == 0))
                    {
                        return;
                    }
                }
                else
                {
                    if ((samasterCode.CompareTo(StockCode) == 0)
                        && (samasterWarehouse.CompareTo(Warehouse) == 0))
                    {
                        return;
                    }
                }
            }
            else
            {
                if (samasterCode.CompareTo(StockCode) == 0)
                {
                    return;
                }
            }

            // Clearing before the query means a failed or empty lookup cannot leave another item's
            // prices behind.
            ClearSamasterFieldsValue();

            bool readOk = true;
            string spSamasterByWarehouseAndCode = "nx_DiscountTaxGetSamasterByWarehouseAndCode";

            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0)
                {
                    LogToTextFile("nx_DiscountTaxGetSamasterByWarehouseAndCode:" + spSamasterByWarehouseAndCode +
                        "-WarehouseCode:" + Warehouse + "-StockCode:" + StockCode + "-Multi_Warehouse:" + (Disc_Multi_Warehouse ? "1" : "0"),
                        "nx_DiscountTaxGetSamasterByWarehouseAndCode");
                }

                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = spSamasterByWarehouseAndCode;

                dbCommandSqlStoredProcedure.Parameters.Add("@WarehouseCode", SqlDbType.VarChar, 5).Value = Warehouse;
                dbCommandSqlStoredProcedure.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = StockCode;
                dbCommandSqlStoredProcedure.Parameters.Add("@Multi_Warehouse", SqlDbType.Int).Value = (Disc_Multi_Warehouse ? 1 : 0);

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if ((dbReader.HasRows))
                {
                    while (dbReader.Read())
                    {
                        // Columns are read in order with a running index: warehouse, code, product
                        // group and preferred supplier; then box discount, costing and pricing
                        // units and the three costs; then 15 price levels, units per outer and
                        // group category. That makes 27 columns in all.
                        short i = 0;
                        samasterWarehouse = dbReader.GetString(i++).TrimEnd();
                        samasterCode = dbReader.GetString(i++).TrimEnd();
                        samasterProdGroup = dbReader.GetString(i++).TrimEnd();
                        samasterPrefSupplier = dbReader.GetString(i++).TrimEnd();
                        samasterBoxDiscount = dbReader.GetDecimal(i++);
                        samasterCostingUnit = dbReader.GetDecimal(i++);
                        samasterPricingUnit = dbReader.GetDecimal(i++);
                        samasterStandardCost = dbReader.GetDecimal(i++);
                        samasterAverageCost = dbReader.GetDecimal(i++);
                        samasterLastCost = dbReader.GetDecimal(i++);
                        for (int indCounter = 0; indCounter < 15; indCounter++)
                        {
                            samasterPrice[indCounter] = dbReader.GetDecimal(i++);
                        }
                        samasterUnitsPerOuter = dbReader.GetDecimal(i++);
                        saprdgrpGroupCatg = dbReader.GetString(i++).TrimEnd();
                    }

                    // When the caller gave no warehouse, the row's warehouse is recorded as the
                    // default, so the next empty-warehouse call for this item hits the cache.
                    if (Disc_Multi_Warehouse)
                    {
                        if (Warehouse.CompareTo(string.Empty) == 0)
                        {
                            defaultWarehouse = samasterWarehouse;
                        }
                    }
                }
                else
                {
                    readOk = false;
                }

                dbReader.Close();
                dbReader.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetArmaster"); }
                throw new System.Exception("GetSamaster:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }

            if (!readOk)
            {
                if (Disc_Multi_Warehouse == true)
                {
                    if (Warehouse.CompareTo(string.Empty) == 0)
                    {
                        throw new System.Exception("Stock Code '" + StockCode + "' does not exist");
                    }
                    else
                    {
                        throw new System.Exception("Stock Code '" + StockCode + "' does not exist in Warehouse '" + Warehouse + "'");
                    }
                }
                else
                {
                    throw new System.Exception("Stock Code '" + StockCode + "' does not exist");
                }
            }
        }

        /// <summary>
        /// Works out the best discount for a debtor, item and quantity. It resets the outputs,
        /// applies a box discount when the quantity is a whole number of outers, then fetches
        /// discount rows at stock level and, if that did not settle a result, at product-group
        /// level. CalculateDiscountAmount turns the rows into price, discounted price, percent,
        /// type and the debtor-discount flag. Disc_Debtor and Disc_StockCode are set first, for any
        /// tax-inclusive price-code rows.
        /// </summary>
        public void GetDiscount(string Debtor, string DebtorCatg, decimal DebtorDiscPerc, string Warehouse, string StockCode, string ProdGroup, string GroupCatg, decimal UnitsPerOuter, decimal BoxDiscount, decimal StandardCost, decimal AverageCost, decimal LastCost, ref decimal[] SamasterPrice, decimal SamasterPricingUnit, decimal Quantity, DateTime Date, decimal Price,
             ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            Disc_Debtor = Debtor;
            Disc_StockCode = StockCode;

            // Negative quantities are looked up by their size, so -24 matches the same quantity
            // breaks as 24.
            if (Quantity < decimal.Zero)
            {
                Quantity = Math.Abs(Quantity);
            }

            GDReturnPct = 0.00M;
            GDReturnType = string.Empty;
            // The debtor discount applies by default; only rows that say otherwise turn it off.
            GDReturnDrDisc = true;
            GDReturnDiscAmt = 0.00M;

            // The quantity must divide evenly into outers of more than one unit: with 12 per
            // outer, 24 qualifies and 18 does not. Zero also qualifies, since 0 % 12 is zero,
            // which is why CalculateBoxDiscount guards against dividing by zero.
            if (UnitsPerOuter > decimal.One && Quantity % UnitsPerOuter == decimal.Zero)
            {
                CalculateBoxDiscount(DebtorDiscPerc, Quantity, Price, UnitsPerOuter, BoxDiscount, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref GDReturnPct, ref GDReturnPrice, ref GDReturnPriceWD);
            }
            DataTable DiscountTable;

            bool foundADCMPQT = false;

            // Without a box discount, this uses the incoming GDReturnPrice, which is whatever the
            // caller passed by ref.
            if (!(UnitsPerOuter > decimal.One && Quantity % UnitsPerOuter == decimal.Zero))
            {
                GDReturnPriceWD = Decimal.Round(GDReturnPrice - (GDReturnPrice * (DebtorDiscPerc / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
            }

            // Stock-level rows are read when the setting is S, B or empty.
            if ("SB".Contains(Disc_So_Prod_Group))
            {
                if (_GetDiscParamsSetOutsideOfLoop)
                {
                    DiscountTable = DiscountGetSoProdGroupS(StockCode, Warehouse, ProdGroup, Quantity);
                }
                else
                {
                    if (dbCommandSqlSPSoProdGroupS.CommandText.CompareTo(string.Empty) == 0)
                    {
                        DiscountGetSoProdGroupSSetParameters();
                    }
                    DiscountTable = DiscountGetSoProdGroupS(Debtor, DebtorCatg, StockCode, Warehouse, ProdGroup, Date, Quantity);
                }

                if (DiscountTable.Rows.Count > 0)
                {
                    // Box-discount results stay in the outputs unless a row here replaces them.
                    foundADCMPQT = CalculateDiscountAmount(ref DiscountTable, Price, DebtorDiscPerc, SamasterPricingUnit, ref SamasterPrice, ref GDReturnPrice, ref GDReturnPriceWD, ref GDReturnPct, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref StandardCost, ref AverageCost, ref LastCost);
                }
            }

            // A true result at stock level, from an R or T row or under price type F, skips the
            // product-group rows. Under L and H the flag stays false, so group rows are fetched as
            // well and compete with the stock-level result through the same comparison.
            if (!foundADCMPQT)
            {
                if ("PB".Contains(Disc_So_Prod_Group))
                {
                    if (_GetDiscParamsSetOutsideOfLoop)
                    {
                        DiscountTable = DiscountGetSoProdGroupP(ProdGroup, GroupCatg, Quantity);
                    }
                    else
                    {
                        if (dbCommandSqlSPSoProdGroupP.CommandText.CompareTo(string.Empty) == 0)
                        {
                            DiscountGetSoProdGroupPSetParameters();
                        }
                        DiscountTable = DiscountGetSoProdGroupP(Debtor, DebtorCatg, ProdGroup, GroupCatg, Date, Quantity);
                    }

                    if (DiscountTable.Rows.Count > 0)
                    {
                        foundADCMPQT = CalculateDiscountAmount(ref DiscountTable, Price, DebtorDiscPerc, SamasterPricingUnit, ref SamasterPrice, ref GDReturnPrice, ref GDReturnPriceWD, ref GDReturnPct, ref GDReturnType, ref GDReturnDrDisc, ref GDReturnDiscAmt, ref StandardCost, ref AverageCost, ref LastCost);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the per-unit box discount to the debtor percent. WeightedPercAdjust is whole outers
        /// times units per outer times BoxDiscount, divided by the quantity; for exact multiples
        /// this equals BoxDiscount. For example, 2 outers of 12 at 2.5 gives 60 / 24 = 2.5. With a
        /// debtor percent of 5 the total is 7.5, capped at 100, and a price of 40.00 gives 37.00.
        /// </summary>
        public void CalculateBoxDiscount(decimal DebtorDiscPerc, decimal Quantity, decimal Price,
            decimal UnitsPerOuter, decimal BoxDiscount,
            ref string GDReturnType, ref bool GDReturnDrDisc, ref decimal GDReturnDiscAmt, ref decimal GDReturnPct, ref decimal GDReturnPrice, ref decimal GDReturnPriceWD)
        {
            if ((UnitsPerOuter > decimal.One) && (Quantity % UnitsPerOuter == decimal.Zero))
            {
                GDReturnPrice = Price;

                GDReturnPct = DebtorDiscPerc;

                decimal WeightedPercAdjust = (decimal.Truncate((Quantity / UnitsPerOuter)) * UnitsPerOuter) * BoxDiscount;

                // Quantity zero passes the multiple test, so dividing by one avoids a divide by
                // zero. The adjustment is then zero.
                if (Quantity == 0.00M)
                {
                    WeightedPercAdjust = Math.Round(WeightedPercAdjust / decimal.One, Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                }
                else
                {
                    WeightedPercAdjust = Math.Round(WeightedPercAdjust / Quantity, Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                }

                GDReturnPct = GDReturnPct + WeightedPercAdjust;
                GDReturnPct = Math.Min(GDReturnPct, 100.00M);
                // This rounding uses Math.Round's default midpoint rule, round to even, so 92.125
                // at two places becomes 92.12.
                GDReturnPriceWD = Math.Round(GDReturnPrice - (GDReturnPrice * (GDReturnPct / 100.00M)), Disc_NexgdNumPlaces);
                // Type P marks a percentage result, so GetDebtorItemDiscountPrice takes this price
                // and percent.
                GDReturnType = "P";
                GDReturnDrDisc = true;
                GDReturnDiscAmt = 0.00M;
            }
        }

        /// <summary>
        /// Sets up the stock-level command with placeholder values, for callers that fill every
        /// parameter on each call. The positions are fixed: 0 debtor, 1 stock code, 2 warehouse, 3
        /// product group, 4 date, 5 multi-warehouse flag, 6 debtor category, 7 quantity.
        /// </summary>
        private void DiscountGetSoProdGroupSSetParameters()
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupSSetParameters1:nx_DiscountTaxGetPriceSoProdGroupS" +
                        "-Debtor                 :" +
                        "-StockCode              :" +
                        "-Warehouse              :" +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + DateTime.MinValue.ToShortDateString() +
                        "-MultiWarehouse         :" + (Disc_Multi_Warehouse ? "1" : "0") +
                        "-DebtorCatg             :" +
                        "-Quantity               :0",
                        "DiscountGetSoProdGroupS");
                }

                dbCommandSqlSPSoProdGroupS.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupS.CommandText = "nx_DiscountTaxGetPriceSoProdGroupS";
                dbCommandSqlSPSoProdGroupS.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupS.Parameters.Clear();
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = DateTime.MinValue;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Multi_Warehouse", SqlDbType.Int);
                if (Disc_Multi_Warehouse)
                {
                    dbCommandSqlSPSoProdGroupS.Parameters[5].Value = 1;
                }
                else
                {
                    dbCommandSqlSPSoProdGroupS.Parameters[5].Value = 0;
                }
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupSSetParameters1"); }
                throw new System.Exception("DiscountGetSoProdGroupSSetParameters1:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Setup for per-order mode. The debtor, category and date are fixed here once; the short
        /// DiscountGetSoProdGroupS overload then sets only stock code, warehouse, group and
        /// quantity for each line. The time part of the date is dropped.
        /// </summary>
        public void DiscountGetSoProdGroupSSetParameters(string passedDebtor, string passedDebtorCatg,
            DateTime passedOrderDate)
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupSSetParameters2:nx_DiscountTaxGetPriceSoProdGroupS" +
                        "-Debtor                 :" + passedDebtor +
                        "-StockCode              :" +
                        "-Warehouse              :" +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-MultiWarehouse         :" + (Disc_Multi_Warehouse ? "1" : "0") +
                        "-DebtorCatg             :" + passedDebtorCatg +
                        "-Quantity               :0",
                        "DiscountGetSoProdGroupS");
                }

                dbCommandSqlSPSoProdGroupS.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupS.CommandText = "nx_DiscountTaxGetPriceSoProdGroupS";
                dbCommandSqlSPSoProdGroupS.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupS.Parameters.Clear();
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = passedDebtor;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@StockCode", SqlDbType.VarChar, 25).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Warehouse", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = passedOrderDate.Date;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@Multi_Warehouse", SqlDbType.Int);
                if (Disc_Multi_Warehouse)
                {
                    dbCommandSqlSPSoProdGroupS.Parameters[5].Value = 1;
                }
                else
                {
                    dbCommandSqlSPSoProdGroupS.Parameters[5].Value = 0;
                }
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = passedDebtorCatg;
                dbCommandSqlSPSoProdGroupS.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupSSetParameters2"); }
                throw new System.Exception("DiscountGetSoProdGroupSSetParameters2:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Product-group command with placeholder values. Positions: 0 debtor, 1 product group, 2
        /// date, 3 debtor category, 4 group category, 5 quantity.
        /// </summary>
        private void DiscountGetSoProdGroupPSetParameters()
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupPSetParameters1:nx_DiscountTaxGetPriceSoProdGroupP" +
                        "-Debtor                 :" +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + DateTime.MinValue.ToShortDateString() +
                        "-DebtorCatg             :" +
                        "-GroupCatg              :" +
                        "-Quantity               :0",
                        "DiscountGetSoProdGroupP");
                }

                dbCommandSqlSPSoProdGroupP.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupP.CommandText = "nx_DiscountTaxGetPriceSoProdGroupP";
                dbCommandSqlSPSoProdGroupP.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupP.Parameters.Clear();
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = DateTime.MinValue;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@GDGpCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupPSetParameters1"); }
                throw new System.Exception("DiscountGetSoProdGroupPSetParameters1:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Per-order setup for the product-group command. It fixes the debtor, category and date
        /// and, unlike the stock-level version, keeps the time part of the date.
        /// </summary>
        public void DiscountGetSoProdGroupPSetPrameters(string passedDebtor, string passedDebtorCatg,
            DateTime passedOrderDate)
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupPSetParameters2:nx_DiscountTaxGetPriceSoProdGroupP" +
                        "-Debtor                 :" + passedDebtor +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-DebtorCatg             :" + passedDebtorCatg +
                        "-GroupCatg              :" +
                        "-Quantity               :0",
                        "DiscountGetSoProdGroupP");
                }

                dbCommandSqlSPSoProdGroupP.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupP.CommandText = "nx_DiscountTaxGetPriceSoProdGroupP";
                dbCommandSqlSPSoProdGroupP.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupP.Parameters.Clear();
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = passedDebtor;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = passedOrderDate;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = passedDebtorCatg;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@GDGpCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupP.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupPSetParameters2"); }
                throw new System.Exception("DiscountGetSoProdGroupPSetParameters2:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Bulk command with placeholder values, using the same positions as the product-group
        /// command plus 6 for the order value.
        /// </summary>
        private void DiscountGetSoProdGroupPBulkSetParameters()
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupPBulkSetParameters1:nx_DiscountTaxGetPriceSoProdGroupPBulk" +
                        "-Debtor                 :" +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + DateTime.MinValue.ToShortDateString() +
                        "-DebtorCatg             :" +
                        "-GroupCatg              :" +
                        "-Quantity               :0" +
                        "-Value                  :0",
                        "DiscountGetSoProdGroupPBulk");
                }

                dbCommandSqlSPSoProdGroupPBulk.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupPBulk.CommandText = "nx_DiscountTaxGetPriceSoProdGroupPBulk";
                dbCommandSqlSPSoProdGroupPBulk.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupPBulk.Parameters.Clear();
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = DateTime.MinValue;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@GDGpCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@DiscountValue", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupPBulkSetParameters1"); }
                throw new System.Exception("DiscountGetSoProdGroupPBulkSetParameters1:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Per-order setup for the bulk command. The debtor, category and date are fixed here;
        /// group, group category, quantity and value are left for the short
        /// DiscountGetSoProdGroupPBulk overload.
        /// </summary>
        public void DiscountGetSoProdGroupPBulkSetPrameters(string passedDebtor, string passedDebtorCatg,
            DateTime passedOrderDate)
        {
            try
            {
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountSetSoProdGroupPBulkSetParameters2:nx_DiscountTaxGetPriceSoProdGroupPBulk" +
                        "-Debtor                 :" + passedDebtor +
                        "-ProductGroup           :" +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-DebtorCatg             :" + passedDebtorCatg +
                        "-GroupCatg              :" +
                        "-Quantity               :0" +
                        "-Value                  :0",
                        "DiscountGetSoProdGroupPBulk");
                }

                dbCommandSqlSPSoProdGroupPBulk.Connection = dbConnection;
                dbCommandSqlSPSoProdGroupPBulk.CommandText = "nx_DiscountTaxGetPriceSoProdGroupPBulk";
                dbCommandSqlSPSoProdGroupPBulk.CommandType = CommandType.StoredProcedure;

                dbCommandSqlSPSoProdGroupPBulk.Parameters.Clear();
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@Debtor", SqlDbType.VarChar, 10).Value = passedDebtor;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@PROD_GROUP", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@OrderDate", SqlDbType.DateTime).Value = passedOrderDate;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@GDDrCateg", SqlDbType.VarChar, 5).Value = passedDebtorCatg;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@GDGpCateg", SqlDbType.VarChar, 5).Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[4].Value = string.Empty;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@DiscountQuantity", SqlDbType.Decimal).Value = 0;
                dbCommandSqlSPSoProdGroupPBulk.Parameters.Add("@DiscountValue", SqlDbType.Decimal).Value = 0;
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupPBulkSetParameters2"); }
                throw new System.Exception("DiscountGetSoProdGroupPBulkSetParameters2:ex:" + ex.Message);
            }
        }

        /// <summary>
        /// Runs the stock-level discount procedure with every parameter except the multi-warehouse
        /// flag, which keeps its setup value, and copies the rows into a new DataTable. When no
        /// rows come back the table has no columns either, so callers check Rows.Count before
        /// reading columns by index.
        /// </summary>
        internal DataTable DiscountGetSoProdGroupS(string passedDebtor, string PassedDebtorCatg, string passedStockcode,
            string passedWarehouse, string passedProductGroup, DateTime passedOrderDate, decimal passedQuantity)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountGetSoProdGroupS:nx_DiscountTaxGetPriceSoProdGroupS" +
                        "-Debtor                 :" + passedDebtor +
                        "-StockCode              :" + passedStockcode +
                        "-Warehouse              :" + passedWarehouse +
                        "-ProductGroup           :" + passedProductGroup +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-DebtorCatg             :" + PassedDebtorCatg +
                        "-Quantity               :" + passedQuantity.ToString(),
                        "DiscountGetSoProdGroupS");
                }

                dbCommandSqlSPSoProdGroupS.Parameters[0].Value = passedDebtor;
                dbCommandSqlSPSoProdGroupS.Parameters[1].Value = passedStockcode;
                dbCommandSqlSPSoProdGroupS.Parameters[2].Value = passedWarehouse;
                dbCommandSqlSPSoProdGroupS.Parameters[3].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupS.Parameters[4].Value = passedOrderDate;
                dbCommandSqlSPSoProdGroupS.Parameters[6].Value = PassedDebtorCatg;
                dbCommandSqlSPSoProdGroupS.Parameters[7].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupS.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupS.ExecuteReader(CommandBehavior.Default);

                // Columns are created from the reader's names and types only when rows exist.
                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    // BeginLoadData suspends constraints and notifications while LoadDataRow adds
                    // each row; the true argument accepts changes, so the rows arrive unchanged.
                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupS1"); }
                throw new System.Exception("DiscountGetSoProdGroupS1:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Short form for per-order mode. It sets only stock code, warehouse, group and quantity,
        /// reusing the debtor, date and category left by DiscountGetSoProdGroupSSetParameters.
        /// </summary>
        public DataTable DiscountGetSoProdGroupS(string passedStockcode,
            string passedWarehouse, string passedProductGroup, decimal passedQuantity)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("DiscountGetSoProdGroupS:nx_DiscountTaxGetPriceSoProdGroupS" +
                        "-StockCode              :" + passedStockcode +
                        "-Warehouse              :" + passedWarehouse +
                        "-ProductGroup           :" + passedProductGroup +
                        "-Quantity               :" + passedQuantity.ToString(),
                        "DiscountGetSoProdGroupS");
                }

                dbCommandSqlSPSoProdGroupS.Parameters[1].Value = passedStockcode;
                dbCommandSqlSPSoProdGroupS.Parameters[2].Value = passedWarehouse;
                dbCommandSqlSPSoProdGroupS.Parameters[3].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupS.Parameters[7].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupS.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupS.ExecuteReader(CommandBehavior.Default);

                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "DiscountGetSoProdGroupS2"); }
                throw new System.Exception("DiscountGetSoProdGroupS2:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Product-group rows with all six parameters set; the result has the same shape as in the
        /// stock-level query.
        /// </summary>
        internal DataTable DiscountGetSoProdGroupP(string passedDebtor, string passedDebtorCatg, string passedProductGroup, string passedGroupProdGroup, DateTime passedOrderDate, decimal passedQuantity)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetDiscountSoProdGroupP:nx_DiscountTaxGetPriceSoProdGroupP" +
                        "-Debtor                 :" + passedDebtor +
                        "-ProductGroup           :" + passedProductGroup +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-DebtorCatg             :" + passedDebtorCatg +
                        "-GroupProdGroup         :" + passedGroupProdGroup +
                        "-Quantity               :" + passedQuantity.ToString(),
                        "DiscountGetSoProdGroupP");
                }

                dbCommandSqlSPSoProdGroupP.Parameters[0].Value = passedDebtor;
                dbCommandSqlSPSoProdGroupP.Parameters[1].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupP.Parameters[2].Value = passedOrderDate;
                dbCommandSqlSPSoProdGroupP.Parameters[3].Value = passedDebtorCatg;
                dbCommandSqlSPSoProdGroupP.Parameters[4].Value = passedGroupProdGroup;
                dbCommandSqlSPSoProdGroupP.Parameters[5].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupP.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupP.ExecuteReader(CommandBehavior.Default);

                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetDiscountSoProdGroupP1"); }
                throw new System.Exception("DiscountGetSoProdGroupP1:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Short form that sets only group, group category and quantity. The debtor, date and
        /// category come from DiscountGetSoProdGroupPSetPrameters.
        /// </summary>
        public DataTable DiscountGetSoProdGroupP(string passedProductGroup, string passedGroupProdGroup, decimal passedQuantity)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetDiscountSoProdGroupP:nx_DiscountTaxGetPriceSoProdGroupP" +
                        "-ProductGroup           :" + passedProductGroup +
                        "-GroupProdGroup         :" + passedGroupProdGroup +
                        "-Quantity               :" + passedQuantity.ToString(),
                        "DiscountGetSoProdGroupP");
                }

                dbCommandSqlSPSoProdGroupP.Parameters[1].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupP.Parameters[4].Value = passedGroupProdGroup;
                dbCommandSqlSPSoProdGroupP.Parameters[5].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupP.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupP.ExecuteReader(CommandBehavior.Default);

                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetDiscountSoProdGroupP2"); }
                throw new System.Exception("DiscountGetSoProdGroupP2:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Bulk rows with all seven parameters set, including the rounded order value.
        /// </summary>
        internal DataTable DiscountGetSoProdGroupPBulk(string passedDebtor, string passedDebtorCatg, string passedProductGroup,
            string passedGroupProdGroup, DateTime passedOrderDate, decimal passedQuantity, decimal passedValue)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetDiscountSoProdGroupPBulk:nx_DiscountTaxGetPriceSoProdGroupPBulk" +
                        "-Debtor                 :" + passedDebtor +
                        "-ProductGroup           :" + passedProductGroup +
                        "-OrderDate              :" + passedOrderDate.ToShortDateString() +
                        "-DebtorCatg             :" + passedDebtorCatg +
                        "-GroupProdGroup         :" + passedGroupProdGroup +
                        "-Quantity               :" + passedQuantity.ToString() +
                        "-Value                  :" + passedValue.ToString(),
                        "DiscountGetSoProdGroupPBulk");
                }

                dbCommandSqlSPSoProdGroupPBulk.Parameters[0].Value = passedDebtor;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[1].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[2].Value = passedOrderDate;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[3].Value = passedDebtorCatg;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[4].Value = passedGroupProdGroup;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[5].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[6].Value = passedValue;
                dbCommandSqlSPSoProdGroupPBulk.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupPBulk.ExecuteReader(CommandBehavior.Default);

                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetDiscountSoProdGroupPBulk1"); }
                throw new System.Exception("DiscountGetSoProdGroupPBulk1:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Short bulk form that sets only group, group category, quantity and value. The rest comes
        /// from DiscountGetSoProdGroupPBulkSetPrameters.
        /// </summary>
        public DataTable DiscountGetSoProdGroupPBulk(string passedProductGroup, string passedGroupProdGroup,
            decimal passedQuantity, decimal passedValue)
        {
            DataTable dataT = new DataTable();
            dbConnect = false;
            try
            {
                dbConnect = this.SQLOpenConnection("", "");
                if (inDebug > 0)
                {
                    LogToTextFile("GetDiscountSoProdGroupPBulk:nx_DiscountTaxGetPriceSoProdGroupPBulk" +
                        "-ProductGroup           :" + passedProductGroup +
                        "-GroupProdGroup         :" + passedGroupProdGroup +
                        "-Quantity               :" + passedQuantity.ToString() +
                        "-Value                  :" + passedValue.ToString(),
                        "DiscountGetSoProdGroupPBulk");
                }

                dbCommandSqlSPSoProdGroupPBulk.Parameters[1].Value = passedProductGroup;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[4].Value = passedGroupProdGroup;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[5].Value = passedQuantity;
                dbCommandSqlSPSoProdGroupPBulk.Parameters[6].Value = passedValue;
                dbCommandSqlSPSoProdGroupPBulk.Prepare();

                dbReaderDiscount = dbCommandSqlSPSoProdGroupPBulk.ExecuteReader(CommandBehavior.Default);

                if ((dbReaderDiscount.HasRows))
                {
                    for (int counter = 0; counter < dbReaderDiscount.FieldCount; counter++)
                    {
                        dataT.Columns.Add(dbReaderDiscount.GetName(counter), dbReaderDiscount.GetFieldType(counter));
                    }

                    object[] value = new object[dbReaderDiscount.FieldCount];

                    dataT.BeginLoadData();
                    dataT.Clear();
                    while (dbReaderDiscount.Read())
                    {
                        dbReaderDiscount.GetValues(value);
                        dataT.LoadDataRow(value, true);
                    }
                    dataT.EndLoadData();
                }
                dbReaderDiscount.Close();
                dbReaderDiscount.Dispose();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetDiscountSoProdGroupPBulk2"); }
                throw new System.Exception("DiscountGetSoProdGroupPBulk2:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return dataT;
        }

        /// <summary>
        /// Only the first row counts. Its code in column 5 must be B or V; the empty check matters
        /// because IndexOf with an empty string returns zero. The value in column 6 is returned as
        /// the percent, capped at 100. In every other case the outputs stay as GetBulkDiscount
        /// reset them.
        /// </summary>
        public bool CalculateBulkDiscountAmount(ref DataTable passedDiscountTable,
            ref string passedGDReturnType, ref decimal passedGDReturnDiscAmt)
        {
            bool foundBV = false;

            // Discount Table
            // [0] - WD_to_not
            // [1] - Quantity
            // [2] - Value
            // [3] - Lcode
            // [4] - ProductGroup
            // [5] - Fcode
            // [6] - Disc/Price

            if ((passedDiscountTable.Rows.Count > 0)
                && (passedDiscountTable.Rows[0][5].ToString().CompareTo(string.Empty) != 0)
                && ("BV".IndexOf(passedDiscountTable.Rows[0][5].ToString()) >= 0))
            {
                passedGDReturnType = passedDiscountTable.Rows[0][5].ToString();
                passedGDReturnDiscAmt = Convert.ToDecimal(passedDiscountTable.Rows[0][6]);
                passedGDReturnDiscAmt = Math.Min(passedGDReturnDiscAmt, 100);
                foundBV = true;
            }
            return (foundBV);
        }

        /// <summary>
        /// Turns discount rows into one result. Each row's code in column 5 decides how a candidate
        /// price and discounted price are built from the line price, the row value in column 6, the
        /// price levels or the costs. R and T end the search at once. Otherwise Disc_Sa_Price_Type
        /// decides: F takes the first row, L keeps the lowest discounted price and H the highest.
        /// Only R, T and F return true; L and H results come back through the refs with false.
        /// </summary>
        public bool CalculateDiscountAmount(ref DataTable passedDiscountTable,
            decimal passedGDPrice, decimal passedGDPct, decimal passedSamasterPricingUnit, ref decimal[] passedSamasterPrice,
            ref decimal passedGDReturnPrice, ref decimal passedGDReturnPrice_WD,
            ref decimal passedGDReturnPct, ref string passedGDReturnType, ref bool passedGDReturnDrDisc, ref decimal passedGDReturnDiscAmt,
            ref decimal passedStandardCost, ref decimal passedAverageCost, ref decimal passedLastCost)
        {
            bool foundADCMPQT = false;
            decimal iPrice = decimal.Zero;
            decimal GDFCodePct = decimal.Zero;
            decimal iPrice_WD = decimal.Zero;
            decimal iPriceNearestDisc = decimal.Zero;
            decimal iPriceNearest = decimal.Zero;
            int indCounter = 0;

            // Discount Table
            // [0] - WD_to_not
            // [1] - Quantity
            // [2] - Value
            // [3] - Lcode
            // [4] - ProductGroup
            // [5] - Fcode
            // [6] - Disc/Price

            for (int counter = 0; counter < passedDiscountTable.Rows.Count; counter++)
            {
                switch (passedDiscountTable.Rows[counter][5].ToString())
                {
                    // Regular price: the line price stands, with no percent and no debtor
                    // discount.
                    case "R":
                        passedGDReturnPrice = passedGDPrice;
                        passedGDReturnPrice_WD = passedGDPrice;
                        passedGDReturnPct = decimal.Zero;
                        passedGDReturnType = "R";
                        passedGDReturnDrDisc = false;
                        passedGDReturnDiscAmt = decimal.Zero;
                        foundADCMPQT = true;
                        break;
                    // Fixed price from column 6, with no debtor discount.
                    case "T":
                        passedGDReturnPrice = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        passedGDReturnPrice_WD = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        passedGDReturnPct = decimal.Zero;
                        passedGDReturnType = "T";
                        passedGDReturnDrDisc = false;
                        passedGDReturnDiscAmt = decimal.Zero;
                        foundADCMPQT = true;
                        break;
                    case "P":
                        // When column 0 is N, the row percent replaces the debtor percent; any
                        // other value adds the two. For example, a debtor percent of 5 and a row
                        // of 10 give 15, so 40.00 becomes 34.00. The total is capped at 100.
                        if (passedDiscountTable.Rows[counter][0].ToString() == "N")
                        {
                            GDFCodePct = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        }
                        else
                        {
                            GDFCodePct = passedGDPct + Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        }
                        GDFCodePct = Math.Min(GDFCodePct, 100);
                        // For P rows the undiscounted price stays at the line price; the discount
                        // shows only in iPrice_WD.
                        iPrice = passedGDPrice;
                        iPrice_WD = Math.Round(passedGDPrice * (1.00M - (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        break;
                    case "Q":
                        // Q rows lower the price itself by the row percent, so 20.00 at 10 gives
                        // 18.00. The debtor percent is then applied on top only when column 0 is
                        // Y.
                        iPrice = Math.Round(passedGDPrice - (passedGDPrice * (Convert.ToDecimal(passedDiscountTable.Rows[counter][6]) / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        if (passedDiscountTable.Rows[counter][0].ToString() == "Y")
                        {
                            GDFCodePct = passedGDPct;
                            iPrice_WD = Math.Round(iPrice - (iPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            GDFCodePct = 0.00M;
                            iPrice_WD = iPrice;
                        }
                        // Step rounding applies only when the type is Y, U or D and the step is
                        // positive. The price is first brought to two places.
                        if ("YUD".Contains(Disc_GDQDPriceRType))
                        {
                            if (Disc_GDQDPriceRound > decimal.Zero)
                            {
                                iPrice = Math.Round(iPrice, 2, MidpointRounding.AwayFromZero);
                                // When the price is not already a multiple of the rounding step,
                                // it is moved to one. For example, with a step of 0.05, 18.02
                                // becomes 18.00 with Y, 18.05 with U and 18.00 with D. U moves up
                                // to the next multiple and D down to the one below.
                                if (iPrice / Disc_GDQDPriceRound != (decimal)Convert.ToInt32(iPrice / Disc_GDQDPriceRound))
                                {
                                    switch (Disc_GDQDPriceRType)
                                    {
                                        case "Y":
                                            iPriceNearestDisc = Math.Round(iPrice / Disc_GDQDPriceRound, 0);
                                            iPrice = Disc_GDQDPriceRound * iPriceNearestDisc;
                                            break;
                                        case "U":
                                            iPrice = Math.Ceiling(iPrice / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                            break;
                                        case "D":
                                            iPrice = Math.Floor(iPrice / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                            break;
                                    }

                                    // Only rows that take the debtor discount round iPrice_WD to
                                    // two places first; in either case it is then moved onto the
                                    // step by itself.
                                    if (passedDiscountTable.Rows[counter][0].ToString() == "Y")
                                    {
                                        iPrice_WD = Math.Round(iPrice_WD, 2, MidpointRounding.AwayFromZero);
                                    }

                                    if (!(iPrice_WD / Disc_GDQDPriceRound == (decimal)Convert.ToInt32(iPrice_WD / Disc_GDQDPriceRound)))
                                    {
                                        switch (Disc_GDQDPriceRType)
                                        {
                                            case "Y":
                                                iPriceNearest = Math.Round(iPrice_WD / Disc_GDQDPriceRound, 0, MidpointRounding.AwayFromZero);
                                                iPrice_WD = Disc_GDQDPriceRound * iPriceNearest;
                                                break;
                                            case "U":
                                                iPrice_WD = Math.Ceiling(iPrice_WD / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                                break;
                                            case "D":
                                                iPrice_WD = Math.Floor(iPrice_WD / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                                break;
                                        }
                                    }
                                }
                                else if (passedDiscountTable.Rows[counter][0].ToString() != "Y")
                                {
                                    // The price was already on the step, so when this row does
                                    // not use the customer discount the discounted price is set
                                    // equal to it.
                                    iPrice_WD = iPrice;
                                }
                            }
                        }
                        break;
                    // B and V rows are a plain percent off the line price, capped at 100, with no
                    // debtor percent added.
                    case "B":
                    case "V":
                        GDFCodePct = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        GDFCodePct = Math.Min(GDFCodePct, 100);
                        iPrice = passedGDPrice;
                        iPrice_WD = Math.Round(passedGDPrice - (passedGDPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        break;
                    case "D":
                        // Amount off: column 6 is subtracted from the price, which never goes
                        // below zero. For example, 50.00 less 7.50 gives 42.50.
                        iPrice = passedGDPrice - Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        iPrice = Math.Max(iPrice, decimal.Zero);
                        // The debtor percent applies only when D appears in Disc_Sa_Use_CustDisc
                        // and column 0 is Y. The A, C and M cases below follow the same rule with
                        // their own letters.
                        if (Disc_Sa_Use_CustDisc.Contains("D") && (passedDiscountTable.Rows[counter][0].ToString() == "Y"))
                        {
                            GDFCodePct = passedGDPct;
                            iPrice_WD = Math.Round(iPrice - (iPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            GDFCodePct = 0.00M;
                            iPrice_WD = iPrice;
                        }
                        break;
                    case "A":
                        // Absolute price taken from column 6.
                        iPrice = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        if (Disc_Sa_Use_CustDisc.Contains("A")
                            && (passedDiscountTable.Rows[counter][0].ToString() == "Y"))
                        {
                            GDFCodePct = passedGDPct;
                            iPrice_WD = Math.Round(iPrice - (iPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            GDFCodePct = 0.00M;
                            iPrice_WD = iPrice;
                        }
                        break;
                    case "C":
                        // Column 6 holds a price level from 1 to 15, so 3 reads index 2. A value
                        // outside that range throws on the array index.
                        indCounter = Convert.ToInt32(passedDiscountTable.Rows[counter][6]) - 1;
                        // A tax-inclusive level has its tax taken out first. As a side effect,
                        // PriceTaxEx reloads the tax table and replaces taxTab and the cached
                        // overrides.
                        if (Disc_PriceIsTaxInclusive[indCounter])
                        {
                            iPrice = PriceTaxEx(Disc_Debtor, Disc_StockCode, passedSamasterPrice[indCounter], passedSamasterPricingUnit, passedSamasterPrice);
                        }
                        else
                        {
                            iPrice = passedSamasterPrice[indCounter];
                        }
                        if (Disc_Sa_Use_CustDisc.Contains("C")
                            && (passedDiscountTable.Rows[counter][0].ToString() == "Y"))
                        {
                            GDFCodePct = passedGDPct;
                            iPrice_WD = Math.Round(iPrice - (iPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            GDFCodePct = 0.00M;
                            iPrice_WD = iPrice;
                        }
                        break;
                    case "M":
                        // The cost base follows the sysvars cost method: S uses standard, A
                        // average and L last cost. iPriceNearest is reused here to hold the cost.
                        switch (Disc_mtype_costmeth)
                        {
                            case "S":
                                iPriceNearest = passedStandardCost;
                                break;
                            case "A":
                                iPriceNearest = passedAverageCost;
                                break;
                            case "L":
                                iPriceNearest = passedLastCost;
                                break;
                        }
                        // Margin type U marks up cost, so 80.00 at 25 gives 100.00. Otherwise the
                        // margin is taken on the selling price, so 80.00 / 0.75 gives 106.67 at
                        // two places. A value of exactly 100 gives a zero price in both branches,
                        // which in the second branch avoids dividing by zero.
                        if (Disc_Sa_Margin_Type == "U")
                        {
                            if ((Convert.ToDecimal(passedDiscountTable.Rows[counter][6]) / 100.00M) == decimal.One)
                            {
                                iPrice = decimal.Zero;
                            }
                            else
                            {
                                iPrice = Math.Round(iPriceNearest + iPriceNearest * Convert.ToDecimal(passedDiscountTable.Rows[counter][6])
                                    / 100.00M, Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            if ((Convert.ToDecimal(passedDiscountTable.Rows[counter][6]) / 100.00M) == decimal.One)
                            {
                                iPrice = decimal.Zero;
                            }
                            else
                            {
                                iPrice = Math.Round(iPriceNearest / (decimal.One - Convert.ToDecimal(passedDiscountTable.Rows[counter][6]) / 100.00M), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                            }
                        }
                        if (Disc_Sa_Use_CustDisc.Contains("M")
                            && (passedDiscountTable.Rows[counter][0].ToString() == "Y"))
                        {
                            GDFCodePct = passedGDPct;
                            iPrice_WD = Math.Round(iPrice - (iPrice * (GDFCodePct / 100.00M)), Disc_NexgdNumPlaces, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            GDFCodePct = 0.00M;
                            iPrice_WD = iPrice;
                        }
                        // Step rounding works as for Q rows. Here the discounted price is stepped
                        // only for rows that take the debtor discount; other rows copy the stepped
                        // price.
                        if ("YUD".Contains(Disc_GDQDPriceRType))
                        {
                            if (Disc_GDQDPriceRound > decimal.Zero)
                            {
                                iPrice = Math.Round(iPrice, 2, MidpointRounding.AwayFromZero);
                                if (iPrice / Disc_GDQDPriceRound != (decimal)Convert.ToInt32(iPrice / Disc_GDQDPriceRound))
                                {
                                    switch (Disc_GDQDPriceRType)
                                    {
                                        case "Y":
                                            iPriceNearestDisc = Math.Round(iPrice / Disc_GDQDPriceRound, 0, MidpointRounding.AwayFromZero);
                                            iPrice = Disc_GDQDPriceRound * iPriceNearestDisc;
                                            break;
                                        case "U":
                                            iPrice = Math.Ceiling(iPrice / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                            break;
                                        case "D":
                                            iPrice = Math.Floor(iPrice / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                            break;
                                    }
                                }
                                if (passedDiscountTable.Rows[counter][0].ToString() == "Y")
                                {
                                    iPrice_WD = Math.Round(iPrice_WD, 2, MidpointRounding.AwayFromZero);
                                    if (iPrice_WD / Disc_GDQDPriceRound != (decimal)Convert.ToInt32(iPrice_WD / Disc_GDQDPriceRound))
                                    {
                                        switch (Disc_GDQDPriceRType)
                                        {
                                            case "Y":
                                                iPriceNearest = Math.Round(iPrice_WD / Disc_GDQDPriceRound, 0, MidpointRounding.AwayFromZero);
                                                iPrice_WD = Disc_GDQDPriceRound * iPriceNearest;
                                                break;
                                            case "U":
                                                iPrice_WD = Math.Ceiling(iPrice_WD / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                                break;
                                            case "D":
                                                iPrice_WD = Math.Floor(iPrice_WD / Disc_GDQDPriceRound) * Disc_GDQDPriceRound;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    iPrice_WD = iPrice;
                                }
                            }
                        }
                        break;
                }
                // R and T rows have already set the outputs, so the selection below is skipped.
                if (foundADCMPQT)
                {
                    break;
                }

                switch (Disc_Sa_Price_Type)
                {
                    // F takes the first row that reaches this point, with its code,
                    // debtor-discount flag and column 6 value.
                    case "F":
                        passedGDReturnPrice = iPrice;
                        passedGDReturnPrice_WD = iPrice_WD;
                        passedGDReturnPct = GDFCodePct;
                        passedGDReturnType = passedDiscountTable.Rows[counter][5].ToString();
                        passedGDReturnDrDisc = passedDiscountTable.Rows[counter][0].ToString().Equals("Y");
                        passedGDReturnDiscAmt = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        foundADCMPQT = true;
                        break;
                    case "L":
                        // While nothing is stored yet, shown by a zero price, the row is taken
                        // outright. After that, a row replaces the stored result when its
                        // discounted price is no higher, or when the stored discounted price is
                        // zero. Ties go to the later row.
                        if (passedGDReturnPrice == decimal.Zero)
                        {
                            passedGDReturnPrice = iPrice;
                            passedGDReturnPrice_WD = iPrice_WD;
                            passedGDReturnPct = GDFCodePct;
                            passedGDReturnType = passedDiscountTable.Rows[counter][5].ToString();
                            passedGDReturnDrDisc = passedDiscountTable.Rows[counter][0].ToString().Equals("Y");
                            passedGDReturnDiscAmt = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        }
                        if ((iPrice_WD <= passedGDReturnPrice_WD)
                        || (passedGDReturnPrice_WD == decimal.Zero))
                        {
                            passedGDReturnPrice = iPrice;
                            passedGDReturnPrice_WD = iPrice_WD;
                            passedGDReturnPct = GDFCodePct;
                            passedGDReturnType = passedDiscountTable.Rows[counter][5].ToString();
                            passedGDReturnDrDisc = passedDiscountTable.Rows[counter][0].ToString().Equals("Y");
                            passedGDReturnDiscAmt = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        }
                        break;
                    // The test is greater-or-equal, so ties go to the later row, and any
                    // non-negative candidate beats a stored zero.
                    case "H":
                        // Under H, the comparison is against the stored price after discount.
                        if ((iPrice_WD) >= passedGDReturnPrice_WD)
                        {
                            passedGDReturnPrice = iPrice;
                            passedGDReturnPrice_WD = iPrice_WD;
                            passedGDReturnPct = GDFCodePct;
                            passedGDReturnType = passedDiscountTable.Rows[counter][5].ToString();
                            passedGDReturnDrDisc = passedDiscountTable.Rows[counter][0].ToString().Equals("Y");
                            passedGDReturnDiscAmt = Convert.ToDecimal(passedDiscountTable.Rows[counter][6]);
                        }
                        break;
                }
                // Only F ends the loop here; under L and H every row is compared.
                if (foundADCMPQT)
                {
                    break;
                }
            }
            return (foundADCMPQT);
        }

        /// <summary>
        /// Reads two sysvars settings. SA$QDPRICE$ROUND holds a type letter followed by a decimal
        /// step; for example, U0.05 would mean round up to multiples of 0.05. A value that fails to
        /// parse, or a missing row, gives N and zero, which turns step rounding off. SA$COST$METHOD
        /// supplies the first letter, S, A or L; any other value or a missing row gives S.
        /// </summary>
        internal void GetSysvarsSubStrings()
        {
            // get some of the priviledges
            DataTable _Sysvars = new DataTable();
            _Sysvars = ExecuteSql("SELECT [name], [value] FROM sysvars WHERE [name] = 'SA$QDPRICE$ROUND'");

            if (_Sysvars.Rows.Count > 0)
            {
                try
                {
                    Disc_GDQDPriceRType = _Sysvars.Rows[0]["VALUE"].ToString().Substring(0, 1);
                    // Convert.ToDecimal uses the current culture, so the decimal separator in the
                    // stored step must match it. A value that is a single letter leaves an empty
                    // string here, which throws and falls into the catch.
                    Disc_GDQDPriceRound = Convert.ToDecimal(_Sysvars.Rows[0]["VALUE"].ToString().Substring(1));
                }
                catch
                {
                    Disc_GDQDPriceRType = "N";
                    Disc_GDQDPriceRound = 0.00M;
                }
            }
            else
            {
                Disc_GDQDPriceRType = "N";
                Disc_GDQDPriceRound = 0.00M;
            }

            _Sysvars = ExecuteSql("SELECT [name], [value] FROM sysvars WHERE [name] = 'SA$COST$METHOD'");

            if (_Sysvars.Rows.Count > 0)
            {
                try
                {
                    // An empty value makes Substring throw, and the catch turns that into S.
                    Disc_mtype_costmeth = _Sysvars.Rows[0]["VALUE"].ToString().Substring(0, 1);
                    if (!"ASL".Contains(Disc_mtype_costmeth))
                    {
                        Disc_mtype_costmeth = "S";
                    }
                }
                catch
                {
                    Disc_mtype_costmeth = "S";
                }
            }
            else
            {
                Disc_mtype_costmeth = "S";
            }
        }

        /// <summary>
        /// Takes tax out of a tax-inclusive price for a debtor and item, loading the stock row
        /// first.
        /// </summary>
        public decimal PriceTaxEx(string Debtor, string Warehouse, string StockCode, decimal Price)
        {
            GetSamaster(StockCode, ref Warehouse);
            return (PriceTaxEx(Debtor, StockCode, Price, samasterPricingUnit, samasterPrice));
        }

        /// <summary>
        /// Loads the item's overrides (type S) before the calculation.
        /// </summary>
        public decimal PriceTaxEx(string Debtor, string StockCode, decimal Price, decimal PricingUnit, decimal[] samasterPriceArray)
        {
            GetSysistax("S", StockCode);
            return (PriceTaxEx(Debtor, Price, PricingUnit, ref sysistaxTaxCode, ref sysistaxFlatValue, samasterPriceArray));
        }

        /// <summary>
        /// Works back from a tax-inclusive price. The normal calculation runs first, on quantity
        /// one with no exemptions, to fill taxTab. Taxes are then removed from the last entry to
        /// the first: flat taxes and price-level percentages are subtracted as amounts, a plain
        /// percentage is divided out, and a cumulative percentage is either subtracted or gathered
        /// into newPC, depending on its bases. The result is rounded to four places. taxTabDef,
        /// taxTab and the cached overrides are replaced along the way.
        /// </summary>
        public decimal PriceTaxEx(string Debtor, decimal Price, decimal PricingUnit, ref decimal[] SysistaxTaxCode, ref decimal[] SysistaxFlatValue, decimal[] samasterPriceArray)
        {
            decimal Flatval = 0.00M;
            decimal Percent = 0.00M;
            decimal returnNett = decimal.Zero;
            decimal returnTax = decimal.Zero;
            decimal returnDiscount = decimal.Zero;
            decimal returnGross = decimal.Zero;

            GetTaxTable("C", Debtor);
            taxTab = CloneArray(taxTabDef, samasterPriceArray);
            // Uses quantity one, a zero discount and UseDefault true, so the amounts on taxTab are
            // for one unit of quantity.
            CalculateTax("C", "S", 1.00M, Price, 0.00M, PricingUnit, ref taxTab, ref Flatval, ref Percent, ref blankTaxExemption, SysistaxTaxCode, SysistaxFlatValue, true, ref returnNett, ref returnTax, ref returnDiscount, ref returnGross);
            decimal TaxedPrice = Price;

            decimal newPC = decimal.One;
            for (int i = taxTab.Count - 1; i >= 0; i--)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTab[i];
                if (iTax.TAXCODE > decimal.Zero)
                {
                    if (iTax.PERCENTFLAT == "P")
                    {
                        if (iTax.CUMULATIVEON == string.Empty)
                        {
                            if (iTax.PRICECODE != 0)
                            {
                                TaxedPrice -= iTax.TAXAMOUNT;
                            }
                            else
                            {
                                // For example, with one tax at a rate of 10 whose PERCENTAGE was
                                // loaded as zero, CalculateTax sets PERCENTAGE to 0.1, and 110.00
                                // divided by 1.1 gives 100.0000.
                                TaxedPrice /= (decimal.One + iTax.PERCENTAGE);
                            }
                        }
                        else
                        {
                            // A result of 2 means the taxes this one builds on are flat or
                            // price-level ones, so its amount does not move with the price and can
                            // be subtracted. Otherwise its factor goes into newPC.
                            if (DependantOnFlatValidTaxesOnly(iTax.CUMULATIVEON, taxTab) == 2)
                            {
                                TaxedPrice -= iTax.TAXAMOUNT;
                            }
                            else
                            {
                                newPC *= (decimal.One + iTax.PERCENTAGE);
                            }
                        }
                    }
                    else
                    {
                        TaxedPrice -= iTax.TAXAMOUNT;
                    }
                }
            }
            TaxedPrice /= newPC;
            return Math.Round(TaxedPrice, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Classifies the taxes that a cumulative tax builds on, looking only at those with a
        /// positive code. It gives 1 for a percentage tax on the plain price (PRICECODE 0) and 2
        /// for any other kind. When there are several, the last one examined decides; 0 means none
        /// matched. The split drops empty entries left by doubled commas.
        /// </summary>
        private int DependantOnFlatValidTaxesOnly(string CumulativeTaxes, ArrayList taxtables)
        {
            int found = 0;
            string[] cumulative = CumulativeTaxes.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < cumulative.Length; i++)
            {
                for (int j = 0; j < taxtables.Count; j++)
                {
                    IndividualTaxes individualTax = (IndividualTaxes)taxTab[j];

                    if (individualTax.TAXID == cumulative[i] && individualTax.TAXCODE > 0)
                    {
                        if (individualTax.PERCENTFLAT == "P" && individualTax.PRICECODE == 0)
                        {
                            found = 1;
                            break;
                        }
                        else found = 2;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Reloads taxTabDef for a customer (C) or supplier code. The list is emptied before the
        /// query, so a failure leaves it empty rather than stale. After loading,
        /// SetCalculationOrder numbers the entries and Sort orders them using IndividualTaxes' own
        /// comparison.
        /// </summary>
        public void GetTaxTable(string ARorAPTaxes, string CustomerOrSupplier)
        {
            taxTabDef.Clear();

            string spTableSystaxt = "nx_DiscountTaxGetTableSystaxt";

            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0)
                {
                    LogToTextFile("nx_DiscountTaxGetTableSystaxt:" + spTableSystaxt +
                        "-ARorAPTaxes:" + ARorAPTaxes + "-CustomerOrSupplier:" + CustomerOrSupplier,
                        "nx_DiscountTaxGetTableSystaxt");
                }

                dbCommandSqlStoredProcedure.CommandText = spTableSystaxt;
                dbCommandSqlStoredProcedure.Parameters.Clear();

                dbCommandSqlStoredProcedure.Parameters.Add("@sCsType", SqlDbType.VarChar, 1).Value = ARorAPTaxes;
                dbCommandSqlStoredProcedure.Parameters.Add("@CustomerOrSupplier", SqlDbType.VarChar, 10).Value = CustomerOrSupplier;

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if ((dbReader.HasRows))
                {
                    while (dbReader.Read())
                    {
                        IndividualTaxes iTax = new IndividualTaxes();
                        // Fifty-one columns in a fixed order: 0-9 identity and flags, 10-11
                        // default code and maximum, 12-21 ten rates, 22-31 ten price codes, 32-40
                        // recovery and cumulative settings, then 41-50 calculation order, working
                        // values, state and suffix. The last group gives starting values for
                        // TAXCODE, RATEVALUE, PRICECODE, PERCENTAGE and TAXAMOUNT, which
                        // CalculateTax later overwrites or builds on.
                        iTax.INDEXNO = dbReader.GetDecimal(0);
                        iTax.TAXID = dbReader.GetString(1);
                        iTax.TAXNAME = dbReader.GetString(2);
                        iTax.EXEMPTION = dbReader.GetString(3);
                        iTax.REGISTRATION = dbReader.GetString(4);
                        iTax.NATIONAL = dbReader.GetString(5);
                        iTax.PERCENTFLAT = dbReader.GetString(6);
                        iTax.APPLYTOPURCH = dbReader.GetString(7);
                        iTax.APPLYTOSALE = dbReader.GetString(8);
                        iTax.CUMULATIVEON = dbReader.GetString(9);
                        iTax.DEFAULTTAXCODE = dbReader.GetDecimal(10);
                        iTax.MAXVALUE = dbReader.GetDecimal(11);
                        iTax.RATEVAL1 = dbReader.GetDecimal(12);
                        iTax.RATEVAL2 = dbReader.GetDecimal(13);
                        iTax.RATEVAL3 = dbReader.GetDecimal(14);
                        iTax.RATEVAL4 = dbReader.GetDecimal(15);
                        iTax.RATEVAL5 = dbReader.GetDecimal(16);
                        iTax.RATEVAL6 = dbReader.GetDecimal(17);
                        iTax.RATEVAL7 = dbReader.GetDecimal(18);
                        iTax.RATEVAL8 = dbReader.GetDecimal(19);
                        iTax.RATEVAL9 = dbReader.GetDecimal(20);
                        iTax.RATEVAL10 = dbReader.GetDecimal(21);
                        iTax.PRICECODE1 = dbReader.GetDecimal(22);
                        iTax.PRICECODE2 = dbReader.GetDecimal(23);
                        iTax.PRICECODE3 = dbReader.GetDecimal(24);
                        iTax.PRICECODE4 = dbReader.GetDecimal(25);
                        iTax.PRICECODE5 = dbReader.GetDecimal(26);
                        iTax.PRICECODE6 = dbReader.GetDecimal(27);
                        iTax.PRICECODE7 = dbReader.GetDecimal(28);
                        iTax.PRICECODE8 = dbReader.GetDecimal(29);
                        iTax.PRICECODE9 = dbReader.GetDecimal(30);
                        iTax.PRICECODE10 = dbReader.GetDecimal(31);
                        iTax.DEFRECOVTYPE = dbReader.GetString(32);
                        iTax.RECOVVALUE = dbReader.GetDecimal(33);
                        iTax.CUMULATIVECNT = dbReader.GetDecimal(34);
                        iTax.CUMULATIVEIDX1 = dbReader.GetDecimal(35);
                        iTax.CUMULATIVEIDX2 = dbReader.GetDecimal(36);
                        iTax.CUMULATIVEIDX3 = dbReader.GetDecimal(37);
                        iTax.CUMULATIVEIDX4 = dbReader.GetDecimal(38);
                        iTax.CUMULATIVEIDX5 = dbReader.GetDecimal(39);
                        iTax.CUMULATIVEIDX6 = dbReader.GetDecimal(40);
                        iTax.CALCORDER = dbReader.GetDecimal(41);
                        iTax.TAXEXAMOUNT = dbReader.GetDecimal(42);
                        iTax.AMOUNTOVERRIDE = dbReader.GetString(43);
                        iTax.RATEVALUE = dbReader.GetDecimal(44);
                        // PRICECODE and TAXCODE are read as int while the other numbers are read
                        // as decimal, so those two columns must be int on the server.
                        iTax.PRICECODE = dbReader.GetInt32(45);
                        iTax.TAXCODE = dbReader.GetInt32(46);
                        iTax.PERCENTAGE = dbReader.GetDecimal(47);
                        iTax.TAXAMOUNT = dbReader.GetDecimal(48);
                        iTax.STATE = dbReader.GetString(49);
                        iTax.SUFFIX = dbReader.GetString(50);
                        taxTabDef.Add(iTax);
                    }
                }

                dbReader.Close();
                dbReader.Dispose();

                // Ordering runs after the reader is closed, on the list just loaded; an error here
                // is wrapped as a GetTaxTable error.
                SetCalculationOrder(ref taxTabDef);
                taxTabDef.Sort();
            }
            catch (System.Exception ex)
            {
                if (inDebug > 0) { LogToTextFile("Exception :" + ex.Message.ToString(), "GetTaxTable"); }
                throw new System.Exception("GetTaxTable:ex:" + ex.Message);
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
        }

        /// <summary>
        /// Builds a new ArrayList holding each master entry's DeepClone, passing it the price
        /// array; CalculateTax later reads price levels from each clone's PRICE. InitTaxDetailData
        /// and the item extensions pass the stock row's prices, while detail reads and dissections
        /// pass zeros.
        /// </summary>
        private ArrayList CloneArray(ArrayList altemp, decimal[] samasterPrices)
        {
            ArrayList clone = new ArrayList();
            for (int counter = 0; counter < altemp.Count; counter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)altemp[counter];
                clone.Add(iTax.DeepClone(samasterPrices));
            }
            return clone;
        }

        /// <summary>
        /// Numbers the taxes in calculation order. Non-cumulative taxes get 1, 2, 3 in list order.
        /// Each cumulative tax with a zero CALCORDER then gets one more than the highest of the
        /// last plain number and the orders of the taxes it builds on. Up to five passes let chains
        /// listed out of order settle. For example, plain A and B take 1 and 2, C built on A gets
        /// 3, and D built on C gets 4. A tax still unresolved after five passes keeps zero.
        /// </summary>
        private bool SetCalculationOrder(ref ArrayList taxTab)
        {
            bool allCumulative = true;
            decimal calcOrder = decimal.One;

            for (int counter = 0; counter < taxTab.Count; counter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTab[counter];
                if (iTax.CUMULATIVEON.Equals(string.Empty))
                {
                    allCumulative = false;
                    iTax.CALCORDER = calcOrder;
                    calcOrder++;
                }
            }

            for (int pass = 0; pass < 5; pass++)
            {
                string[] cumulative = null;
                char[] comma = ",".ToCharArray();
                for (int counter = 0; counter < taxTab.Count; counter++)
                {
                    IndividualTaxes iTax = (IndividualTaxes)taxTab[counter];
                    if (iTax.CALCORDER == decimal.Zero)
                    {
                        // CUMULATIVEON is a comma-separated list of TAXIDs. GoDoCumulatives
                        // returns zero while any of them is still unnumbered, which leaves this
                        // tax for a later pass.
                        cumulative = iTax.CUMULATIVEON.Split(comma);
                        iTax.CALCORDER = GoDoCumulatives(calcOrder, cumulative, ref taxTab);
                    }
                }
            }
            return allCumulative;
        }

        /// <summary>
        /// orders[0] holds the last plain number, so a cumulative tax always comes after every
        /// plain one. Slots 1-5 take the referenced orders, so at most five IDs fit.
        /// </summary>
        private decimal GoDoCumulatives(decimal calcOrder, string[] cumulative, ref ArrayList taxTab)
        {
            bool notYetOrdered = false;
            decimal[] orders = new decimal[6];
            decimal result = decimal.Zero;

            orders[0] = calcOrder - decimal.One;
            int index = 1;
            foreach (string taxId in cumulative)
            {
                if (GetCalcOrder(taxId, ref taxTab) != decimal.Zero)
                {
                    orders[index] = GetCalcOrder(taxId, ref taxTab);
                }
                else
                {
                    notYetOrdered = true;
                }
                index++;
            }

            if (!notYetOrdered)
            {
                result = Max(orders) + decimal.One;
            }
            else
            {
                result = decimal.Zero;
            }
            return result;
        }

        /// <summary>
        /// Returns zero for an unknown TAXID, which GoDoCumulatives treats the same as a tax not
        /// yet numbered.
        /// </summary>
        private decimal GetCalcOrder(string taxID, ref ArrayList taxTab)
        {
            decimal calcOrder = decimal.Zero;
            for (int counter = 0; counter < taxTab.Count; counter++)
            {
                IndividualTaxes iTax = (IndividualTaxes)taxTab[counter];
                if (iTax.TAXID == taxID)
                {
                    calcOrder = iTax.CALCORDER;
                    break;
                }
            }
            return calcOrder;
        }

        /// <summary>
        /// Returns zero for an empty array, otherwise the largest value.
        /// </summary>
        private static decimal Max(decimal[] list)
        {
            if (list.Length == 0)
            {
                return decimal.Zero;
            }

            decimal max = list[0];
            foreach (decimal value in list)
            {
                if (value > max)
                {
                    max = value;
                }
            }
            return max;
        }

        /// <summary>
        /// Reads control flags from the first Syscont row. Character fields are padded to 255 so
        /// the fixed-position Substring calls never run past a short value. Positions used: S2 31
        /// (price type) and 44-48 (customer-discount codes), SA_SPARE 0 (margin type), S6 7-9
        /// (reseller settings) and 28 (decimal places), S5 40-54 (tax-inclusive flags). A failure
        /// is logged and rethrown to the constructor. With no row, every flag keeps its default.
        /// </summary>
        internal void GetSysycontSubStrings()
        {
            string dummyStr = string.Empty;

            DataTable _Syscont = new DataTable();
            _Syscont = ExecuteSql("SELECT TOP 1 [s2], [sa_spare], [so_prod_group], [so_multi_whse], [s5], [s6], dr_tax_round, rm_install FROM Syscont");


            if (_Syscont.Rows.Count > 0)
            {
                try
                {
                    RM_Install = _Syscont.Rows[0]["RM_INSTALL"].ToString() == "Y";
                    DR_TAX_ROUND = _Syscont.Rows[0]["DR_TAX_ROUND"].ToString().PadRight(1, ' ').Substring(0, 1);
                    dummyStr = _Syscont.Rows[0]["S2"].ToString().PadRight(255, ' ');

                    Disc_Sa_Price_Type = dummyStr.Substring(31, 1);

                    dummyStr = _Syscont.Rows[0]["SA_SPARE"].ToString().PadRight(255, ' ');
                    Disc_Sa_Margin_Type = dummyStr.Substring(0, 1);

                    dummyStr = _Syscont.Rows[0]["S2"].ToString().PadRight(255, ' ');
                    Disc_Sa_Use_CustDisc = dummyStr.Substring(44, 5);

                    Disc_So_Prod_Group = _Syscont.Rows[0]["SO_PROD_GROUP"].ToString().TrimEnd();

                    dummyStr = _Syscont.Rows[0]["S6"].ToString().PadRight(255, ' ');
                    // This position must hold a digit; a space or any other character makes
                    // Convert.ToInt32 throw. A digit outside 1 to 4, including 0, is replaced with
                    // 4 further down.
                    Disc_NexgdNumPlaces = Convert.ToInt32(dummyStr.Substring(28, 1));

                    if (RM_Install)
                    {
                        ResellerRebateActive = dummyStr.Substring(7, 1) == "Y";
                        if (ResellerRebateActive)
                        {
                            // Two characters are parsed, so " 5" and "05" both give 5. A value
                            // outside 1 to 15, or one that does not parse, turns reseller rebates
                            // off.
                            if (decimal.TryParse(dummyStr.Substring(8, 2), out ResellerPriceCode))
                            {
                                if ((ResellerPriceCode < decimal.One) || (ResellerPriceCode > 15))
                                {
                                    ResellerRebateActive = false;
                                    ResellerPriceCode = decimal.Zero;
                                }
                            }
                            else
                            {
                                ResellerRebateActive = false;
                                ResellerPriceCode = decimal.Zero;
                            }
                        }
                        else
                        {
                            ResellerPriceCode = decimal.Zero;
                        }
                    }
                    else
                    {
                        ResellerRebateActive = false;
                        ResellerPriceCode = decimal.Zero;
                    }

                    dummyStr = _Syscont.Rows[0]["S5"].ToString().PadRight(255, ' ');
                    for (int counter = 0; counter < 15; counter++)
                    {
                        Disc_PriceIsTaxInclusive[counter] = dummyStr.Substring(40 + counter, 1).Equals("Y");
                    }

                    if (Disc_NexgdNumPlaces < 1 || Disc_NexgdNumPlaces > 4)
                    {
                        Disc_NexgdNumPlaces = 4;
                    }

                    // This only turns multi-warehouse mode on; nothing here turns it off.
                    if (_Syscont.Rows[0]["SO_MULTI_WHSE"].ToString() == "Y")
                    {
                        Disc_Multi_Warehouse = true;
                    }
                }
                catch (System.Exception error)
                {
                    LogToTextFile("Exception :" + error.Message.ToString() , "GetSyscontSubStrings");
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs a text query on dbCommandSql and returns all rows in a new DataTable whose columns
        /// take the reader's names and types, so an empty result still has its columns. The given
        /// parameters replace any left from the last call, and passing none is allowed. Errors are
        /// logged even when debugging is off, and rethrown unchanged.
        /// </summary>
        internal DataTable ExecuteSql(string commandText, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            try
            {
                dbConnect = this.SQLOpenConnection("", "");

                if (inDebug > 0) { LogToTextFile("ExecuteSql CommandText:" + commandText, "ExecuteSql"); }

                dbCommandSql.CommandText = commandText;
                dbCommandSql.Parameters.Clear();
                if (parameters != null)
                {
                    dbCommandSql.Parameters.AddRange(parameters);
                }

                dbCommandSql.Prepare();

                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                for (int counter = 0; counter < dbReader.FieldCount; counter++)
                {
                    table.Columns.Add(dbReader.GetName(counter), dbReader.GetFieldType(counter));
                }

                object[] value = new object[dbReader.FieldCount];

                table.BeginLoadData();
                table.Clear();
                while (dbReader.Read())
                {
                    dbReader.GetValues(value);
                    table.LoadDataRow(value, true);
                }
                table.EndLoadData();

                dbReader.Close();
                dbReader.Dispose();
            }
            catch (System.Exception ex)
            {
                LogToTextFile("Exception :" + ex.Message.ToString() , "ExecuteSql");
                throw;
            }
            finally
            {
                dbConnect = this.SQLCloseConnection();
            }
            return table;
        }

        /// <summary>
        /// Formats the tax list as tab-separated text: a header line of column names, then one line
        /// per tax.
        /// </summary>
        private void GetTaxTablestoClipboard(ref ArrayList taxTabs)
        {
            //dt for taxes
            DataTable dtTaxTab = ConvertTaxesToDataTable(ref taxTabs);

            string columnValue = string.Empty;
            string headersVal = string.Empty;
            foreach (DataColumn column in dtTaxTab.Columns)
            {
                if (!string.IsNullOrEmpty(columnValue))
                    columnValue += "\t";
                columnValue += column.ColumnName;
            }
            headersVal += columnValue + Environment.NewLine;

            foreach (DataRow row in dtTaxTab.Rows)
            {
                columnValue = string.Empty;

                foreach (DataColumn col in dtTaxTab.Columns)
                {
                    if (!string.IsNullOrEmpty(columnValue))
                        columnValue += "\t";
                    columnValue += row[col.ColumnName].ToString();
                }
                headersVal += columnValue + Environment.NewLine;
            }
            headersVal += columnValue + Environment.NewLine;           
        }

        /// <summary>
        /// Puts each tax into a DataTable row with 51 columns for the loaded fields and 15 for
        /// PRICE[0] to PRICE[14], so every entry's PRICE needs at least 15 elements.
        /// </summary>
        private DataTable ConvertTaxesToDataTable(ref ArrayList taxTabs)
        {
            int rowcount = taxTabs.Count;
            DataTable Table = new DataTable("taxTable");

            // Create Column
            Table.Columns.Add("INDEXNO", typeof(decimal));
            Table.Columns.Add("TAXID", typeof(string));
            Table.Columns.Add("TAXNAME", typeof(string));
            Table.Columns.Add("EXEMPTION", typeof(string));
            Table.Columns.Add("REGISTRATION", typeof(string));
            Table.Columns.Add("NATIONAL", typeof(string));
            Table.Columns.Add("PERCENTFLAT", typeof(string));
            Table.Columns.Add("APPLYTOPURCHASE", typeof(string));
            Table.Columns.Add("APPLYTOSALE", typeof(string));
            Table.Columns.Add("CUMULATIVEON", typeof(string));
            Table.Columns.Add("DEFAULTTAXCODE", typeof(decimal));
            Table.Columns.Add("MAXVALUE", typeof(decimal));
            Table.Columns.Add("RATEVAL1", typeof(decimal));
            Table.Columns.Add("RATEVAL2", typeof(decimal));
            Table.Columns.Add("RATEVAL3", typeof(decimal));
            Table.Columns.Add("RATEVAL4", typeof(decimal));
            Table.Columns.Add("RATEVAL5", typeof(decimal));
            Table.Columns.Add("RATEVAL6", typeof(decimal));
            Table.Columns.Add("RATEVAL7", typeof(decimal));
            Table.Columns.Add("RATEVAL8", typeof(decimal));
            Table.Columns.Add("RATEVAL9", typeof(decimal));
            Table.Columns.Add("RATEVAL10", typeof(decimal));
            Table.Columns.Add("PRICECODE1", typeof(decimal));
            Table.Columns.Add("PRICECODE2", typeof(decimal));
            Table.Columns.Add("PRICECODE3", typeof(decimal));
            Table.Columns.Add("PRICECODE4", typeof(decimal));
            Table.Columns.Add("PRICECODE5", typeof(decimal));
            Table.Columns.Add("PRICECODE6", typeof(decimal));
            Table.Columns.Add("PRICECODE7", typeof(decimal));
            Table.Columns.Add("PRICECODE8", typeof(decimal));
            Table.Columns.Add("PRICECODE9", typeof(decimal));
            Table.Columns.Add("PRICECODE10", typeof(decimal));
            Table.Columns.Add("DEFRECOVTYPE", typeof(string));
            Table.Columns.Add("RECOVVALUE", typeof(decimal));
            Table.Columns.Add("CUMULATIVECNT", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX1", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX2", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX3", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX4", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX5", typeof(decimal));
            Table.Columns.Add("CUMULATIVEIDX6", typeof(decimal));
            Table.Columns.Add("CALCORDER", typeof(decimal));
            Table.Columns.Add("TAXEXAMOUNT", typeof(decimal));
            Table.Columns.Add("AMOUNTOVERRIDE", typeof(string));
            Table.Columns.Add("RATEVALUE", typeof(decimal));
            Table.Columns.Add("PRICECODE", typeof(int));
            Table.Columns.Add("TAXCODE", typeof(decimal));
            Table.Columns.Add("PERCENTAGE", typeof(decimal));
            Table.Columns.Add("TAXAMOUNT", typeof(decimal));
            Table.Columns.Add("STATE", typeof(string));
            Table.Columns.Add("SUFFIX", typeof(string));
            Table.Columns.Add("PRICE[0]", typeof(decimal));
            Table.Columns.Add("PRICE[1]", typeof(decimal));
            Table.Columns.Add("PRICE[2]", typeof(decimal));
            Table.Columns.Add("PRICE[3]", typeof(decimal));
            Table.Columns.Add("PRICE[4]", typeof(decimal));
            Table.Columns.Add("PRICE[5]", typeof(decimal));
            Table.Columns.Add("PRICE[6]", typeof(decimal));
            Table.Columns.Add("PRICE[7]", typeof(decimal));
            Table.Columns.Add("PRICE[8]", typeof(decimal));
            Table.Columns.Add("PRICE[9]", typeof(decimal));
            Table.Columns.Add("PRICE[10]", typeof(decimal));
            Table.Columns.Add("PRICE[11]", typeof(decimal));
            Table.Columns.Add("PRICE[12]", typeof(decimal));
            Table.Columns.Add("PRICE[13]", typeof(decimal));
            Table.Columns.Add("PRICE[14]", typeof(decimal));

            for (int i = 0; i < rowcount; i++)
            {
                // Create New Row in dataTable  
                IndividualTaxes itax = (IndividualTaxes)taxTabs[i];
                DataRow myRow = Table.NewRow();
                myRow["INDEXNO"] = itax.INDEXNO;
                myRow["TAXID"] = itax.TAXID;
                myRow["TAXNAME"] = itax.TAXNAME;
                myRow["EXEMPTION"] = itax.EXEMPTION;
                myRow["REGISTRATION"] = itax.REGISTRATION;
                myRow["NATIONAL"] = itax.NATIONAL;
                myRow["PERCENTFLAT"] = itax.PERCENTFLAT;
                myRow["APPLYTOPURCHASE"] = itax.APPLYTOPURCH;
                myRow["APPLYTOSALE"] = itax.APPLYTOSALE;
                myRow["CUMULATIVEON"] = itax.CUMULATIVEON;
                myRow["DEFAULTTAXCODE"] = itax.DEFAULTTAXCODE;
                myRow["MAXVALUE"] = itax.MAXVALUE;
                myRow["RATEVAL1"] = itax.RATEVAL1;
                myRow["RATEVAL2"] = itax.RATEVAL2;
                myRow["RATEVAL3"] = itax.RATEVAL3;
                myRow["RATEVAL4"] = itax.RATEVAL4;
                myRow["RATEVAL5"] = itax.RATEVAL5;
                myRow["RATEVAL6"] = itax.RATEVAL6;
                myRow["RATEVAL7"] = itax.RATEVAL7;
                myRow["RATEVAL8"] = itax.RATEVAL8;
                myRow["RATEVAL9"] = itax.RATEVAL9;
                myRow["RATEVAL10"] = itax.RATEVAL10;
                myRow["PRICECODE1"] = itax.PRICECODE1;
                myRow["PRICECODE2"] = itax.PRICECODE2;
                myRow["PRICECODE3"] = itax.PRICECODE3;
                myRow["PRICECODE4"] = itax.PRICECODE4;
                myRow["PRICECODE5"] = itax.PRICECODE5;
                myRow["PRICECODE6"] = itax.PRICECODE6;
                myRow["PRICECODE7"] = itax.PRICECODE7;
                myRow["PRICECODE8"] = itax.PRICECODE8;
                myRow["PRICECODE9"] = itax.PRICECODE9;
                myRow["PRICECODE10"] = itax.PRICECODE10;
                myRow["DEFRECOVTYPE"] = itax.DEFRECOVTYPE;
                myRow["RECOVVALUE"] = itax.RECOVVALUE;
                myRow["CUMULATIVECNT"] = itax.CUMULATIVECNT;
                myRow["CUMULATIVEIDX1"] = itax.CUMULATIVEIDX1;
                myRow["CUMULATIVEIDX2"] = itax.CUMULATIVEIDX2;
                myRow["CUMULATIVEIDX3"] = itax.CUMULATIVEIDX3;
                myRow["CUMULATIVEIDX4"] = itax.CUMULATIVEIDX4;
                myRow["CUMULATIVEIDX5"] = itax.CUMULATIVEIDX5;
                myRow["CUMULATIVEIDX6"] = itax.CUMULATIVEIDX6;
                myRow["CALCORDER"] = itax.CALCORDER;
                myRow["TAXEXAMOUNT"] = itax.TAXEXAMOUNT;
                myRow["AMOUNTOVERRIDE"] = itax.AMOUNTOVERRIDE;
                myRow["RATEVALUE"] = itax.RATEVALUE;
                myRow["PRICECODE"] = itax.PRICECODE;
                myRow["TAXCODE"] = itax.TAXCODE;
                myRow["PERCENTAGE"] = itax.PERCENTAGE;
                myRow["TAXAMOUNT"] = itax.TAXAMOUNT;
                myRow["STATE"] = itax.STATE;
                myRow["SUFFIX"] = itax.SUFFIX;
                myRow["PRICE[0]"] = itax.PRICE[0];
                myRow["PRICE[1]"] = itax.PRICE[1];
                myRow["PRICE[2]"] = itax.PRICE[2];
                myRow["PRICE[3]"] = itax.PRICE[3];
                myRow["PRICE[4]"] = itax.PRICE[4];
                myRow["PRICE[5]"] = itax.PRICE[5];
                myRow["PRICE[6]"] = itax.PRICE[6];
                myRow["PRICE[7]"] = itax.PRICE[7];
                myRow["PRICE[8]"] = itax.PRICE[8];
                myRow["PRICE[9]"] = itax.PRICE[9];
                myRow["PRICE[10]"] = itax.PRICE[10];
                myRow["PRICE[11]"] = itax.PRICE[11];
                myRow["PRICE[12]"] = itax.PRICE[12];
                myRow["PRICE[13]"] = itax.PRICE[13];
                myRow["PRICE[14]"] = itax.PRICE[14];

                // add Datarow in dataTable  
                Table.Rows.Add(myRow);
            }

            return Table;
        }
        #endregion Read DataTables

        #region Tax Caster
        /// <summary>
        /// Applies the line discount to the price before taxing, so percentage taxes are based on
        /// the discounted price. discountPercent is a fraction here, because the line-level
        /// CalculateTax has already divided by 100; for example, 0.25 applied to 1.01 gives 0.7575.
        /// </summary>
        public decimal CalculateTax(string TaxRound, decimal PricingUnit, decimal LineQty, decimal price, ref ArrayList cloneTaxTab, ref decimal flatValue, ref decimal percent,
            string stockOrDissection, decimal[] sysistaxTaxCode, decimal[] sysistaxFlatValue, decimal[] sysistaxRecoveryRateValue, decimal discountPercent)
        {
            price -= price * discountPercent;
            return CalculateTax(TaxRound, PricingUnit, LineQty, price, ref cloneTaxTab, ref flatValue, ref percent, stockOrDissection, sysistaxTaxCode,
                sysistaxFlatValue, sysistaxRecoveryRateValue);
        }

        /// <summary>
        /// Fills each tax in cloneTaxTab with its code, rate, price code, PERCENTAGE and line
        /// amount, and returns the total tax. Taxes are handled in list order, so a cumulative tax
        /// sees final amounts only for taxes earlier in the list. flatValue sums the flat amounts,
        /// and percent sums the PERCENTAGE values. Flat amounts are always rounded per line, while
        /// percentage amounts are rounded per unit under U and per line under E.
        /// </summary>
        public decimal CalculateTax(string TaxRound, decimal PricingUnit, decimal LineQty, decimal price, ref ArrayList cloneTaxTab, ref decimal flatValue, ref decimal percent,
            string stockOrDissection, decimal[] sysistaxTaxCode, decimal[] sysistaxFlatValue, decimal[] sysistaxRecoveryRateValue)
        {
            decimal TaxTotal = decimal.Zero;
            decimal calcAmount = decimal.Zero;
            flatValue = decimal.Zero;
            percent = decimal.Zero;
            decimal PriceToBeUsed = decimal.Zero;
            int Ind = 0;

            int cloneArraySize = cloneTaxTab.Count;
            for (int counter = 0; counter < cloneArraySize; counter++)
            {
                calcAmount = decimal.Zero;
                PriceToBeUsed = decimal.Zero;
                IndividualTaxes iTax = (IndividualTaxes)cloneTaxTab[counter];

                Ind = Convert.ToInt32(iTax.INDEXNO);

                // A tax exemption forces code -1. Without one, a nonzero item override replaces
                // the loaded code, and zero keeps it.
                if (iTax.EXEMPTION.Length > 0)
                {
                    iTax.TAXCODE = -1;
                }
                else if (sysistaxTaxCode[Ind - 1] != decimal.Zero)
                {
                    iTax.TAXCODE = Convert.ToInt32(sysistaxTaxCode[Ind - 1]);
                }

                // The rate and price code are both read through the IndividualTaxes indexer, at
                // positions offset by TAXCODE, so they follow whatever code was chosen just above.
                iTax.RATEVALUE = Convert.ToDecimal(iTax[Convert.ToInt32(iTax.TAXCODE) + 11]);
                iTax.PRICECODE = Convert.ToInt32(iTax[Convert.ToInt32(iTax.TAXCODE) + 21]);

                if (iTax.PERCENTFLAT == "F")
                {
                    // An item flat value overrides the rate. When the tax had code -1 and no
                    // exemption, it also gets code 1, so the flat amount still applies.
                    if (sysistaxFlatValue[Ind - 1] != decimal.Zero)
                    {
                        iTax.RATEVALUE = sysistaxFlatValue[Ind - 1];
                        if (iTax.TAXCODE == -1 && iTax.EXEMPTION.Length == 0)
                        {
                            iTax.TAXCODE = 1;
                        }
                    }
                    if ((iTax.TAXCODE > -1) && (iTax.EXEMPTION == ""))
                    {
                        iTax.TAXAMOUNT = iTax.RATEVALUE;
                        calcAmount = iTax.RATEVALUE;
                        // Flat amount = rate × quantity ÷ pricing unit, rounded to two places; for
                        // example, 0.50 × 10 ÷ 1 = 5.00. MAXVALUE caps it per unit of quantity, so
                        // a maximum of 0.30 caps this example at 3.00.
                        calcAmount = Math.Round(calcAmount * LineQty / PricingUnit, 2, MidpointRounding.AwayFromZero);
                        if (iTax.MAXVALUE > 0.00M)
                        {
                            calcAmount = Math.Min(calcAmount, (iTax.MAXVALUE * LineQty));
                        }
                        TaxTotal += calcAmount;
                        flatValue = flatValue + calcAmount;
                        iTax.PERCENTAGE = decimal.Zero;
                    }
                }

                // Only percentage taxes go through the percentage path.
                if (iTax.PERCENTFLAT == "P")
                {
                    bool useLineQtyTaxCalc = false;
                    if (iTax.TAXCODE > -1)
                    {
                        if (stockOrDissection == "S")
                        {
                            // Stock lines with a nonzero price code base the tax on that level in
                            // the clone's PRICE array; other lines use the line price. In both
                            // cases the amounts of the taxes it builds on are added.
                            if (iTax.PRICECODE != 0)
                            {
                                PriceToBeUsed = iTax.PRICE[iTax.PRICECODE - 1] + GetCumulativeTaxes(counter, ref cloneTaxTab);
                            }
                            else
                            {
                                PriceToBeUsed = price + GetCumulativeTaxes(counter, ref cloneTaxTab);
                            }
                        }
                        else
                        {
                            PriceToBeUsed = price + GetCumulativeTaxes(counter, ref cloneTaxTab);
                        }
                        iTax.TAXAMOUNT = (PriceToBeUsed * iTax.RATEVALUE / 100.00M);
                        if (useLineQtyTaxCalc)
                        {
                            calcAmount = PriceToBeUsed * iTax.RATEVALUE / 100.00M;
                            if (iTax.MAXVALUE > 0.00M)
                            {
                                calcAmount = Math.Min(calcAmount, iTax.MAXVALUE);
                            }
                            if (TaxRound == "U")
                            {
                                calcAmount = Math.Round(calcAmount, 2, MidpointRounding.AwayFromZero);
                                calcAmount *= LineQty;
                            }
                            else if (TaxRound == "E")
                            {
                                calcAmount = Math.Round(calcAmount * LineQty, 2, MidpointRounding.AwayFromZero);
                            }
                            iTax.PERCENTAGE = decimal.Zero;
                        }
                        else
                        {
                            // Per-unit tax = base × rate ÷ 100 ÷ pricing unit, capped at MAXVALUE.
                            // U rounds that to two places and then multiplies by quantity; E
                            // multiplies first and rounds once. With 1.234 per unit and quantity
                            // 3, U gives 3.69 and E gives 3.70.
                            calcAmount = PriceToBeUsed * iTax.RATEVALUE / 100.00M / PricingUnit;
                            if (iTax.MAXVALUE > 0.00M)
                            {
                                calcAmount = Math.Min(calcAmount, iTax.MAXVALUE);
                            }
                            if (TaxRound == "U")
                            {
                                calcAmount = Math.Round(calcAmount, 2, MidpointRounding.AwayFromZero);
                                calcAmount *= LineQty;
                            }
                            else if (TaxRound == "E")
                            {
                                calcAmount = Math.Round(calcAmount * LineQty, 2, MidpointRounding.AwayFromZero);
                            }
                            // PERCENTAGE becomes the fraction of the base price that this tax
                            // adds. For a plain tax loaded with zero, a rate of 10 gives 0.1. For
                            // a cumulative tax, GetCumulativeTaxes has just set PERCENTAGE to the
                            // sum of its bases' values, so a base at 0.05 and a rate of 8 give
                            // 1.05 × 0.08 = 0.084.
                            iTax.PERCENTAGE = (iTax.PERCENTAGE + decimal.One) * iTax.RATEVALUE / 100.00M;
                            percent = percent + iTax.PERCENTAGE;
                        }
                        TaxTotal += calcAmount;
                    }
                }
                // TAXAMOUNT ends as the line amount, replacing the per-unit figure set above, and
                // is zero for taxes that did not apply. GetCumulativeTaxes and
                // WriteTaxDetailData_CL read this value.
                iTax.TAXAMOUNT = calcAmount;
            }
            return TaxTotal;
        }

        /// <summary>
        /// Line-level wrapper that returns gross, discount, tax and nett. Supplier lines always
        /// round per line (E); other lines follow DR_TAX_ROUND. Gross = quantity × price ÷ pricing
        /// unit, rounded to two places, and Nett = Gross − Discount + Tax. For example, quantity 3
        /// at 1.01 with 25 percent has a gross of 3.03; the discount is 0.75 under U (0.2525
        /// rounded, then × 3) and 0.76 under E (0.7575 rounded).
        /// </summary>
        public void CalculateTax(string CSType, string ISType, decimal LineQty, decimal LinePrice, decimal LineDiscPct, decimal PricingUnit,
            ref ArrayList cloneTaxTab, ref decimal flatValue, ref decimal percent, ref string[] TaxExemption,
            decimal[] sysistaxTaxCode, decimal[] sysistaxFlatValue, bool UseDefault,
            ref decimal Nett, ref decimal Tax, ref decimal Discount, ref decimal Gross)
        {
            string Round = DR_TAX_ROUND;
            if (CSType == "S")
            {
                Round = "E";
            }

            if (PricingUnit.Equals(decimal.Zero))
            {
                PricingUnit = decimal.One;
            }

            Nett = decimal.Zero;
            Tax = decimal.Zero;
            Discount = decimal.Zero;
            Gross = decimal.Zero;
            // From here on the discount is a fraction, as the inner CalculateTax expects.
            LineDiscPct = LineDiscPct / 100.00M;

            flatValue = decimal.Zero;
            percent = decimal.Zero;

            Tax = CalculateTax(Round, PricingUnit, LineQty, LinePrice, ref cloneTaxTab, ref flatValue, ref percent, ISType, sysistaxTaxCode, sysistaxFlatValue, sysistaxRecoveryRateValue, LineDiscPct);

            Gross = Math.Round(LineQty * LinePrice / PricingUnit, 2, MidpointRounding.AwayFromZero);

            if (Round == "U")
            {
                Discount = Math.Round(LinePrice * LineDiscPct / PricingUnit, 2, MidpointRounding.AwayFromZero);
                Discount = Math.Round(Discount * LineQty, 2, MidpointRounding.AwayFromZero);
            }
            else if (Round == "E")
            {
                Discount = (LinePrice * LineQty) / PricingUnit;
                Discount = Math.Round((Discount * LineDiscPct), 2, MidpointRounding.AwayFromZero);
            }

            Nett = Gross - Discount + Tax;
        }

        /// <summary>
        /// Returns the sum of TAXAMOUNT for the taxes listed in this tax's CUMULATIVEON. As a side
        /// effect, it replaces this tax's MAXVALUE and PERCENTAGE with the sums of theirs. When
        /// this tax's own code is -1 nothing is added, so the result is zero and both fields become
        /// zero. A tax with no list returns zero and keeps its fields.
        /// </summary>
        private decimal GetCumulativeTaxes(int iWhichTaxRow, ref ArrayList taxTab)
        {
            decimal ret = decimal.Zero;
            IndividualTaxes iTax = (IndividualTaxes)taxTab[iWhichTaxRow];

            if (!string.IsNullOrEmpty(iTax.CUMULATIVEON))
            {
                decimal cumulativeMax = decimal.Zero;
                decimal cumulativePercent = decimal.Zero;

                string cumulatives = iTax.CUMULATIVEON;
                if (cumulatives.Trim() != string.Empty)
                {
                    char[] comma = ",".ToCharArray();
                    // Each listed ID counts once, from its first match in the list.
                    foreach (string taxId in cumulatives.Split(comma))
                    {
                        for (int counter = 0; counter < taxTab.Count; counter++)
                        {
                            IndividualTaxes Tax = (IndividualTaxes)taxTab[counter];
                            if (iTax.TAXCODE > -1 && Tax.TAXID == taxId)
                            {
                                ret += Tax.TAXAMOUNT;
                                cumulativeMax += Tax.MAXVALUE;
                                cumulativePercent += Tax.PERCENTAGE;
                                break;
                            }
                        }
                    }
                }

                // For a cumulative tax, the MAXVALUE loaded from the table is replaced by the sum
                // of its bases' maxima, and that sum becomes the cap that the percentage step
                // applies.
                iTax.MAXVALUE = cumulativeMax;
                iTax.PERCENTAGE = cumulativePercent;
            }
            return ret;
        }
        #endregion Tax Caster

        #region Table Binder
        /// <summary>
        /// Gets the default price for a debtor and item, then looks up a discount unless the price
        /// is a contract price (type C), which stands with no discount percent. The debtor's
        /// discount percent is the starting point. It is dropped when the winning row says not to
        /// apply it, except for B and V rows. Rows of types A, D, C, M, P, Q or T replace both
        /// price and percent with the row's result.
        /// </summary>
        public void GetDebtorItemDiscountPrice(string Debtor, string Warehouse, string StockCode, decimal Quantity, DateTime OrderDate,
            ref decimal returnPrice, ref decimal returnDiscPercent, ref string returnPriceType)
        {
            returnPrice = 0.0000M;
            returnDiscPercent = 0.00M;

            GetDebtorItemDefaultPrice(Debtor, Warehouse, StockCode, OrderDate, ref returnPrice, ref returnPriceType);

            if (returnPriceType != "C")
            {
                string returnDiscType = string.Empty;
                bool returnDrDisc = false;
                decimal returnDiscAmt = decimal.Zero;
                decimal returnPct = decimal.Zero;
                decimal returnPriceNoDisc = decimal.Zero;
                decimal returnPriceNoDiscWD = decimal.Zero;

                GetArmaster(Debtor);

                returnDiscPercent = armasterDiscount;

                // The default price is passed in as the line price. returnPriceNoDisc starts at
                // zero, which is what lets price type L take the first row.
                GetDiscount(Debtor, Warehouse, StockCode, Quantity, OrderDate, returnPrice, ref returnDiscType, ref returnDrDisc, ref returnDiscAmt, ref returnPct, ref returnPriceNoDisc, ref returnPriceNoDiscWD);

                if (!returnDrDisc)
                {
                    if (returnDiscType != "B" && returnDiscType != "V")
                    {
                        returnDiscPercent = decimal.Zero;
                    }
                }

                if ((returnDiscType.CompareTo(string.Empty) != 0) && ("ADCMPQT".IndexOf(returnDiscType) >= 0))
                {
                    returnPrice = returnPriceNoDisc;
                    returnDiscPercent = returnPct;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller supplies the price code and discount percent,
        /// so the debtor row is not needed for them.
        /// </summary>
        public void GetDebtorItemDiscountPrice(string Debtor, decimal PriceCode, decimal DrDiscPct, string Warehouse, string StockCode, decimal Quantity, DateTime OrderDate,
            ref decimal returnPrice, ref decimal returnDiscPercent, ref string returnPriceType)
        {
            returnPrice = 0.0000M;
            returnDiscPercent = 0.00M;

            GetDebtorItemDefaultPrice(Debtor, PriceCode, Warehouse, StockCode, OrderDate, ref returnPrice, ref returnPriceType);

            if (returnPriceType != "C")
            {
                string returnDiscType = string.Empty;
                bool returnDrDisc = false;
                decimal returnDiscAmt = decimal.Zero;
                decimal returnPct = decimal.Zero;
                decimal returnPriceNoDisc = decimal.Zero;
                decimal returnPriceNoDiscWD = decimal.Zero;

                returnDiscPercent = DrDiscPct;

                GetDiscount(Debtor, DrDiscPct, Warehouse, StockCode, Quantity, OrderDate, returnPrice, ref returnDiscType, ref returnDrDisc, ref returnDiscAmt, ref returnPct, ref returnPriceNoDisc, ref returnPriceNoDiscWD);

                if (!returnDrDisc)
                {
                    if (returnDiscType != "B" && returnDiscType != "V")
                    {
                        returnDiscPercent = decimal.Zero;
                    }
                }

                if ((returnDiscType.CompareTo(string.Empty) != 0) && ("ADCMPQT".IndexOf(returnDiscType) >= 0))
                {
                    returnPrice = returnPriceNoDisc;
                    returnDiscPercent = returnPct;
                }
            }
        }

        /// <summary>
        /// Picks the price in priority order: a contract price (type C); then a reseller price (R)
        /// when reseller rebates are active; then the debtor's price code (N). A contract or
        /// reseller lookup that finds nothing leaves returnPrice at zero for the next step.
        /// </summary>
        public void GetDebtorItemDefaultPrice(string Debtor, string Warehouse, string StockCode, DateTime OrderDate, ref decimal returnPrice, ref string returnPriceType)
        {
            returnPrice = 0.0000M;
            bool returnFound = ContractRebatePrice(Debtor, StockCode, OrderDate, ref returnPrice);
            if (returnFound)
            {
                returnPriceType = "C";
                return;
            }

            if (ResellerRebateActive)
            {
                returnFound = ResellerRebatePrice(Debtor, Warehouse, StockCode, ref returnPrice);
                if (returnFound)
                {
                    returnPriceType = "R";
                }
            }

            if (!returnFound)
            {
                returnPrice = PriceCodePrice(Debtor, Warehouse, StockCode);
                returnPriceType = "N";
            }
        }

        /// <summary>
        /// Same order, but the caller's price code is used for the final step.
        /// </summary>
        public void GetDebtorItemDefaultPrice(string Debtor, decimal PriceCode, string Warehouse, string StockCode, DateTime OrderDate, ref decimal returnPrice, ref string returnPriceType)
        {
            returnPrice = 0.0000M;
            bool returnFound = ContractRebatePrice(Debtor, StockCode, OrderDate, ref returnPrice);
            if (returnFound)
            {
                returnPriceType = "C";
                return;
            }

            if (ResellerRebateActive)
            {
                returnFound = ResellerRebatePrice(Debtor, Warehouse, StockCode, ref returnPrice);
                if (returnFound)
                {
                    returnPriceType = "R";
                }
            }

            if (!returnFound)
            {
                returnPrice = PriceCodePrice(Debtor, Warehouse, StockCode, PriceCode);
                returnPriceType = "N";
            }
        }

        /// <summary>
        /// Uses the price code from the debtor row.
        /// </summary>
        public decimal PriceCodePrice(string Debtor, string Warehouse, string StockCode)
        {
            GetArmaster(Debtor);
            return (PriceCodePrice(Debtor, Warehouse, StockCode, armasterPriceCode));
        }

        /// <summary>
        /// Loads the stock row for the warehouse, then reads the level from its prices.
        /// </summary>
        public decimal PriceCodePrice(string Debtor, string Warehouse, string StockCode, decimal PriceCode)
        {
            GetSamaster(StockCode, ref Warehouse);
            return (PriceCodePrice(Debtor, StockCode, PriceCode, ref samasterPrice, samasterPricingUnit));
        }

        /// <summary>
        /// Price codes are 1-based, so code 1 reads SamasterPrice[0]. A code of 0 or above 15
        /// indexes outside the arrays and throws. Tax-inclusive levels are returned with the tax
        /// taken out through PriceTaxEx.
        /// </summary>
        public decimal PriceCodePrice(string Debtor, string StockCode, decimal PriceCode, ref decimal[] SamasterPrice, decimal PricingUnit)
        {
            if (Disc_PriceIsTaxInclusive[(int)PriceCode - 1])
            {
                return (PriceTaxEx(Debtor, StockCode, SamasterPrice[(int)PriceCode - 1], PricingUnit, SamasterPrice));
            }
            return (SamasterPrice[(int)PriceCode - 1]);
        }
        #endregion Table Binder
    }
}
