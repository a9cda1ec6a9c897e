/*
 * Converts prices and quantities between base and customer units, maps stock codes to per-customer
 * codes, descriptions and units with a central-debtor fallback, and fills a DataSet for printing a
 * stock credit note. PrintCredit_Initialise must run first: it loads the report schema into the
 * DataSet, creates and opens the table objects, caches column ordinals and reads control settings.
 * PrintCredit then validates the transaction, walks its detail lines in key order through the
 * header, detail and totals routines, marks the credit as printed and picks the report template.
 * PrintCreditCloseTables releases the tables and the discount connection afterwards. The table
 * objects and the FOUND flag are shared state, so every lookup moves a table's current record.
 */
using System;
using System.Linq;
using Brarara;
using System.IO;
using System.Data;
using MireFen;
using System.Data.OleDb;
using System.Data.SqlClient;
using AlroRia;

namespace MidaLix
{
    public partial class ZALROTIX 
    {
        #region "Price Functions"
        /// <summary>
        /// Scales the base price to one pricing unit and then to the customer volume, and rounds
        /// the result. Example with a cent step of zero and 2 places: price 12.345, unit 1, volume
        /// 3 gives 37.035, then 3703.5; 'N' gives 37.04, 'D' gives 37.03 and any other code gives
        /// 37.04. A pricing unit of zero throws DivideByZeroException.
        /// </summary>
        private decimal ConvtBaseToCustPrice_Private(decimal dcBasePrice, decimal dcCustVolume,
            decimal dcBasePricingUnit, UInt16 iPriceDecPlaces, char cFrBasePriRnd)
        {
            decimal p = (dcBasePrice / dcBasePricingUnit) * dcCustVolume;

            // A zero cent step means rounding to iPriceDecPlaces; any other step is handed to the
            // cent-rounding helpers, and iPriceDecPlaces is then not used.
            decimal cents = Get_Cust_Price_Rounding_Cents();
            if (cents == 0)
            {
                // Multiplying by 10^places turns rounding at a decimal place into rounding to a
                // whole number, which is undone by the division after the rounding.
                p *= (decimal)Math.Pow(10, (double)iPriceDecPlaces);

                // 'N' rounds to nearest with halves away from zero, 'D' truncates toward zero, and
                // every other character, lowercase included, takes the ceiling.
                if (cFrBasePriRnd.Equals('N'))
                    p = Math.Round(p, 0, MidpointRounding.AwayFromZero);
                else if (cFrBasePriRnd.Equals('D'))
                    p = Decimal.Truncate(p);
                else
                    p = Decimal.Ceiling(p);

                p /= (decimal)Math.Pow(10, (double)iPriceDecPlaces);
            }
            else
            {
                if (cFrBasePriRnd.Equals('N'))
                    p = RoundToNearestCents(p, cents);
                else if (cFrBasePriRnd.Equals('D'))
                    p = RoundDownToNearestCents(p, cents);
                else
                    p = RoundUpToNearestCents(p, cents);
            }
            return p;
        }

        /// <summary>
        /// Public entry point that passes its arguments unchanged to the private conversion.
        /// </summary>
        public decimal ConvtBaseToCustPrice(decimal dcBasePrice, decimal dcCustVolume,
            decimal dcBasePricingUnit, UInt16 iPriceDecPlaces, char cFrBasePriRnd)
        {
            return ConvtBaseToCustPrice_Private(dcBasePrice, dcCustVolume, dcBasePricingUnit, iPriceDecPlaces, cFrBasePriRnd);
        }

