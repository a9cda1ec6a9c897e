/*
 * Reads completed point-of-sale sales from the [Sales] table, attaches each sale's lines, payments
 * and customer, and writes export status back. Every loader follows the same order: read header
 * rows through a reader whose column positions are resolved once by alias, close that reader, then
 * attach the lines. Only after the lines are attached are the cached totals recomputed, and
 * payments and customers are added last. SplitSaleRefund divides a loaded sale into a
 * positive-quantity sale and a negative-quantity refund that share the original header values.
 * Update persists only ExternalSaleID and Exported, keyed by SaleID.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace NexusPosSyncServiceCommon
{
    /// <summary>
    /// A sale header together with its loaded lines, payments and customer. Most members expect one
    /// of the static loaders to have filled the line array first.
    /// </summary>
    public class Sale
    {
        public long SaleID => this._SaleID;

        public long ShiftID => this._ShiftID;

        public string TerminalName => this._TerminalName;

        public DateTime SaleTimestamp => this._SaleTimestamp;

        public string Notes => this._Notes;

        /// <summary>
        /// Set by the caller after a sale has been handed on, then stored by Update. A database
        /// NULL is read in as false.
        /// </summary>
        public bool Exported { get; set; } = false;

        /// <summary>
        /// Stays null until set by the caller or read from a non-NULL column. Update writes null
        /// back as a database NULL.
        /// </summary>
        public string ExternalSaleID { get; set; }

        /// <summary>
        /// The three totals are cached sums that LoadLines or UpdateTotal rebuild from the lines.
        /// They read as zero on a sale built by either constructor until one of those runs.
        /// </summary>
        public decimal TotalEx => this.m_decTotalEx;

        public decimal TotalTax => this.m_decTotalTax;

        public decimal TotalInc => this.m_decTotalInc;

        /// <summary>
        /// Exposes the array itself, not a copy. It is null until a loader or SplitSaleRefund
        /// assigns it.
        /// </summary>
        [Browsable(false)]
        public SaleLine[] SaleLines => this.m_aslSaleLines;

        [Browsable(false)]
        public Payment[] Payments => this.m_apPayments;

        [Browsable(false)]
        public Customer Customer => this.m_cCustomer;

        /// <summary>
        /// True as soon as any line has a negative quantity, which SplitSaleRefund treats as a
        /// refund line. It reads m_aslSaleLines directly, so the lines must already be loaded.
        /// </summary>
        [Browsable(false)]
        public bool HasRefundLines
        {
            get
            {
                SaleLine[] aslSaleLines = this.m_aslSaleLines;
                for (int index = 0; index < aslSaleLines.Length; index = unchecked(index + 1))
                {
                    if (decimal.Compare(aslSaleLines[index].Quantity, decimal.Zero) < 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Renders the sale ID, the timestamp with a 24-hour clock, and TotalInc as currency with
        /// two decimals in the current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} @ {1:yyyy/MM/dd HH:mm:ss} = {2:C2}", SaleID, SaleTimestamp, TotalInc);
        }

        /// <summary>
        /// Copy used by SplitSaleRefund. It takes the header values, customer ID and export fields
        /// from the source and zeroes the totals. The line array is left unset so the caller can
        /// assign its own subset and then call UpdateTotal.
        /// </summary>
        private Sale(Sale sSale)
        {
            this._SaleID = sSale.SaleID;
            this._ShiftID = sSale.ShiftID;
            this._TerminalName = sSale.TerminalName;
            this._SaleTimestamp = sSale.SaleTimestamp;
            this._Notes = sSale.Notes;
            this.m_lngCustomerID = sSale.m_lngCustomerID;
            this.Exported = sSale.Exported;
            this.ExternalSaleID = sSale.ExternalSaleID;
            this.m_decTotalEx = decimal.Zero;
            this.m_decTotalTax = decimal.Zero;
            this.m_decTotalInc = decimal.Zero;
            // The Payment array and Customer object are references, so both halves of a split
            // point at the same payments and customer as the original sale.
            this.m_apPayments = sSale.m_apPayments;
            this.m_cCustomer = sSale.m_cCustomer;
        }

        /// <summary>
        /// Builds a header from the current reader row using positions resolved once per query by
        /// Ordinals. Lines, payments and customer are attached afterwards by the calling loader.
        /// </summary>
        private Sale(SqlDataReader drReader, Sale.Ordinals oOrds)
        {
            this._SaleID = Conversions.ToLong(drReader[oOrds.SaleID]);
            this._ShiftID = Conversions.ToLong(drReader[oOrds.ShiftID]);
            this._TerminalName = Conversions.ToString(drReader[oOrds.TerminalName]);
            this._SaleTimestamp = Conversions.ToDate(drReader[oOrds.SaleTimestamp]);
            // A NULL in Notes is passed on as null rather than handed to the conversion as DBNull.
            this._Notes = Conversions.ToString(drReader.IsDBNull(oOrds.Notes) ? null : drReader[oOrds.Notes]);
            this.m_lngCustomerID = Conversions.ToLong(drReader[oOrds.CustomerID]);
            // A NULL Exported column counts as not exported. This matches the unsent query, which
            // selects rows where the flag is NULL or 0.
            this.Exported = (!drReader.IsDBNull(oOrds.Exported) && drReader.GetBoolean(oOrds.Exported));
            this.ExternalSaleID = (drReader.IsDBNull(oOrds.ExternalSaleID) ? null : drReader.GetString(oOrds.ExternalSaleID));
        }

        /// <summary>
        /// Used only by LoadBySaleID. It fetches one sale's lines through its own query and sums
        /// the discounted line totals. The totals are zeroed first so that repeated calls don't add
        /// up.
        /// </summary>
        private void LoadLines(SqlConnection scConnection, decimal decTaxRate)
        {
            this.m_decTotalEx = decimal.Zero;
            this.m_decTotalTax = decimal.Zero;
            this.m_decTotalInc = decimal.Zero;
            this.m_aslSaleLines = SaleLine.LoadBySaleID(scConnection, this.SaleID, decTaxRate).ToArray();
            SaleLine[] aslSaleLines = this.m_aslSaleLines;
            for (int index = 0; index < aslSaleLines.Length; index = unchecked(index + 1))
            {
                SaleLine sLine = aslSaleLines[index];
                this.m_decTotalEx = decimal.Add(this.m_decTotalEx, sLine.DiscountedLineTotalExTax);
                this.m_decTotalTax = decimal.Add(this.m_decTotalTax, sLine.DiscountedLineTotalTax);
                this.m_decTotalInc = decimal.Add(this.m_decTotalInc, sLine.DiscountedLineTotalIncTax);
            }
        }

        /// <summary>
        /// Recomputes the cached totals from whatever array is in m_aslSaleLines. For example,
        /// lines with discounted ex-tax totals of 10.00 and 5.00 give a TotalEx of 15.00. An empty
        /// array leaves all three totals at zero.
        /// </summary>
        private void UpdateTotal()
        {
            this.m_decTotalEx = decimal.Zero;
            this.m_decTotalTax = decimal.Zero;
            this.m_decTotalInc = decimal.Zero;
            SaleLine[] aslSaleLines = this.m_aslSaleLines;
            for (int index = 0; index < aslSaleLines.Length; index = unchecked(index + 1))
            {
                SaleLine sLine = aslSaleLines[index];
                this.m_decTotalEx = decimal.Add(this.m_decTotalEx, sLine.DiscountedLineTotalExTax);
                this.m_decTotalTax = decimal.Add(this.m_decTotalTax, sLine.DiscountedLineTotalTax);
                this.m_decTotalInc = decimal.Add(this.m_decTotalInc, sLine.DiscountedLineTotalIncTax);
            }
        }

        /// <summary>
        /// Returns (sale, refund), where either item is null when no line falls on that side. For
        /// example, quantities 2, -1 and 3 put the first and third lines into the sale and the
        /// second into the refund. A sale with no lines returns (null, null).
        /// </summary>
        public ValueTuple<Sale, Sale> SplitSaleRefund()
        {
            List<SaleLine> aslSales = new List<SaleLine>();
            List<SaleLine> aslRefunds = new List<SaleLine>();
            Sale pSale = null;
            Sale pRefund = null;
            SaleLine[] aslSaleLines = this.m_aslSaleLines;
            for (int index = 0; index < aslSaleLines.Length; index = unchecked(index + 1))
            {
                SaleLine sLine = aslSaleLines[index];
                // Only a strictly negative quantity counts as a refund, so a zero-quantity line
                // stays on the sale side.
                if (decimal.Compare(sLine.Quantity, decimal.Zero) < 0)
                {
                    aslRefunds.Add(sLine);
                }
                else
                {
                    aslSales.Add(sLine);
                }
            }
            // Each half gets its own totals from its own lines, so the two halves' totals add up
            // to the original's.
            if (aslSales.Count > 0)
            {
                pSale = new Sale(this)
                {
                    m_aslSaleLines = aslSales.ToArray()
                };
                pSale.UpdateTotal();
            }
            if (aslRefunds.Count > 0)
            {
                pRefund = new Sale(this)
                {
                    m_aslSaleLines = aslRefunds.ToArray()
                };
                pRefund.UpdateTotal();
            }
            return new ValueTuple<Sale, Sale>(pSale, pRefund);
        }

        private void LoadPayments(SqlConnection scConnection)
        {
            this.m_apPayments = Payment.LoadBySaleID(scConnection, this.SaleID).ToArray();
        }

        /// <summary>
        /// Loads a single sale by ID and returns null when no row matches. The tax rate is passed
        /// through to the line loader.
        /// </summary>
        public static Sale LoadBySaleID(SqlConnection scConnection, long lngSaleID, decimal decTaxRate)
        {
            string strSQL = "SELECT [fldSaleID] AS [SaleID], [fldSalesShiftID] AS [ShiftID], [fldSaleComputerName] AS [TerminalName], [fldSaleDateTime] AS [SaleTimestamp], [SaleNotes] AS [Notes], [fldCustomerID] AS [CustomerID], [fldSaleExported] AS [Exported], [ExternalSaleID] FROM [Sales] WHERE [fldSaleID] = @SaleID";
            Sale pReturn = null;
            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                scCommand.Parameters.Add("@SaleID", SqlDbType.BigInt).Value = lngSaleID;
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    // Resolves the column positions before Read. They depend only on the SELECT
                    // aliases, not on any row.
                    Sale.Ordinals oOrds = new Sale.Ordinals(drReader);
                    if (drReader.Read())
                    {
                        pReturn = new Sale(drReader, oOrds);
                    }
                }
            }
            // Lines, payments and customer are fetched after the using blocks have closed the
            // reader. A connection without multiple active result sets cannot run another command
            // while a reader is still open on it.
            if (pReturn != null)
            {
                pReturn.LoadLines(scConnection, decTaxRate);
                pReturn.LoadPayments(scConnection);
                pReturn.m_cCustomer = Customer.LoadByCustomerID(scConnection, pReturn.m_lngCustomerID);
            }
            return pReturn;
        }

        /// <summary>
        /// Loads every completed sale whose export flag is NULL or 0. Its lines and payments come
        /// from one bulk call each, and customers come from a single dictionary of all customers.
        /// These calls replace one query per sale.
        /// </summary>
        public static List<Sale> LoadUnsent(SqlConnection scConnection, decimal decTaxRate)
        {
            List<Sale> lstReturn = new List<Sale>();
            string strSQL = "SELECT [fldSaleID] AS [SaleID], [fldSalesShiftID] AS [ShiftID], [fldSaleComputerName] AS [TerminalName], [fldSaleDateTime] AS [SaleTimestamp], [SaleNotes] AS [Notes], [fldCustomerID] AS [CustomerID], [fldSaleExported] AS [Exported], [ExternalSaleID]\r\nFROM [Sales]\r\nWHERE [fldSaleComplete] = 1\r\nAND ([fldSaleExported] IS NULL OR [fldSaleExported] = 0)";
            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    Sale.Ordinals oOrds = new Sale.Ordinals(drReader);
                    while (drReader.Read())
                    {
                        lstReturn.Add(new Sale(drReader, oOrds));
                    }
                }
            }
            // The dictionary is keyed by sale ID. A sale with no entry gets an empty array below,
            // so later loops and HasRefundLines never meet a null line array.
            Dictionary<long, List<SaleLine>> lstLines = SaleLine.LoadUnsent(scConnection, decTaxRate);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstLines.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_aslSaleLines = lstLines[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        // With no lines, UpdateTotal leaves the sale's totals at zero.
                        sSale.m_aslSaleLines = new SaleLine[0];
                    }
                    sSale.UpdateTotal();
                }
            }
            Dictionary<long, List<Payment>> lstPayments = Payment.LoadUnsent(scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstPayments.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_apPayments = lstPayments[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        sSale.m_apPayments = new Payment[0];
                    }
                }
            }
            // A sale whose customer ID has no entry in the dictionary keeps a null Customer. The
            // lookup does not throw in that case.
            Dictionary<long, Customer> lstCustomers = Customer.LoadAllDictionary(scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstCustomers.ContainsKey(sSale.m_lngCustomerID))
                    {
                        sSale.m_cCustomer = lstCustomers[sSale.m_lngCustomerID];
                    }
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// Finds completed sales timestamped strictly after dCutoff whose IDs are not in
        /// lstExisting. Lines and payments are then attached for just those IDs.
        /// </summary>
        public static List<Sale> LoadMissing(List<long> lstExisting, DateTime dCutoff, SqlConnection scConnection, decimal decTaxRate)
        {
            List<Sale> lstReturn = new List<Sale>();
            List<long> lstSaleIDs = new List<long>();
            string strSQL = "SELECT [fldSaleID] AS [SaleID], [fldSalesShiftID] AS [ShiftID], [fldSaleComputerName] AS [TerminalName], [fldSaleDateTime] AS [SaleTimestamp], [SaleNotes] AS [Notes], [fldCustomerID] AS [CustomerID], [fldSaleExported] AS [Exported], [ExternalSaleID] FROM [Sales] WHERE [fldSaleComplete] = 1 AND [fldSaleDateTime] > @CutoffDate";
            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                scCommand.Parameters.Add("@CutoffDate", SqlDbType.DateTime).Value = dCutoff;
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    Sale.Ordinals oOrds = new Sale.Ordinals(drReader);
                    while (drReader.Read())
                    {
                        // Column 0 is SaleID in this SELECT, so this skips any sale whose ID the
                        // caller already holds. Contains on a List scans it once for each row
                        // read.
                        if (!lstExisting.Contains(Conversions.ToLong(drReader[0])))
                        {
                            lstReturn.Add(new Sale(drReader, oOrds));
                            lstSaleIDs.Add(Conversions.ToLong(drReader[oOrds.SaleID]));
                        }
                    }
                }
            }
            // The same lookup pattern as LoadUnsent, but limited to the IDs gathered above. An ID
            // with no lines or payments receives an empty array.
            Dictionary<long, List<SaleLine>> lstLines = SaleLine.LoadSaleIDs(lstSaleIDs, scConnection, decTaxRate);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstLines.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_aslSaleLines = lstLines[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        sSale.m_aslSaleLines = new SaleLine[0];
                    }
                    sSale.UpdateTotal();
                }
            }
            Dictionary<long, List<Payment>> lstPayments = Payment.LoadSaleIDs(lstSaleIDs, scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstPayments.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_apPayments = lstPayments[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        sSale.m_apPayments = new Payment[0];
                    }
                }
            }
            Dictionary<long, Customer> lstCustomers = Customer.LoadAllDictionary(scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstCustomers.ContainsKey(sSale.m_lngCustomerID))
                    {
                        sSale.m_cCustomer = lstCustomers[sSale.m_lngCustomerID];
                    }
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// Loads every completed sale made on the calendar day of dDate, whatever its export
        /// status.
        /// </summary>
        public static List<Sale> LoadDate(SqlConnection scConnection, DateTime dDate, decimal decTaxRate)
        {
            List<Sale> lstReturn = new List<Sale>();
            string strSQL = "SELECT [fldSaleID] AS [SaleID], [fldSalesShiftID] AS [ShiftID], [fldSaleComputerName] AS [TerminalName], [fldSaleDateTime] AS [SaleTimestamp], [SaleNotes] AS [Notes], [fldCustomerID] AS [CustomerID], [fldSaleExported] AS [Exported], [ExternalSaleID] FROM [Sales] WHERE [fldSaleComplete] = 1 AND (CAST([fldSaleDateTime] AS DATE) = @fldSaleDateTime)";
            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                // The time part is dropped on both sides, so a sale at 23:59 on that day matches
                // and one at 00:00 the next day does not.
                scCommand.Parameters.Add("@fldSaleDateTime", SqlDbType.Date).Value = dDate.Date;
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    Sale.Ordinals oOrds = new Sale.Ordinals(drReader);
                    while (drReader.Read())
                    {
                        lstReturn.Add(new Sale(drReader, oOrds));
                    }
                }
            }
            // Lines and payments are loaded by the IDs of this day's sales, exported or not.
            List<long> lstSaleIDs = lstReturn.ConvertAll(s => s.SaleID);
            Dictionary<long, List<SaleLine>> lstLines = SaleLine.LoadSaleIDs(lstSaleIDs, scConnection, decTaxRate);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstLines.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_aslSaleLines = lstLines[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        sSale.m_aslSaleLines = new SaleLine[0];
                    }
                    sSale.UpdateTotal();
                }
            }
            Dictionary<long, List<Payment>> lstPayments = Payment.LoadSaleIDs(lstSaleIDs, scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstPayments.ContainsKey(sSale.SaleID))
                    {
                        sSale.m_apPayments = lstPayments[sSale.SaleID].ToArray();
                    }
                    else
                    {
                        sSale.m_apPayments = new Payment[0];
                    }
                }
            }
            Dictionary<long, Customer> lstCustomers = Customer.LoadAllDictionary(scConnection);
            using (List<Sale>.Enumerator enumerator = lstReturn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Sale sSale = enumerator.Current;
                    if (lstCustomers.ContainsKey(sSale.m_lngCustomerID))
                    {
                        sSale.m_cCustomer = lstCustomers[sSale.m_lngCustomerID];
                    }
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// Writes back only ExternalSaleID and Exported for this SaleID. All other columns and the
        /// cached totals are left untouched.
        /// </summary>
        public void Update(SqlConnection scConnection)
        {
            string strSQL = "UPDATE [Sales] SET [ExternalSaleID] = @ExternalSaleID, [fldSaleExported] = @Exported WHERE [fldSaleID] = @SaleID";
            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                // The conditional casts to object so that the two branches, DBNull and string,
                // share one type.
                scCommand.Parameters.Add("@ExternalSaleID", SqlDbType.VarChar).Value = ((this.ExternalSaleID == null) ? ((object)DBNull.Value) : this.ExternalSaleID);
                scCommand.Parameters.Add("@Exported", SqlDbType.Bit).Value = this.Exported;
                scCommand.Parameters.Add("@SaleID", SqlDbType.BigInt).Value = this.SaleID;
                scCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Cached sums of the lines' discounted totals. They are only valid after LoadLines or
        /// UpdateTotal has run against the current line array.
        /// </summary>
        private decimal m_decTotalEx;

        private decimal m_decTotalTax;

        private decimal m_decTotalInc;

        /// <summary>
        /// Null until assigned by a loader, or by the object initializer in SplitSaleRefund.
        /// </summary>
        private SaleLine[] m_aslSaleLines;

        private Payment[] m_apPayments;

        private Customer m_cCustomer;

        /// <summary>
        /// The raw customer key from the row. It is kept so that the Customer object can be looked
        /// up after the reader has closed.
        /// </summary>
        private long m_lngCustomerID;

        private long _SaleID;

        private long _ShiftID;

        private string _TerminalName;

        private DateTime _SaleTimestamp;

        private string _Notes;

        /// <summary>
        /// Column positions looked up once by alias name for each reader, so the row constructor
        /// indexes by number. Every SELECT in the class uses the same eight aliases.
        /// </summary>
        private class Ordinals
        {
            public Ordinals(SqlDataReader drReader)
            {
                this.SaleID = drReader.GetOrdinal("SaleID");
                this.ShiftID = drReader.GetOrdinal("ShiftID");
                this.TerminalName = drReader.GetOrdinal("TerminalName");
                this.SaleTimestamp = drReader.GetOrdinal("SaleTimestamp");
                this.Notes = drReader.GetOrdinal("Notes");
                this.CustomerID = drReader.GetOrdinal("CustomerID");
                this.Exported = drReader.GetOrdinal("Exported");
                this.ExternalSaleID = drReader.GetOrdinal("ExternalSaleID");
            }

            public int SaleID;

            public int ShiftID;

            public int TerminalName;

            public int SaleTimestamp;

            public int Notes;

            public int CustomerID;

            public int Exported;

            public int ExternalSaleID;
        }
    }
}
