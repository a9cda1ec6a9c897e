/*
 * Loads the active payment methods from the Payments table into a dictionary keyed by payment ID.
 * Each row's free-text process column becomes a PaymentTypeProcessEnum, so callers can branch on
 * the kind of payment rather than on text. Instances are built only from a reader row inside
 * LoadDictionary and are read-only afterwards.
 */
namespace NexusPosSyncServiceCommon
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Microsoft.VisualBasic.CompilerServices;

    public class PaymentType
    {
        // Fields
        private long _PaymentID;
        private string _Description;
        private PaymentTypeProcessEnum _Process;

        // Methods
        private PaymentType(SqlDataReader drReader)
        {
            // These column names are the aliases set in the LoadDictionary query, so the two must
            // be changed together.
            this._PaymentID = Conversions.ToLong(drReader["PaymentID"]);
            this._Description = Conversions.ToString(drReader["Description"]);
            this._Process = ParseProcess(Conversions.ToString(drReader["Process"]));
        }

        /// <summary>
        /// Needs an open connection. Rows whose fldPaymentActive is not 1 are left out. Two rows
        /// with the same ID make Dictionary.Add throw an ArgumentException, which ends the load.
        /// </summary>
        public static Dictionary<long, PaymentType> LoadDictionary(SqlConnection scConnection)
        {
            Dictionary<long, PaymentType> dictionary = new Dictionary<long, PaymentType>();
            string cmdText = "SELECT [fldPaymentID] AS [PaymentID], [fldPaymentDescription] AS [Description], [fldPaymentProcess] AS [Process] FROM [Payments] WHERE [fldPaymentActive] = 1";
            using (SqlCommand cmdCommand = new SqlCommand(cmdText, scConnection))
            {
                using (SqlDataReader drReader = cmdCommand.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                        {
                            PaymentType type = new PaymentType(drReader);
                            dictionary.Add(type.PaymentID, type);
                        }
                    }
                    finally
                    {
                        // Closing in finally ends the reader even when a row fails to convert; the
                        // using block then disposes it as well.
                        drReader.Close();
                    }
                }
            }
            return dictionary;
        }

        private static PaymentTypeProcessEnum ParseProcess(string strProcess)
        {
            // Matching is on the exact lowercased text, with no trimming. Any other text,
            // maps to Unknown.
            string strProcessLower = strProcess.ToLower();
            // CompareString with false as its third argument compares in binary, case-sensitive
            // form, which is why the text is lowered first.
            if (Operators.CompareString(strProcessLower, "cash", false) == 0)
            {
                return PaymentTypeProcessEnum.Cash;
            }
            if (Operators.CompareString(strProcessLower, "eft", false) == 0)
            {
                return PaymentTypeProcessEnum.Eft;
            }
            if (Operators.CompareString(strProcessLower, "voucher", false) == 0)
            {
                return PaymentTypeProcessEnum.Voucher;
            }
            if (Operators.CompareString(strProcessLower, "account", false) == 0)
            {
                return PaymentTypeProcessEnum.Account;
            }
            if (Operators.CompareString(strProcessLower, "gift card", false) == 0)
            {
                return PaymentTypeProcessEnum.GiftCard;
            }
            if (Operators.CompareString(strProcessLower, "cheque", false) == 0)
            {
                return PaymentTypeProcessEnum.Cheque;
            }
            return PaymentTypeProcessEnum.Unknown;
        }

        // Properties
        public long PaymentID
        {
            get
            {
                return this._PaymentID;
            }
        }

        public string Description
        {
            get
            {
                return this._Description;
            }
        }

        public PaymentTypeProcessEnum Process
        {
            get
            {
                return this._Process;
            }
        }
    }
}