        /// <summary>
        /// Returns the smallest i from 0 to 10 for which the value times 10^i is whole, e.g. 1.25
        /// gives 2 and 0 gives 0; if no such i exists the loop ends and 11 is returned.
        /// </summary>
        public UInt16 GetDecPlaces(decimal dcNumber)
        {
            UInt16 i;
            for (i = 0; i < 11; i++)
            {
                decimal number = dcNumber * ((decimal)Math.Pow(10, (double)i));
                if (number == Decimal.Truncate(number))
                {
                    break;
                }
            }
            return i;
        }
        #endregion
        #region "Quantity Functions"
        public decimal ConvtBaseToCustQty(decimal dcBaseQuantity, decimal dcCustVolume,
            UInt16 iCustDecPlaces, char cFrBaseQtyRnd)
        {
            // Overload for callers that do not need to know whether the quantity was already an
            // exact multiple; the flag is discarded.
            bool bMultOfCustUnit = false;
            return ConvtBaseToCustQty(dcBaseQuantity, dcCustVolume, iCustDecPlaces, cFrBaseQtyRnd, ref bMultOfCustUnit);
        }
        /// <summary>
        /// Divides the base quantity by the customer volume and rounds at iCustDecPlaces. Example:
        /// base 10, volume 3, 2 places gives 333.33… after scaling, which is not whole; 'N' and 'D'
        /// give 3.33, any other code gives 3.34. A volume of zero throws DivideByZeroException.
        /// </summary>
        public decimal ConvtBaseToCustQty(decimal dcBaseQuantity, decimal dcCustVolume,
            UInt16 iCustDecPlaces, char cFrBaseQtyRnd, ref bool bMultOfCustUnit)
        {
            decimal q = dcBaseQuantity / dcCustVolume;
            q *= (decimal)Math.Pow(10, (double)iCustDecPlaces);
            // The flag is true when the quotient is already exact at the requested precision, in
            // which case no rounding is applied.
            bMultOfCustUnit = (q == Decimal.Truncate(q));
            if (!bMultOfCustUnit)
            {
                if (cFrBaseQtyRnd.Equals('N'))
                    q = Math.Round(q, 0, MidpointRounding.AwayFromZero);
                else if (cFrBaseQtyRnd.Equals('D'))
                    q = Decimal.Truncate(q);
                else
                    q = Decimal.Truncate(q) + 1;
            }
            q /= (decimal)Math.Pow(10, (double)iCustDecPlaces);
            return q;
        }

        /// <summary>
        /// Multiplies a customer quantity back to base units and rounds at iBaseDecPlaces with the
        /// same codes as ConvtBaseToCustQty. Example: 3.33 times 3 is 9.99; with 0 places 'D' gives
        /// 9, 'N' gives 10.
        /// </summary>
        public decimal ConvtCustToBaseQty(decimal dcCustQuantity, decimal dcCustVolume,
            UInt16 iBaseDecPlaces, char cToBaseQtyRnd)
        {
            decimal q = dcCustQuantity * dcCustVolume;
            q *= (decimal)Math.Pow(10, (double)iBaseDecPlaces);
            if (q != Decimal.Truncate(q))
            {
                if (cToBaseQtyRnd.Equals('N'))
                    q = Math.Round(q, 0, MidpointRounding.AwayFromZero);
                else if (cToBaseQtyRnd.Equals('D'))
                    q = Decimal.Truncate(q);
                else
                    q = Decimal.Truncate(q) + 1;
            }
            q /= (decimal)Math.Pow(10, (double)iBaseDecPlaces);
            return q;
        }

        /// <summary>
        /// Rounds a base quantity down to a whole number of customer units at the given precisions.
        /// Example with 0 places on both sides: base 10, volume 3 gives 3 customer units, returned
        /// as 9; base 9 is already exact and is returned unchanged.
        /// </summary>
        public decimal ConvtToMultOfCustQty(decimal dcBaseQuantity, decimal dcCustVolume,
            UInt16 iCustDecPlaces, UInt16 iBaseDecPlaces)
        {
            // A volume of 0 or 1 skips conversion, which also avoids the division by zero in
            // ConvtBaseToCustQty.
            if (dcCustVolume == 0 || dcCustVolume == 1)
            {
                return dcBaseQuantity;
            }
            else
            {
                bool multOfCustUnit = false;
                decimal q = ConvtBaseToCustQty(dcBaseQuantity, dcCustVolume, iCustDecPlaces, 'D', ref multOfCustUnit);
                return multOfCustUnit ? dcBaseQuantity :
                    ConvtCustToBaseQty(q, dcCustVolume, iBaseDecPlaces, 'D');
            }
        }
        #endregion
        #region "Cust_Stock_Code"
        /// <summary>
        /// Reuses the current SACUSSTK record when it is already on the same customer and stock
        /// code, saving a lookup; otherwise it clears the record, sets the key and does an exact
        /// find on key 2. The result is left in the shared FOUND flag and the matching record stays
        /// current for the Get_ methods.
        /// </summary>
        private bool Find_Sacusstk(string sCustomer, string sStockCode)
        {
            if (SACUSSTK.Found())
                if (SACUSSTK.CUSTOMER.CompareTo(sCustomer) == 0 && SACUSSTK.STOCK_CODE.CompareTo(sStockCode) == 0)
                    return true;

            SACUSSTK.Clear();
            SACUSSTK.CUSTOMER = sCustomer;
            SACUSSTK.STOCK_CODE = sStockCode;
            SACUSSTK.Find(ref FOUND, EQ, 2);
            return FOUND;
        }

