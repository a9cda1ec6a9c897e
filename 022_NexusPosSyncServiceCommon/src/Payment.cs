/*
 * Reads the payment transactions of sales from SQL Server into read-only Payment objects, and
 * joins each transaction to its payment definition to get its name and process. LoadBySaleID
 * returns one sale's payments as a list. LoadUnsent and LoadSaleIDs return payments grouped by
 * sale ID: LoadUnsent covers completed sales not yet marked exported, and LoadSaleIDs covers a set
 * of IDs from the caller. All three queries alias their columns to the same names, so one
 * constructor can build a Payment from a row of any of them. ParseProcess maps the stored process
 * text to an enum value.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace NexusPosSyncServiceCommon
{
    /// <summary>
    /// There are no setters: every value is fixed once the reader-based constructor has run.
    /// </summary>
    public class Payment
    {
        private System.Guid _ID;
        private string _Name;
        private NexusPosSyncServiceCommon.PaymentTypeProcessEnum _Process;
        private decimal _Amount;
        private decimal _CashOut;
        private string _Receipt;
        private string _Reference;

        public System.Guid ID
        {
            get { return _ID; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public PaymentTypeProcessEnum Process
        {
            get { return _Process; }
        }

        public decimal Amount
        {
            get { return _Amount; }
        }

        public decimal CashOut
        {
            get { return _CashOut; }
        }

        public string Receipt
        {
            get { return _Receipt; }
        }

        public string Reference
        {
            get { return _Reference; }
        }

        public override string ToString()
        {
            // Amount uses the C2 currency format of the current culture, so under en-US a payment
            // named "Cash" with process Cash and amount 12.5 shows as "Cash (Cash) = $12.50".
            return $"{Name} ({Process}) = {Amount:C2}";
        }

        /// <summary>
        /// Columns are read by alias, not by position, so the extra leading sale ID column in the
        /// grouped queries is ignored here. The reader must already be positioned on a row.
        /// </summary>
        public Payment(SqlDataReader drReader)
        {
            // A NULL transaction GUID becomes a default Guid instead of failing on the cast.
            _ID = drReader.IsDBNull(drReader.GetOrdinal("ID")) ? new System.Guid() : (System.Guid)drReader["ID"];
            _Name = Conversions.ToString(drReader["Name"]);
            // The process text goes through ParseProcess, so a value it does not recognise becomes
            // Unknown rather than throwing.
            _Process = Payment.ParseProcess(Conversions.ToString(drReader["Process"]));
            _Amount = Conversions.ToDecimal(drReader["Amount"]);
            _CashOut = Conversions.ToDecimal(drReader["CashOut"]);
            // Receipt and Reference are nullable columns, and DBNull is replaced with null before
            // it reaches Conversions.ToString.
            _Receipt = Conversions.ToString(drReader.IsDBNull(drReader.GetOrdinal("Receipt")) ? null : drReader["Receipt"]);
            _Reference = Conversions.ToString(drReader.IsDBNull(drReader.GetOrdinal("Reference")) ? null : drReader["Reference"]);
        }

        /// <summary>
        /// Delegates to modNexusFunctions and passes this payment.
        /// </summary>
        public string GetPaymentType() => modNexusFunctions.GetPaymentType(this);

        /// <summary>
        /// Returns an empty list when the sale has no payment rows that join to a Payments entry.
        /// The connection must already be open.
        /// </summary>
        public static List<Payment> LoadBySaleID(SqlConnection scConnection, long lngSaleID)
        {
            string strQuery;
            List<Payment> lstPayments = new List<Payment>();
            strQuery = "SELECT ppt.[TransactionGuid] AS [ID], p.[fldPaymentDescription] AS [Name], p.[fldPaymentProcess] AS [Process], ppt.[TransactionAmountRounded] AS [Amount], ppt.[TransactionAmount2] AS [CashOut], ppt.[TransactonReceipt] AS [Receipt], ppt.[TransactionRef] AS [Reference] FROM [PosPaymentsTransaction] ppt INNER JOIN [Payments] p ON p.[fldPaymentID] = ppt.[TransactionPaymentID] WHERE ppt.[TransactionSaleID] = @SaleID";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
            {
                // The sale ID is sent as a BigInt parameter rather than being concatenated into
                // the SQL text.
                cmdQuery.Parameters.Add("@SaleID", System.Data.SqlDbType.BigInt).Value = lngSaleID;
                using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                            lstPayments.Add(new Payment(drReader));
                    }
                    finally
                    {
                        // Closes the reader even if a row fails to convert; the using block then
                        // disposes it.
                        drReader.Close();
                    }
                }
            }
            return lstPayments;
        }

        /// <summary>
        /// Column 0 is the sale ID used as the dictionary key. A sale appears only if it has at
        /// least one payment row joined to a Payments entry.
        /// </summary>
        public static Dictionary<long, List<Payment>> LoadUnsent(SqlConnection scConnection)
        {
            string strQuery;
            Dictionary<long, List<Payment>> dcPayments = new Dictionary<long, List<Payment>>();
            strQuery = "SELECT ppt.[TransactionSaleID], ppt.[TransactionGuid] AS [ID], p.[fldPaymentDescription] AS [Name], p.[fldPaymentProcess] AS [Process], ppt.[TransactionAmountRounded] AS [Amount], ppt.[TransactionAmount2] AS [CashOut], ppt.[TransactonReceipt] AS [Receipt], ppt.[TransactionRef] AS [Reference] FROM [PosPaymentsTransaction] ppt INNER JOIN [Payments] p ON p.[fldPaymentID] = ppt.[TransactionPaymentID] INNER JOIN [Sales] s ON s.[fldSaleID] = ppt.[TransactionSaleID] WHERE s.[fldSaleComplete] = 1 AND (s.[fldSaleExported] IS NULL OR s.[fldSaleExported] = 0)";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
            {
                using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                        {
                            // Appends to the list of a sale ID already seen, or starts a new
                            // one-item list. For example, rows for sales 7, 7 and 9 give {7: two
                            // payments, 9: one payment}.
                            if (dcPayments.ContainsKey(Conversions.ToLong(drReader[0])))
                                dcPayments[Conversions.ToLong(drReader[0])].Add(new Payment(drReader));
                            else
                                dcPayments.Add(Conversions.ToLong(drReader[0]), new List<Payment>() { new Payment(drReader) });
                        }
                    }
                    finally
                    {
                        drReader.Close();
                    }
                }
            }
            return dcPayments;
        }

        /// <summary>
        /// The IDs go through a temporary table instead of an IN list, so the query text stays the
        /// same however many IDs there are. Sale IDs with no payments are absent from the result,
        /// and an empty list gives an empty dictionary. An ID listed twice gets two #Source rows,
        /// so the join returns each of its payments twice and each is added twice.
        /// </summary>
        public static Dictionary<long, List<Payment>> LoadSaleIDs(List<long> lstSaleIDs, SqlConnection scConnection)
        {
            string strQuery;
            Dictionary<long, List<Payment>> dcPayments = new Dictionary<long, List<Payment>>();
            // #Source is a session temp table, so creating, filling, querying and dropping it must
            // all run on this same open connection.
            strQuery = "CREATE TABLE #Source ([SaleID] BIGINT NOT NULL)";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                cmdQuery.ExecuteNonQuery();
            try
            {
                using (System.Data.DataTable dtSource = new System.Data.DataTable())
                {
                    dtSource.Columns.Add("SaleID", typeof(long));
                    foreach (long lngSaleID in lstSaleIDs)
                        dtSource.Rows.Add(lngSaleID);
                    using (SqlBulkCopy sbcBulkCopier = new SqlBulkCopy(scConnection))
                    {
                        sbcBulkCopier.DestinationTableName = "#Source";
                        // Maps by ordinal: the DataTable's only column goes to the temp table's
                        // only column.
                        sbcBulkCopier.ColumnMappings.Add(0, 0);
                        sbcBulkCopier.WriteToServer(dtSource);
                    }
                }
                strQuery = @"SELECT ppt.[TransactionSaleID], ppt.[TransactionGuid] AS [ID], p.[fldPaymentDescription] AS [Name], p.[fldPaymentProcess] AS [Process], ppt.[TransactionAmountRounded] AS [Amount], ppt.[TransactionAmount2] AS [CashOut], ppt.[TransactonReceipt] AS [Receipt], ppt.[TransactionRef] AS [Reference]
FROM [PosPaymentsTransaction] ppt
INNER JOIN [Payments] p ON p.[fldPaymentID] = ppt.[TransactionPaymentID]
INNER JOIN #Source s ON s.[SaleID] = ppt.[TransactionSaleID]";
                using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                {
                    using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                    {
                        try
                        {
                            while (drReader.Read())
                            {
                                if (dcPayments.ContainsKey(Conversions.ToLong(drReader[0])))
                                    dcPayments[Conversions.ToLong(drReader[0])].Add(new Payment(drReader));
                                else
                                    dcPayments.Add(Conversions.ToLong(drReader[0]), new List<Payment>() { new Payment(drReader) });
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
                // The drop runs in finally, so a failed load leaves no #Source on the connection
                // to clash with the next call that creates one.
                strQuery = "DROP TABLE #Source";
                using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                    cmdQuery.ExecuteNonQuery();
            }
            return dcPayments;
        }

        private static PaymentTypeProcessEnum ParseProcess(string strProcess)
        {
            // Matching ignores case through ToLower, and "gift card" is matched with its space, so
            // "Gift Card" becomes GiftCard.
            string loweredProcess = strProcess.ToLower();
            switch (loweredProcess)
            {
                case "cash":
                    return PaymentTypeProcessEnum.Cash;
                case "eft":
                    return PaymentTypeProcessEnum.Eft;
                case "cheque":
                    return PaymentTypeProcessEnum.Cheque;
                case "voucher":
                    return PaymentTypeProcessEnum.Voucher;
                case "account":
                    return PaymentTypeProcessEnum.Account;
                case "gift card":
                    return PaymentTypeProcessEnum.GiftCard;
                default:
                    return PaymentTypeProcessEnum.Unknown;
            }
        }
    }
}
