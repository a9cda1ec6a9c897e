/*
 * Loads closed shifts not yet marked exported from a SQL Server database and builds one read-only
 * Shift per shift, with cash, EFT and cheque totals, float, safe-drop and count-difference
 * figures. LoadUnsent drives the work: it loads payment types, then safe-drop sums, then per-shift
 * totals (which first load per-shift differences), and only then reads the shift rows, joining
 * everything in memory by shift ID. Every query uses the same closed-and-unexported filter and
 * runs on the same connection, each reader disposed before the next opens. MarkExported sets the
 * flag that removes a shift from all of these queries.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;

namespace NexusPosSyncServiceCommon
{

    /// <summary>
    /// Values are fixed at construction; instances come only from LoadUnsent through the private
    /// constructor, so the class exposes getters only.
    /// </summary>
    public class Shift
    {
        private long _ShiftID;
        public long ShiftID
        {
            get { return _ShiftID; }
        }

        private DateTime _OpenTimestamp;
        public DateTime OpenTimestamp
        {
            get { return _OpenTimestamp; }
        }

        private DateTime _CloseTimestamp;
        public DateTime CloseTimestamp
        {
            get { return _CloseTimestamp; }
        }

        private string _TerminalName;
        public string TerminalName
        {
            get { return _TerminalName; }
        }

        private decimal _CashFloatIn;
        public decimal CashFloatIn
        {
            get { return _CashFloatIn; }
        }

        private decimal _CashInTotal;
        public decimal CashInTotal
        {
            get { return _CashInTotal; }
        }

        private decimal _CashOutTotal;
        public decimal CashOutTotal
        {
            get { return _CashOutTotal; }
        }

        private decimal _CashDropTotal;
        public decimal CashDropTotal
        {
            get { return _CashDropTotal; }
        }

        private decimal _CashFloatOut;
        public decimal CashFloatOut
        {
            get { return _CashFloatOut; }
        }

        private decimal _CashDifference;
        public decimal CashDifference
        {
            get { return _CashDifference; }
        }

        private decimal _EftInTotal;
        public decimal EftInTotal
        {
            get { return _EftInTotal; }
        }

        private decimal _EftDifference;
        public decimal EftDifference
        {
            get { return _EftDifference; }
        }

        private decimal _ChequeInTotal;
        public decimal ChequeInTotal
        {
            get { return _ChequeInTotal; }
        }

        private decimal _ChequeDifference;
        public decimal ChequeDifference
        {
            get { return _ChequeDifference; }
        }

        /// <summary>
        /// Per-shift accumulator built by LoadPaymentTotals. CashIn, CashOut, EftIn and ChequeIn
        /// have setters because each transaction row adds to them. The float, drop and difference
        /// values are set once in the constructor.
        /// </summary>
        private class ShiftPaymentTotal
        {
            private decimal _CashFloatIn;
            public decimal CashFloatIn
            {
                get { return _CashFloatIn; }
            }

            private decimal _CashIn;
            public decimal CashIn
            {
                get { return _CashIn; }
                set { _CashIn = value; }
            }

            private decimal _CashOut;
            public decimal CashOut
            {
                get { return _CashOut; }
                set { _CashOut = value; }
            }

            private decimal _CashDrop;
            public decimal CashDrop
            {
                get { return _CashDrop; }
            }

            private decimal _CashFloatOut;
            public decimal CashFloatOut
            {
                get { return _CashFloatOut; }
            }

            private decimal _EftIn;
            public decimal EftIn
            {
                get { return _EftIn; }
                set { _EftIn = value; }
            }

            private decimal _ChequeIn;
            public decimal ChequeIn
            {
                get { return _ChequeIn; }
                set { _ChequeIn = value; }
            }

            private decimal _CashDifference;
            public decimal CashDifference
            {
                get { return _CashDifference; }
            }

            private decimal _EftDifference;
            public decimal EftDifference
            {
                get { return _EftDifference; }
            }

            private decimal _ChequeDifference;
            public decimal ChequeDifference
            {
                get { return _ChequeDifference; }
                set { _ChequeDifference = value; }
            }

            public ShiftPaymentTotal()
            {
                CashIn = 0.00M;
                CashOut = 0.00M;
                EftIn = 0.00M;
                ChequeIn = 0.00M;
                _CashDrop = 0.00M;
                _CashDifference = 0.00M;
                _EftDifference = 0.00M;
                ChequeDifference = 0.00M;
            }

            /// <summary>
            /// The four running totals start at zero. The remaining values come from the shift's
            /// ShiftPaymentDifference and safe-drop sum, seeded when the first transaction row for
            /// the shift is read.
            /// </summary>
            public ShiftPaymentTotal(decimal decCashFloatIn, decimal decCashDrop, decimal decCashFloatOut, decimal decCashDifference, decimal decEftDifference, decimal decChequeDifference)
            {
                CashIn = 0.00M;
                CashOut = 0.00M;
                EftIn = 0.00M;
                ChequeIn = 0.00M;
                _CashFloatIn = decCashFloatIn;
                _CashDrop = decCashDrop;
                _CashFloatOut = decCashFloatOut;
                _CashDifference = decCashDifference;
                _EftDifference = decEftDifference;
                ChequeDifference = decChequeDifference;
            }
        }

        /// <summary>
        /// Holds the figures LoadDifferences reads from SalesShiftPayments, one instance per shift.
        /// A freshly constructed instance has every field at zero and stands in for a shift with no
        /// usable payment rows.
        /// </summary>
        private class ShiftPaymentDifference
        {
            public ShiftPaymentDifference() : base()
            {
                FloatIn = 0.00M;
                FloatOut = 0.00M;
                CashDifference = 0.00M;
                EftDifference = 0.00M;
                ChequeDifference = 0.00M;
            }

            private decimal _FloatIn;
            public decimal FloatIn
            {
                get { return _FloatIn; }
                set { _FloatIn = value; }
            }

            private decimal _FloatOut;
            public decimal FloatOut
            {
                get { return _FloatOut; }
                set { _FloatOut = value; }
            }

            private decimal _CashDifference;
            public decimal CashDifference
            {
                get { return _CashDifference; }
                set { _CashDifference = value; }
            }

            private decimal _EftDifference;
            public decimal EftDifference
            {
                get { return _EftDifference; }
                set { _EftDifference = value; }
            }

            private decimal _ChequeDifference;
            public decimal ChequeDifference
            {
                get { return _ChequeDifference; }
                set { _ChequeDifference = value; }
            }
        }

        /// <summary>
        /// Reads the shift columns by their aliases from the reader's current row, so the column
        /// aliases in LoadUnsent's query must match these names. The money figures come from
        /// sptTotals and not from the row.
        /// </summary>
        private Shift(SqlDataReader drReader, ShiftPaymentTotal sptTotals)
        {
            _ShiftID = Conversions.ToLong(drReader["ShiftID"]);
            _OpenTimestamp = Conversions.ToDate(drReader["OpenTimestamp"]);
            _CloseTimestamp = Conversions.ToDate(drReader["CloseTimestamp"]);
            _TerminalName = Conversions.ToString(drReader["TerminalName"]);
            _CashFloatIn = sptTotals.CashFloatIn;
            _CashInTotal = sptTotals.CashIn;
            _CashOutTotal = sptTotals.CashOut;
            _CashDropTotal = sptTotals.CashDrop;
            _CashFloatOut = sptTotals.CashFloatOut;
            _EftInTotal = sptTotals.EftIn;
            _ChequeInTotal = sptTotals.ChequeIn;
            _CashDifference = sptTotals.CashDifference;
            _EftDifference = sptTotals.EftDifference;
            _ChequeDifference = sptTotals.ChequeDifference;
        }

        /// <summary>
        /// Returns closed, unexported shifts that have a totals entry, in reader order, or an empty
        /// list when none match. It does not mark anything exported, so calling it again before
        /// MarkExported returns the same shifts.
        /// </summary>
        public static List<Shift> LoadUnsent(SqlConnection scConnection)
        {
            string sqlQuery;
            List<Shift> ListOut = new List<Shift>();
            Shift shiftNew;
            var dicPaymentTypes = PaymentType.LoadDictionary(scConnection);
            var dicSafeDrops = LoadSafeDrops(scConnection);
            // All helper queries finish here, before the shift reader below opens. A SqlConnection
            // without MARS allows only one open reader at a time, so opening the shift reader
            // first and loading lazily inside the loop would fail.
            var dicPaymentTotals = LoadPaymentTotals(scConnection, dicPaymentTypes, dicSafeDrops);

            // Uses the same filter as the helper queries. Shift ID is column 0, which the lookup
            // below reads by index.
            sqlQuery = @"SELECT [fldSalesShiftID] AS [ShiftID], [fldSalesShiftOpenDate] AS [OpenTimestamp], [fldSalesShiftCloseDate] AS [CloseTimestamp], [fldSalesShiftComputerName] AS [TerminalName] FROM [SalesShift] WHERE [fldSalesShiftClosed] = 1 AND ISNULL([fldSalesShiftExported], 0) = 0";

            using (var scCommand = new SqlCommand(sqlQuery, scConnection))
            {
                using (var srReader = scCommand.ExecuteReader())
                {
                    while(srReader.Read())
                    {
                        ShiftPaymentTotal sptTotals;
                        // Skips the shift when it has no entry, leaving it for a later run. The
                        // totals come from earlier, separate queries, so this covers a shift that
                        // only matched the filter after those queries ran.
                        if (dicPaymentTotals.ContainsKey(Conversions.ToLong(srReader[0])))
                            sptTotals = dicPaymentTotals[Conversions.ToLong(srReader[0])];
                        else
                            continue;

                        // The constructor reads the reader's current row, so it must run inside
                        // this loop before the next Read.
                        shiftNew = new Shift(srReader, sptTotals);
                        ListOut.Add(shiftNew);
                    }
                }
            }

            return ListOut;
        }

        /// <summary>
        /// Sums safe-drop amounts per unsent closed shift. GROUP BY gives one row per shift, so the
        /// Add below never meets a duplicate key. Shifts with no drops are absent, and
        /// LoadPaymentTotals treats that as 0.00.
        /// </summary>
        private static Dictionary<long, decimal> LoadSafeDrops(SqlConnection scConnection)
        {
            string sqlQuery;
            var dicOut = new Dictionary<long, decimal>();

            sqlQuery = @"SELECT psd.[SafeDropShiftID], SUM(psd.[SafeDropAmount]) AS [Total] FROM [PosSafeDrop] psd INNER JOIN [SalesShift] ss ON psd.[SafeDropShiftID] = ss.[fldSalesShiftID] WHERE ss.[fldSalesShiftClosed] = 1 AND ISNULL(ss.[fldSalesShiftExported], 0) = 0 GROUP BY psd.[SafeDropShiftID]";

            using (var scCommand = new SqlCommand(sqlQuery, scConnection))
            {
                using (var srReader = scCommand.ExecuteReader())
                {
                    while (srReader.Read())
                    {
                        dicOut.Add(Conversions.ToLong(srReader["SafeDropShiftID"]), Conversions.ToDecimal(srReader["Total"]));
                    }
                }
            }

            return dicOut;
        }

        /// <summary>
        /// The LEFT JOINs give at least one row for every unsent closed shift, even one with no
        /// sales or payments. Such a row has a null payment ID but still creates the shift's entry,
        /// so every shift passing the filter at query time gets a ShiftPaymentTotal. A shift with
        /// many payments spans many rows, which all add into one accumulator.
        /// </summary>
        private static Dictionary<long, ShiftPaymentTotal> LoadPaymentTotals(SqlConnection scConnection, Dictionary<long, PaymentType> dicPaymentTypes, Dictionary<long, decimal> dicSafeDrops)
        {
            string sqlQuery;
            var dicOut = new Dictionary<long, ShiftPaymentTotal>();
            long intCurrentShiftId;
            ShiftPaymentDifference pdCurrentDifference;
            ShiftPaymentTotal sptCurrentTotal;
            // Differences are loaded before this reader opens, for the same
            // one-reader-per-connection reason as in LoadUnsent.
            var dicPaymentDifferences = LoadDifferences(scConnection, dicPaymentTypes);

            sqlQuery = @"SELECT ss.[fldSalesShiftID], ppt.[TransactionPaymentID], ppt.[TransactionAmountRounded], ppt.[TransactionAmount2] FROM [SalesShift] ss LEFT JOIN [Sales] s ON s.[fldSalesShiftID] = ss.[fldSalesShiftID] LEFT JOIN [PosPaymentsTransaction] ppt ON ppt.[TransactionSaleID] = s.[fldSaleID] WHERE ss.[fldSalesShiftClosed] = 1 AND ISNULL(ss.[fldSalesShiftExported], 0) = 0";
            using(var scCommand = new SqlCommand(sqlQuery, scConnection))
            {
                using (var srReader = scCommand.ExecuteReader())
                {
                    while (srReader.Read())
                    {
                        intCurrentShiftId = Conversions.ToLong(srReader[0]);

                        if (dicPaymentDifferences.ContainsKey(intCurrentShiftId))
                            pdCurrentDifference = dicPaymentDifferences[intCurrentShiftId];
                        else
                            pdCurrentDifference = new ShiftPaymentDifference();

                        // Later rows for a shift reuse its accumulator, so totals build up across
                        // rows regardless of the order the rows arrive in.
                        if (dicOut.ContainsKey(intCurrentShiftId))
                        {
                            sptCurrentTotal = dicOut[intCurrentShiftId];
                        }
                        else
                        {
                            // Runs once per shift. Example: a shift with no SalesShiftPayments
                            // rows and no safe drops gets zero for float in, drop, float out and
                            // all differences, and only the running totals change afterwards.
                            sptCurrentTotal = new ShiftPaymentTotal(pdCurrentDifference.FloatIn, dicSafeDrops.ContainsKey(intCurrentShiftId) ? dicSafeDrops[intCurrentShiftId] : 0.00M, pdCurrentDifference.FloatOut, pdCurrentDifference.CashDifference, pdCurrentDifference.EftDifference, pdCurrentDifference.ChequeDifference);
                            dicOut.Add(intCurrentShiftId, sptCurrentTotal);
                        }

                        // Skips rows from the LEFT JOIN with no payment, and payment IDs missing
                        // from the type dictionary. A known type whose Process is not Cash, Eft or
                        // Cheque matches no case and adds nothing.
                        if (!srReader.IsDBNull(1) && dicPaymentTypes.ContainsKey(Conversions.ToLong(srReader[1])))
                        {
                            PaymentTypeProcessEnum thisPaymentProcess = dicPaymentTypes[Conversions.ToLong(srReader[1])].Process;

                            switch (thisPaymentProcess)
                            {
                                case PaymentTypeProcessEnum.Cash:
                                    // Each amount is rounded before it is added. Example: cash
                                    // rows of 10.005 and 5.015 round to 10.00 and 5.02 under
                                    // banker's rounding, giving CashIn 15.02 instead of rounding
                                    // their exact sum of 15.02.
                                    sptCurrentTotal.CashIn = decimal.Add(sptCurrentTotal.CashIn, RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2])));
                                    break;
                                // An EFT row adds its rounded amount to EftIn and its second
                                // amount (column 3) to CashOut. No other case changes CashOut, so
                                // CashOut comes only from EFT rows.
                                case PaymentTypeProcessEnum.Eft:
                                    sptCurrentTotal.EftIn = decimal.Add(sptCurrentTotal.EftIn, RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2])));
                                    sptCurrentTotal.CashOut = decimal.Add(sptCurrentTotal.CashOut, RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[3])));
                                    break;
                                case PaymentTypeProcessEnum.Cheque:
                                    sptCurrentTotal.ChequeIn = decimal.Add(sptCurrentTotal.ChequeIn, RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2])));
                                    break;
                            }
                        }
                    }
                }
            }

            return dicOut;
        }

        /// <summary>
        /// Reads the counted-payment rows of unsent closed shifts. It keeps only Cash, Eft and
        /// Cheque payment types and maps each row onto the shift's ShiftPaymentDifference.
        /// </summary>
        private static Dictionary<long, ShiftPaymentDifference> LoadDifferences(SqlConnection scConnection, Dictionary<long, PaymentType> dicPaymentTypes)
        {
            string sqlQuery;
            var dicOut = new Dictionary<long, ShiftPaymentDifference>();

            sqlQuery = @"SELECT ssp.[fldSalesShiftID], ssp.[fldPaymentID], ssp.[fldSalesShiftPaymentDiffrence], ssp.[fldSalesShiftPaymentAmount], ssp.[fldSalesShiftCountedAmount] FROM [SalesShiftPayments] ssp INNER JOIN [SalesShift] ss ON ss.[fldSalesShiftID] = ssp.[fldSalesShiftID] WHERE ss.[fldSalesShiftClosed] = 1 AND ISNULL(ss.[fldSalesShiftExported], 0) = 0";

            using (var scCommand = new SqlCommand(sqlQuery, scConnection))
            {
                using (var srReader = scCommand.ExecuteReader())
                {
                    PaymentType ptCurrentPaymentType;
                    ShiftPaymentDifference spdCurrentDifference;

                    while (srReader.Read())
                    {
                        // Rows whose payment ID is not in the type dictionary are ignored.
                        if (dicPaymentTypes.ContainsKey(Conversions.ToLong(srReader[1])))
                        {
                            ptCurrentPaymentType = dicPaymentTypes[Conversions.ToLong(srReader[1])];

                            // The process is checked before an entry is created, so a shift whose
                            // rows are all of other processes gets no entry. LoadPaymentTotals
                            // then falls back to an all-zero difference.
                            if (ptCurrentPaymentType.Process == PaymentTypeProcessEnum.Cash || ptCurrentPaymentType.Process == PaymentTypeProcessEnum.Eft || ptCurrentPaymentType.Process == PaymentTypeProcessEnum.Cheque)
                            {
                                if (dicOut.ContainsKey(Conversions.ToLong(srReader[0])))
                                {
                                    spdCurrentDifference = dicOut[Conversions.ToLong(srReader[0])];
                                }
                                else
                                {
                                    spdCurrentDifference = new ShiftPaymentDifference();
                                    dicOut.Add(Conversions.ToLong(srReader[0]), spdCurrentDifference);
                                }

                                // Values are assigned, not added. If a shift has two rows with the
                                // same process, the row read later overwrites the earlier one.
                                switch (ptCurrentPaymentType.Process)
                                {
                                    case PaymentTypeProcessEnum.Cash:
                                        // For a cash row, column 3 becomes FloatIn, column 4
                                        // becomes FloatOut and column 2 becomes CashDifference.
                                        // EFT and cheque rows set only their own difference from
                                        // column 2.
                                        spdCurrentDifference.FloatIn = RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[3]));
                                        spdCurrentDifference.FloatOut = RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[4]));
                                        spdCurrentDifference.CashDifference = RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2]));
                                        break;
                                    case PaymentTypeProcessEnum.Eft:
                                        spdCurrentDifference.EftDifference = RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2]));
                                        break;
                                    case PaymentTypeProcessEnum.Cheque:
                                        spdCurrentDifference.ChequeDifference = RoundMoneyToWholeCents(Conversions.ToDecimal(srReader[2]));
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return dicOut;
        }

        /// <summary>
        /// Sets the exported flag for this shift's ID. After that, every query in this class
        /// excludes the shift. The ID goes in as a BigInt parameter matching the long ShiftID. Each
        /// call runs its own UPDATE, so marking several shifts takes one round trip per shift.
        /// </summary>
        public void MarkExported(SqlConnection scConnection)
        {
            string sqlQuery;

            sqlQuery = @"UPDATE [SalesShift] SET [fldSalesShiftExported] = 1 WHERE [fldSalesShiftID] = @ShiftID";
            using (var scCommand = new SqlCommand(sqlQuery, scConnection))
            {
                scCommand.Parameters.Add("@ShiftID", System.Data.SqlDbType.BigInt).Value = ShiftID;
                scCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rounds to two decimal places, with midpoints going to the even cent: 2.345 gives 2.34
        /// and 2.355 gives 2.36. Values already at two places or fewer come back unchanged.
        /// </summary>
        private static decimal RoundMoneyToWholeCents(decimal decInput)
        {
            return Math.Round(decInput, 2, MidpointRounding.ToEven);
        }
    }

}