        /// <summary>
        /// Tries the given customer first, then the central customer supplied by the caller.
        /// </summary>
        private bool Find_Cust_Stock_Code(string sCustomer, string sCentralCustomer, string sBaseStockCode)
        {
            if (Find_Sacusstk(sCustomer, sBaseStockCode))
                return true;
            else if (Find_Sacusstk(sCentralCustomer, sBaseStockCode))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Tries the customer first, then the CENTRAL_DEBTOR read from the debtor's ARMASTER
        /// record; FindArmaster repositions ARMASTER, and a debtor that is not found gives false.
        /// </summary>
        private bool Find_Cust_Stock_Code(string sCustomer, string sBaseStockCode)
        {
            if (Find_Sacusstk(sCustomer, sBaseStockCode))
                return true;
            else if (FindArmaster(sCustomer))
            {
                if (Find_Sacusstk(ARMASTER.CENTRAL_DEBTOR.TrimEnd(), sBaseStockCode))
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the code from the SACUSSTK record left current by the lookup, or returns the base
        /// stock code when neither customer has a mapping.
        /// </summary>
        private string Get_Cust_Stock_Code(string sCustomer, string sBaseStockCode)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_CODE.TrimEnd();
            }
            else
                return sBaseStockCode;
        }

        /// <summary>
        /// Same as the two-argument version, but the central customer is supplied instead of read
        /// from ARMASTER.
        /// </summary>
        private string Get_Cust_Stock_Code(string sCustomer, string sCentralCustomer, string sBaseStockCode)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_CODE.TrimEnd();
            }
            else
                return sBaseStockCode;
        }

        /// <summary>
        /// Returns the customer's description from the matched SACUSSTK record, or the base
        /// description when no mapping exists.
        /// </summary>
        private string Get_Cust_Stock_Desc(string sCustomer, string sBaseStockCode, string sBaseStockDesc)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_DESC.TrimEnd();
            }
            else
                return sBaseStockDesc;
        }

        /// <summary>
        /// Variant that falls back to the central customer passed in by the caller.
        /// </summary>
        private string Get_Cust_Stock_Desc(string sCustomer, string sCentralCustomer, string sBaseStockCode,
            string sBaseStockDesc)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_STOCK_DESC.TrimEnd();
            }
            else
                return sBaseStockDesc;
        }

        /// <summary>
        /// Returns the customer's unit from the matched SACUSSTK record, or the base unit when no
        /// mapping exists.
        /// </summary>
        private string Get_Cust_Unit(string sCustomer, string sBaseStockCode, string sBaseUnit)
        {
            if (Find_Cust_Stock_Code(sCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_UNIT.TrimEnd(); ;
            }
            else
                return sBaseUnit;
        }

        /// <summary>
        /// Variant that falls back to the central customer passed in by the caller.
        /// </summary>
        private string Get_Cust_Unit(string sCustomer, string sCentralCustomer, string sBaseStockCode, string sBaseUnit)
        {
            if (Find_Cust_Stock_Code(sCustomer, sCentralCustomer, sBaseStockCode))
            {
                return SACUSSTK.CUST_UNIT.TrimEnd(); ;
            }
            else
                return sBaseUnit;
        }
        #endregion
        #region "Credit"
        /// <summary>
        /// Gets the debtor's extended gross and net values from the discount API and returns the
        /// discount per unit. Example: gross 100, net 85, quantity 4 gives 3.75. The amount is
        /// rounded to 4 places, then formatted with N2 and parsed back, which leaves two decimals.
        /// A quantity of zero throws DivideByZeroException.
        /// </summary>
        internal decimal GetDiscountPrice(string sDebtor, string sWarehouse, string sStockCode, decimal dcQuantity, DateTime dttmDate)
        {
            string dcliRateZone = string.Empty;
            decimal dcSellingUnit, dcPriceNow, dcExtValue1, dcExtValue2, dcnetPrice, dcGrossPrice;
            dcSellingUnit = 0; dcPriceNow = 0; dcExtValue1 = 0; dcExtValue2 = 0; dcnetPrice = 0; dcGrossPrice = 0;

            PriceDiscTaxAPI.GetDebtorItemExtension(sDebtor, sWarehouse, sStockCode, dcQuantity, dttmDate,
                                                    ref dcSellingUnit, ref dcPriceNow, ref dcliRateZone,
                                                    ref dcExtValue1, ref dcExtValue2,
                                                    ref dcnetPrice, ref dcGrossPrice);

            decimal DiscAmt = Math.Round((dcGrossPrice - dcnetPrice) / dcQuantity, 4, MidpointRounding.AwayFromZero);

            // The discount connection is closed after each lookup.
            PriceDiscTaxCloseConnection();                       
            return decimal.Parse(DiscAmt.ToString("N2"));
        }

        /// <summary>
        /// Closes each table opened by PrintCredit_Initialise and the discount connection; call it
        /// once printing is finished.
        /// </summary>
        internal void PrintCreditCloseTables()
        {
            SYSCONT.Close();
            SYSBRNCH.Close();
            SYSVARS.Close();
            APCHEQUE.Close();
            SYSLOGON.Close();
            SYSDEFLT.Close();
            SYSDESC.Close();
            SYSEXCHN.Close();
            SYSDTTAX.Close();
            SYSFORMS.Close();
            SYSTAGS.Close();
            SYSEXDES.Close();
            SAWHOUSE.Close();
            SAMASTER.Close();
            SACUSSTK.Close();
            SAEXTDET.Close();
            SABATCH.Close();
            SOHEADER.Close();
            ARMASTER.Close();
            ARTRANS.Close();
            ARDETAIL.Close();
            ARSALES.Close();
            ARCARIER.Close();
            ARRECODE.Close();
            ARRESCOD.Close();
            PriceDiscTaxCloseConnection();
        }

        public string PrintCredit_Initialise(string sXMLFilePath, string sSchemaPath, ref DataSet dsStockCredit)
        {
            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit_Initialise - LogPoint: 50000");
            try
            {
                // Stays false unless every table passes the open check below, so a failed run
                // leaves it false.
                TablesOpened = false;
                // An empty schema path falls back to the XML file path; the schema file name is
                // appended with a backslash separator.
                if (sSchemaPath.Equals(string.Empty))
                    sXMLSchemaPath = sXMLFilePath;
                else
                    sXMLSchemaPath = sSchemaPath;

                // Clear removes rows only; the schema read afterwards supplies the tables, and a
                // read that yields no tables is reported as an error.
                dsStockCredit.Clear();
                dsStockCredit.ReadXmlSchema(sXMLSchemaPath + @"\SACRERPT.xsd");
                if (dsStockCredit.Tables.Count <= 0)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: Error loading Schema File (Sacrerpt.xsd)");
                    return "Error loading Schema File (Sacrerpt.xsd)";
                }

                // Every table object is built on the same shared SQL interface.
                SYSCONT = new Syscont(ref dataClass.sqlInterface);
                SYSBRNCH = new Sysbrnch(ref dataClass.sqlInterface);
                SYSVARS = new Sysvars(ref dataClass.sqlInterface);
                SYSLOGON = new Syslogon(ref dataClass.sqlInterface);
                SYSDEFLT = new Sysdeflt(ref dataClass.sqlInterface);
                SYSDESC = new Sysdesc(ref dataClass.sqlInterface);
                SYSEXCHN = new Sysexchn(ref dataClass.sqlInterface);
                SYSDTTAX = new Sysdttax(ref dataClass.sqlInterface);
                SYSFORMS = new Sysforms(ref dataClass.sqlInterface);
                SYSTAGS = new Systags(ref dataClass.sqlInterface);
                SYSEXDES = new Sysexdes(ref dataClass.sqlInterface);
                SAWHOUSE = new Sawhouse(ref dataClass.sqlInterface);
                SAMASTER = new Samaster(ref dataClass.sqlInterface);
                SACUSSTK = new Sacusstk(ref dataClass.sqlInterface);
                SAEXTDET = new Saextdet(ref dataClass.sqlInterface);
                SABATCH = new Sabatch(ref dataClass.sqlInterface);
                SOHEADER = new Soheader(ref dataClass.sqlInterface);
                ARMASTER = new Armaster(ref dataClass.sqlInterface);
                ARTRANS = new Artrans(ref dataClass.sqlInterface);
                ARDETAIL = new Ardetail(ref dataClass.sqlInterface);
                ARSALES = new Arsales(ref dataClass.sqlInterface);
                ARCARIER = new Arcarier(ref dataClass.sqlInterface);
                ARRECODE = new Arrecode(ref dataClass.sqlInterface);
                ARRESCOD = new Arrescod(ref dataClass.sqlInterface);
                APCHEQUE = new Apcheque(ref dataClass.sqlInterface);

                SYSCONT.Open();
                SYSBRNCH.Open();
                SYSVARS.Open();
                APCHEQUE.Open();
                SYSLOGON.Open();
                SYSDEFLT.Open();
                SYSDESC.Open();
                SYSEXCHN.Open();
                SYSDTTAX.Open();
                SYSFORMS.Open();
                SYSTAGS.Open();
                SYSEXDES.Open();
                SAWHOUSE.Open();
                SAMASTER.Open();
                SACUSSTK.Open();
                SAEXTDET.Open();
                SABATCH.Open();
                SOHEADER.Open();
                ARMASTER.Open();
                ARTRANS.Open();
                ARDETAIL.Open();
                ARSALES.Open();
                ARCARIER.Open();
                ARRECODE.Open();
                ARRESCOD.Open();

                // TableNumber below 1 on any of the listed tables is treated as an open failure.
                if (!(
                    SYSCONT.TableNumber() >= 1 &&
                    SYSBRNCH.TableNumber() >= 1 &&
                    SYSVARS.TableNumber() >= 1 &&
                    SYSLOGON.TableNumber() >= 1 &&
                    SYSDEFLT.TableNumber() >= 1 &&
                    SYSDESC.TableNumber() >= 1 &&
                    SYSEXDES.TableNumber() >= 1 &&
                    SYSEXCHN.TableNumber() >= 1 &&
                    SYSDTTAX.TableNumber() >= 1 &&
                    SYSFORMS.TableNumber() >= 1 &&
                    SYSTAGS.TableNumber() >= 1 &&
                    SOHEADER.TableNumber() >= 1 &&
                    SAWHOUSE.TableNumber() >= 1 &&
                    SAMASTER.TableNumber() >= 1 &&
                    SACUSSTK.TableNumber() >= 1 &&
                    SAEXTDET.TableNumber() >= 1 &&
                    SABATCH.TableNumber() >= 1 &&
                    ARMASTER.TableNumber() >= 1 &&
                    ARTRANS.TableNumber() >= 1 &&
                    ARDETAIL.TableNumber() >= 1 &&
                    ARSALES.TableNumber() >= 1 &&
                    ARRECODE.TableNumber() >= 1 && 
                    ARRESCOD.TableNumber() >= 1 && 
                    ARCARIER.TableNumber() >= 1))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: Error opening Nexus Tables");
                    return "Error opening Nexus Tables";
                }

                TablesOpened = true;

                // Column ordinals are cached once here so later code can address these fields by
                // index.
                syscont_PERIOD_NAME_1_Ord = SYSCONT.Ordinal("PERIOD_NAME_1");
                samaster_PRICE1_Ord = SAMASTER.Ordinal("PRICE1");
                armaster_TAX_EXEMPTION1_Ord = ARMASTER.Ordinal("TAX_EXEMPTION1");
                armaster_DELIVERY_RUN1_Ord = ARMASTER.Ordinal("DELIVERY_RUN1");
                armaster_DROP_SEQUENCE1_Ord = ARMASTER.Ordinal("DROP_SEQUENCE1");
                artrans_TAX_AMOUNT1_Ord = ARTRANS.Ordinal("TAX_AMOUNT1");

                // A cleared record with a greater-than find on key 0 positions SYSCONT on its
                // first record, which later settings read from.
                SYSCONT.Clear();
                SYSCONT.Find(ref FOUND, GT, 0);
                if (!FOUND)
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit_Initialise: No records found in SYSCONT.");
                    return "No records found in SYSCONT.";
                }
            }
            catch (Exception e)
            {
                // Any exception during setup is logged and returned as text, leaving the tables
                // possibly part-opened.
                dataClass.logTrace.WriteException(e);
                return "MidaLix.Credit.PrintCredit_Initialise: Ex:" + e.Message;
            }

            // Runs outside the try block, so its exceptions reach the caller.
            LoadControlFileSettings();

            // A non-numeric SA_PRICE_ROUND falls back to 4.
            if (!Int32.TryParse(SYSCONT.SA_PRICE_ROUND, out SYSCONT_SA_PRICE_ROUND))
                SYSCONT_SA_PRICE_ROUND = 4;
            SYSCONT_SO_INSTALL = (SYSCONT.SO_INSTALL.Equals("Y"));

            //initialize Sysvars                 
            if (!FindSysvars("DR_CUST_PRICE_DEF"))
                bTransCustPrice = false;
            else
                bTransCustPrice = (SYSVARS.VALUE.Trim().Equals("T"));
            
            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit_Initialise - LogPoint: 59999");
            return "OK";
        }

        /// <summary>
        /// Passes an empty template, so the template is chosen from tags and form settings.
        /// </summary>
        public string PrintCredit(string sTransactionNumber, ref DataSet dsStockCredit)
        {
            return PrintCredit(sTransactionNumber, ref dsStockCredit, string.Empty);
        }
        
        /// <summary>
        /// Validates the credit, fills the DataSet and selects the report template, returning "OK"
        /// or an error message. FindArtrans leaves ARTRANS on the transaction, and the checks then
        /// run in order: type DC, created in S or O, and not active.
        /// </summary>
        public string PrintCredit(string sTransactionNumber, ref DataSet dsStockCredit, string sTemplate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit - CREDIT NO: " + sTransactionNumber.TrimEnd() + " - LogPoint: 50000");

            if (!FindArtrans(sTransactionNumber))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: Transaction not found");
                return "Transaction not found";
            }
            else if (!ARTRANS.TYPE.Equals("DC"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: Not a valid transaction type");
                return "Not a valid transaction type";
            }
            else if (!("S|O".Contains(ARTRANS.CREATED_IN)))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: This is not a stock Credit");
                return "This is not a stock Credit";
            }
            else if (ARTRANS.ACTIVE.Equals("Y"))
            {
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: This transaction is active");
                return "This transaction is active";
            }
            
            // The transaction must have a detail line numbered 1 before any API work starts.
            object o = dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARDETAIL WHERE [TRAN_NO] = @Param AND [LINE_NO] = 1", sTransactionNumber);
            if (o == null)
            { 
                dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: No detail lines found");
                return "No detail lines found";
            }

            string status = string.Empty;
            try
            {
                //Initialise Discount APIs
                PriceDiscTaxAPI = new MireFen.clsDiscountTax(dataClass.sqlInterface.sSqlConnectionString);
                Systaxsf = new AlroRia.Systaxsf(ref PriceDiscTaxAPI, ref dataClass.sqlInterface);
                Systaxsf.Initialise();

                PriceDiscTaxAPI.GetArmaster(ARTRANS.DEBTOR);
                PriceDiscTaxAPI.ReadTaxHeaderData("C", ARTRANS.SALES_BRANCH, ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

                // Ensures the header is written once, and only if at least one detail line belongs
                // to this transaction.
                bool firstLine = false;
                ARDETAIL.Clear();
                ARDETAIL.TRAN_NO = sTransactionNumber;
                // LINE_NO 0 with a greater-than find on key 1 lands on the first line of the
                // transaction; each later find moves past the current record.
                ARDETAIL.LINE_NO = 0.00M;

                while (true)
                {
                    ARDETAIL.Find(ref FOUND, GT, 1);
                    if (!FOUND)
                    {
                        break;
                    }
                    // The loop ends when the key runs past this transaction's lines.
                    if (!ARDETAIL.TRAN_NO.TrimEnd().Equals(sTransactionNumber.TrimEnd()))
                    {
                        break;
                    }
                    // The header is filled before the first line is checked, so it is written even
                    // if that line is skipped.
                    if (!firstLine)
                    {
                        try
                        {
                            status = updateCreditTransactionHeader(dsStockCredit);
                        }
                        catch (Exception e)
                        {
                            dataClass.logTrace.WriteException(e);
                            return ("MidaLix.Credit.PrintCredit: updateTransactionHeader Ex: " + e.Message.ToString());
                        }
                        if (!status.Equals("OK"))
                        {
                            dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + status);
                            return (status);
                        }
                        firstLine = true;
                    }

                    // Skip Heading and Comment Lines not flagged for printing
                    if ((ARDETAIL.L_TYPE.TrimEnd().Equals("C") || ARDETAIL.L_TYPE.TrimEnd().Equals("E")) && 
                        !ARDETAIL.L_PRINT.TrimEnd().Equals("Y"))
                    {
                        continue;
                    }

                    try
                    {
                        status = updateCreditTransactionDetails(dsStockCredit);
                    }
                    catch (Exception e)
                    {
                        dataClass.logTrace.WriteException(e);
                        return ("MidaLix.Credit.PrintCredit: updateTransactionDetails Ex: " + e.Message.ToString());
                    }
                    if (!status.Equals("OK"))
                    {
                        dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + status);
                        return (status);
                    }
                }
                try
                {
                    // Totals are built only after every line has been processed.
                    status = updateCreditTransactionTotals(dsStockCredit);
                }
                catch (Exception e)
                {
                    dataClass.logTrace.WriteException(e);
                    return ("MidaLix.Credit.PrintCredit: updateTransactionTotals Ex: " + e.Message.ToString());
                    
                }
                if (!status.Equals("OK"))
                {
                    dataClass.logTrace.WriteCritical("MidaLix.Credit.PrintCredit: " + status);
                    return (status);
                }

                //increment print flag
                if (ARTRANS.STATUS < 2)
                {
                    try
                    {
                        SYSVARS.Clear();
                        SYSVARS.Reread();
                        dataClass.ExecuteNonQuery("UPDATE ARTRANS SET [STATUS] = 2 WHERE [TRAN_NO] = @Param",
                                ARTRANS.TRAN_NO);
                        SYSVARS.Unlock();
                    }
                    catch (Exception e)
                    {
                        dataClass.logTrace.WriteException(e);
                        TranUpdateException("MidaLix.Credit.PrintCredit: Ex: " + e.Message.ToString());
                    }
                }

                // The header and detail tables are reloaded from the database after the status
                // update.
                dtArtrans.Clear();
                dtArdetail.Clear();
                dataClass.PopulateHeaderTable("SELECT * FROM ARTRANS WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArtrans);
                dataClass.PopulateDetailTable("SELECT * FROM ARDETAIL WHERE TRAN_NO = @Param", ARTRANS.TRAN_NO.TrimEnd(), ref dtArdetail);
                
                if (sTemplate.Trim().Equals(string.Empty))
                {
                    // Ebs_Credit_Template:
                    // Priority: 1- Debtor Tag; 
                    //           2- Web Interface group admin; 
                    //           3- Default

                    SYSTAGS.Clear();
                    SYSTAGS.TAG_TYPE = "ARMASTER";
                    SYSTAGS.TAG_OWNER1 = ARTRANS.DEBTOR.TrimEnd();
                    SYSTAGS.TAG_OWNER2 = string.Empty;
                    SYSTAGS.TAG_CODE = "EBSCREDIT";

                    // A greater-or-equal find can land on the next tag, so the type, owner and
                    // code are checked before the tag value is used.
                    SYSTAGS.Find(ref FOUND, GE, 1);
                    if (FOUND && SYSTAGS.TAG_CODE.TrimEnd().Equals("EBSCREDIT") &&
                        SYSTAGS.TAG_OWNER1.TrimEnd().Equals(ARTRANS.DEBTOR.TrimEnd()) &&
                        SYSTAGS.TAG_TYPE.TrimEnd().Equals("ARMASTER"))
                        SCreditTemplate = SYSTAGS.TAG_VALUE.TrimEnd();
                    else
                    {
                        string sGroupAdmin = "WEBIMPORT";
                        string bProgramParentGroup = "";
                        string bProgramOverideAdmin = "";
                        string bSubAdminExists = "";
                        // May replace the default group admin and returns the override settings
                        // used below.
                        GetGroupAdminSetting(ref sGroupAdmin, ref bProgramParentGroup, ref bProgramOverideAdmin, ref bSubAdminExists);
                        SYSFORMS.Clear();
                        SYSFORMS.BRANCH = string.Empty;
                        SYSFORMS.USER = sGroupAdmin;
                        SYSFORMS.PROGRAM = "SACRERPT";
                        SYSFORMS.SEQUENCE = 0.00M;
                        SYSFORMS.Find(ref FOUND, EQ, 1);
                        if (!FOUND)
                        {
                            // The override admin is tried only when a sub-admin exists, the parent
                            // group flag is N, an override is set, and it differs from the admin
                            // already tried.
                            if (bSubAdminExists.CompareTo("Y") == 0 &&
                                bProgramParentGroup.CompareTo("N") == 0 &&
                                bProgramOverideAdmin.CompareTo("") != 0 &&
                                sGroupAdmin.TrimEnd().CompareTo(bProgramOverideAdmin) != 0)
                            {
                                // Look up group admin
                                SYSFORMS.Clear();
                                SYSFORMS.BRANCH = string.Empty;
                                SYSFORMS.USER = bProgramOverideAdmin;
                                SYSFORMS.PROGRAM = "SACRERPT";
                                SYSFORMS.SEQUENCE = 0.00M;
                                SYSFORMS.Find(ref FOUND, EQ, 1);
                            }
                        }
                        // FOUND reflects whichever SYSFORMS find ran last; with no match the
                        // template name defaults to SACRERPT.
                        if (FOUND)
                            SCreditTemplate = SYSFORMS.TEMPLATE.TrimEnd();
                        else
                            SCreditTemplate = "SACRERPT";
                    }
                }                    
                else
                    SCreditTemplate = sTemplate.Trim();

                // An empty name becomes "SACRERPT.frx"; any other is lowercased and given the
                // extension, e.g. "MyCredit" becomes "mycredit.frx".
                if (SCreditTemplate.Trim().Equals(string.Empty))
                    SCreditTemplate = "SACRERPT.frx";
                else
                    SCreditTemplate = SCreditTemplate.ToLower() + ".frx";

                dataClass.logTrace.WriteInformation("MidaLix.Credit.PrintCredit - LogPoint: 59999");
                return "OK";
            }
            catch (Exception e)
            {
                // On an unexpected exception the discount connection is closed and logged, and the
                // method returns an empty string rather than "OK".
                PriceDiscTaxCloseConnection();
                dataClass.logTrace.WriteException(e);
            }
            return "";
        }
        #endregion
    }
}
