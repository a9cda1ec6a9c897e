/*
 * Loads point-of-sale sale lines from SQL Server into read-only objects and groups them by sale.
 * All three loaders build the same query through CreateSelectCommand, which appends a
 * caller-supplied clause to a stored select statement and binds the tax rate. Each loader resolves
 * column ordinals once per result set with Ordinals and passes them to the private constructor for
 * every row. LoadUnsent and LoadSaleIDs then bucket the flat list into a dictionary keyed by
 * SaleID; LoadSaleIDs first bulk-copies the wanted IDs into a session temp table and drops it
 * afterwards. Every method expects the caller to supply an already open connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncServiceCommon {
    /// <summary>
    /// One line of a sale, filled only from a data reader row, so its values never change after
    /// loading.
    /// </summary>
    public class SaleLine {
        private long _SaleID;
        private string _ProductPLU;
        private string _ProductDescription;
        private decimal _Quantity;
        private decimal _Weight;
        private string _Notes;
        private bool _WeightBased;
        private bool _Taxable;
        /// <summary>
        /// The amount the per-unit prices apply to: the weight for weight-based lines, otherwise
        /// the quantity.
        /// </summary>
        private decimal _Units;
        private decimal _PricePerUnitExTax;
        private decimal _PricePerUnitTax123;
        private decimal _PricePerUnitIncTax;
        private decimal _LineTotalExTax;
        private decimal _LineTotalTax;
        private decimal _LineTotalIncTax;
        /// <summary>
        /// The Discounted* fields mirror the plain price and total fields but are read from their
        /// own columns; the constructor derives none of them.
        /// </summary>
        private decimal _DiscountedPricePerUnitExTax;
        private decimal _DiscountedPricePerUnitTax;
        private decimal _DiscountedPricePerUnitIncTax;
        private decimal _DiscountedLineTotalExTax;
        private decimal _DiscountedLineTotalTax;
        private decimal _DiscountedLineTotalIncTax;

        public long SaleID {
            get { return _SaleID; }
        }

        public string ProductPLU {
            get { return _ProductPLU; }
        }

        public string ProductDescription {
            get { return _ProductDescription; }
        }

        public decimal Quantity {
            get { return _Quantity; }
        }

        public decimal Weight {
            get { return _Weight; }
        }

        public string Notes {
            get { return _Notes; }
        }

        public bool WeightBased {
            get { return _WeightBased; }
        }

        public bool Taxable {
            get { return _Taxable; }
        }

        public decimal Units {
            get { return _Units; }
        }

        public decimal PricePerUnitExTax {
            get { return _PricePerUnitExTax; }
        }

        public decimal PricePerUnitTax123 {
            get { return _PricePerUnitTax123; }
        }

        public decimal PricePerUnitIncTax {
            get { return _PricePerUnitIncTax; }
        }

        public decimal LineTotalExTax {
            get { return _LineTotalExTax; }
        }

        public decimal LineTotalTax {
            get { return _LineTotalTax; }
        }

        public decimal LineTotalIncTax {
            get { return _LineTotalIncTax; }
        }

        public decimal DiscountedPricePerUnitExTax {
            get { return _DiscountedPricePerUnitExTax; }
        }

        public decimal DiscountedPricePerUnitTax {
            get { return _DiscountedPricePerUnitTax; }
        }

        public decimal DiscountedPricePerUnitIncTax {
            get { return _DiscountedPricePerUnitIncTax; }
        }

        public decimal DiscountedLineTotalExTax {
            get { return _DiscountedLineTotalExTax; }
        }

        public decimal DiscountedLineTotalTax {
            get { return _DiscountedLineTotalTax; }
        }

        public decimal DiscountedLineTotalIncTax {
            get { return _DiscountedLineTotalIncTax; }
        }

        /// <summary>
        /// Builds a one-line summary that always shows the discounted tax-inclusive total.
        /// Weight-based lines also show the weight with three decimals, e.g. 1234.5 renders as
        /// "1,234.500KG" under a culture using comma grouping; the currency format follows the
        /// current culture.
        /// </summary>
        public override string ToString() {
            string strReturn;
            if (WeightBased) {
                strReturn = string.Format("{0} x {1} ({2}) @ {3:#,##0.000}KG = {4:C2}", Quantity, ProductPLU, ProductDescription, Weight, DiscountedLineTotalIncTax);
            }
            else {
                strReturn = string.Format("{0} x {1} ({2}) = {3:C2}", Quantity, ProductPLU, ProductDescription, DiscountedLineTotalIncTax);
            }

            return strReturn;
        }

        /// <summary>
        /// Copies one reader row into the fields using ordinals resolved once for the result set,
        /// so no column-name lookup happens per row.
        /// </summary>
        private SaleLine(SqlDataReader drReader, Ordinals oOrds) {
            _SaleID = Conversions.ToLong(drReader[oOrds.fldSaleID]);
            _ProductPLU = Conversions.ToString(drReader[oOrds.ProductPLU]);
            _ProductDescription = Conversions.ToString(drReader[oOrds.fldSaleProductDescription]);
            _Quantity = Conversions.ToDecimal(drReader[oOrds.fldSaleProductQuantity]);
            _Weight = Conversions.ToDecimal(drReader[oOrds.fldSaleProductWeight]);
            // A DBNull note is turned into null before conversion instead of being handed to the
            // converter as DBNull.
            _Notes = Conversions.ToString(drReader.IsDBNull(oOrds.Notes) ? null : drReader[oOrds.Notes]);
            _WeightBased = Conversions.ToBoolean(drReader[oOrds.fldSaleProductWeightBased]);
            _Taxable = Conversions.ToBoolean(drReader[oOrds.Taxable]);
            // Depends on _WeightBased, _Weight and _Quantity being assigned first; e.g. a
            // weight-based line with quantity 1 and weight 0.250 gets Units 0.250.
            _Units = WeightBased ? Weight : Quantity;
            _PricePerUnitExTax = Conversions.ToDecimal(drReader[oOrds.PricePerUnitExTax]);
            _PricePerUnitTax123 = Conversions.ToDecimal(drReader[oOrds.PricePerUnitTax]);
            _PricePerUnitIncTax = Conversions.ToDecimal(drReader[oOrds.PricePerUnitIncTax]);
            _LineTotalExTax = Conversions.ToDecimal(drReader[oOrds.LineTotalExTax]);
            _LineTotalTax = Conversions.ToDecimal(drReader[oOrds.LineTotalTax]);
            _LineTotalIncTax = Conversions.ToDecimal(drReader[oOrds.LineTotalIncTax]);
            _DiscountedPricePerUnitExTax = Conversions.ToDecimal(drReader[oOrds.DiscountedPricePerUnitExTax]);
            _DiscountedPricePerUnitTax = Conversions.ToDecimal(drReader[oOrds.DiscountedPricePerUnitTax]);
            _DiscountedPricePerUnitIncTax = Conversions.ToDecimal(drReader[oOrds.DiscountedPricePerUnitIncTax]);
            _DiscountedLineTotalExTax = Conversions.ToDecimal(drReader[oOrds.DiscountedLineTotalExTax]);
            _DiscountedLineTotalTax = Conversions.ToDecimal(drReader[oOrds.DiscountedLineTotalTax]);
            _DiscountedLineTotalIncTax = Conversions.ToDecimal(drReader[oOrds.DiscountedLineTotalIncTax]);
        }

        /// <summary>
        /// Returns the lines of one sale as a flat list, empty when the sale has no lines.
        /// </summary>
        public static List<SaleLine> LoadBySaleID(SqlConnection scConnection, long lngSaleID, decimal decTaxRate) {
            List<SaleLine> lstSaleLines = new List<SaleLine>();
            using (SqlCommand scCommand = CreateSelectCommand("WHERE sl.[fldSaleID] = @SaleID", scConnection, decTaxRate)) {
                scCommand.Parameters.Add("@SaleID", System.Data.SqlDbType.BigInt).Value = lngSaleID;
                using (SqlDataReader drReader = scCommand.ExecuteReader()) {
                    // Ordinals is built before the first Read, since it only needs the result
                    // set's schema.
                    Ordinals oOrds = new Ordinals(drReader);
                    while (drReader.Read()) {
                        lstSaleLines.Add(new SaleLine(drReader, oOrds));
                    }
                }
            }

            return lstSaleLines;
        }

        /// <summary>
        /// Collects lines of every sale that is complete and not yet exported, where a NULL export
        /// flag counts as not exported, and groups them by SaleID. A sale without lines gets no
        /// key.
        /// </summary>
        public static Dictionary<long, List<SaleLine>> LoadUnsent(SqlConnection scConnection, decimal decTaxRate) {
            List<SaleLine> lstSaleLines = new List<SaleLine>();
            Dictionary<long, List<SaleLine>> dcSaleLines = new Dictionary<long, List<SaleLine>>();
            using (SqlCommand scCommand = CreateSelectCommand("INNER JOIN [Sales] s ON s.[fldSaleID] = sl.[fldSaleID]\r\nWHERE s.[fldSaleComplete] = 1\r\nAND (s.[fldSaleExported] IS NULL OR s.[fldSaleExported] = 0)", scConnection, decTaxRate)) {
                using (SqlDataReader drReader = scCommand.ExecuteReader()) {
                    Ordinals oOrds = new Ordinals(drReader);
                    while (drReader.Read()) {
                        lstSaleLines.Add(new SaleLine(drReader, oOrds));
                    }
                }
            }

            // Grouping runs after the reader is closed. Lines keep their reader order within each
            // sale's list.
            foreach (SaleLine sSaleLine in lstSaleLines) {
                if (dcSaleLines.ContainsKey(sSaleLine.SaleID)) {
                    dcSaleLines[sSaleLine.SaleID].Add(sSaleLine);
                }
                else {
                    dcSaleLines.Add(sSaleLine.SaleID, new List<SaleLine> { sSaleLine });
                }
            }

            return dcSaleLines;
        }

        /// <summary>
        /// Loads lines for a given set of sales by joining against a temp table instead of building
        /// an IN list. The temp table exists only in this connection's session, so every step here
        /// must run on the same open connection. An empty list returns an empty dictionary, and an
        /// ID listed twice matches twice in the join, so its lines appear twice.
        /// </summary>
        public static Dictionary<long, List<SaleLine>> LoadSaleIDs(List<long> lstSaleIDs, SqlConnection scConnection, decimal decTaxRate) {
            List<SaleLine> lstSaleLines = new List<SaleLine>();
            Dictionary<long, List<SaleLine>> dcSaleLines = new Dictionary<long, List<SaleLine>>();
            // Created outside the try, so if creation fails no drop is attempted.
            string strSql = "CREATE TABLE #Source ([SaleID] BIGINT NOT NULL)";
            using (SqlCommand scCommand = new SqlCommand(strSql, scConnection)) {
                scCommand.ExecuteNonQuery();
            }

            try {
                using (System.Data.DataTable tblTemp = new System.Data.DataTable()) {
                    tblTemp.Columns.Add("SaleID", typeof(long));
                    foreach (long lSaleID in lstSaleIDs) {
                        tblTemp.Rows.Add(lSaleID);
                    }

                    using (System.Data.SqlClient.SqlBulkCopy sbcBulk = new System.Data.SqlClient.SqlBulkCopy(scConnection)) {
                        sbcBulk.DestinationTableName = "#Source";
                        // Maps the single DataTable column to the single temp-table column by
                        // position.
                        sbcBulk.ColumnMappings.Add(0, 0);
                        sbcBulk.WriteToServer(tblTemp);
                    }
                }

                // Uses the join alias sl, so the stored select must expose the lines table under
                // that alias.
                strSql = "INNER JOIN #Source s ON s.[SaleID] = sl.[fldSaleID]";
                using (SqlCommand scCommand = CreateSelectCommand(strSql, scConnection, decTaxRate)) {
                    using (SqlDataReader drReader = scCommand.ExecuteReader()) {
                        Ordinals oOrds = new Ordinals(drReader);
                        while (drReader.Read()) {
                            lstSaleLines.Add(new SaleLine(drReader, oOrds));
                        }
                    }
                }
            }
            finally {
                // Runs even when loading throws, so a later call on the same connection can create
                // #Source again.
                strSql = "DROP TABLE #Source";
                using (SqlCommand scDrop = new SqlCommand(strSql, scConnection)) {
                    scDrop.ExecuteNonQuery();
                }
            }

            foreach (SaleLine sSaleLine in lstSaleLines) {
                if (dcSaleLines.ContainsKey(sSaleLine.SaleID)) {
                    dcSaleLines[sSaleLine.SaleID].Add(sSaleLine);
                }
                else {
                    dcSaleLines.Add(sSaleLine.SaleID, new List<SaleLine> { sSaleLine });
                }
            }

            return dcSaleLines;
        }

        /// <summary>
        /// Concatenates the stored select text, a line break and strExtra, so strExtra must be SQL
        /// that can directly follow that text, such as a WHERE or JOIN clause. The caller owns and
        /// disposes the returned command.
        /// </summary>
        private static SqlCommand CreateSelectCommand(string strExtra, SqlConnection scConnection, decimal decTaxRate) {
            SqlCommand scCommand = new SqlCommand(My.Resources.Resources.PCSLineSelect + "\r\n" + strExtra, scConnection);
            scCommand.Parameters.Add("@TaxRate", System.Data.SqlDbType.Decimal).Value = decTaxRate;
            return scCommand;
        }

        /// <summary>
        /// Column positions looked up by name once per result set. GetOrdinal throws if the stored
        /// select stops returning any of these columns.
        /// </summary>
        private class Ordinals {
            public readonly int fldSaleID;
            public readonly int ProductPLU;
            public readonly int fldSaleProductDescription;
            public readonly int fldSaleProductQuantity;
            public readonly int fldSaleProductWeight;
            public readonly int Notes;
            public readonly int fldSaleProductWeightBased;
            public readonly int Taxable;
            public readonly int PricePerUnitExTax;
            /// <summary>
            /// Its value is read into _PricePerUnitTax123 by the SaleLine constructor.
            /// </summary>
            public readonly int PricePerUnitTax;
            public readonly int PricePerUnitIncTax;
            public readonly int LineTotalExTax;
            public readonly int LineTotalTax;
            public readonly int LineTotalIncTax;
            public readonly int DiscountedPricePerUnitExTax;
            public readonly int DiscountedPricePerUnitTax;
            public readonly int DiscountedPricePerUnitIncTax;
            public readonly int DiscountedLineTotalExTax;
            public readonly int DiscountedLineTotalTax;
            public readonly int DiscountedLineTotalIncTax;

            public Ordinals(SqlDataReader drReader) {
                fldSaleID = drReader.GetOrdinal("fldSaleID");
                ProductPLU = drReader.GetOrdinal("ProductPLU");
                fldSaleProductDescription = drReader.GetOrdinal("fldSaleProductDescription");
                fldSaleProductQuantity = drReader.GetOrdinal("fldSaleProductQuantity");
                fldSaleProductWeight = drReader.GetOrdinal("fldSaleProductWeight");
                Notes = drReader.GetOrdinal("Notes");
                fldSaleProductWeightBased = drReader.GetOrdinal("fldSaleProductWeightBased");
                Taxable = drReader.GetOrdinal("Taxable");
                PricePerUnitExTax = drReader.GetOrdinal("PricePerUnitExTax");
                PricePerUnitTax = drReader.GetOrdinal("PricePerUnitTax");
                PricePerUnitIncTax = drReader.GetOrdinal("PricePerUnitIncTax");
                LineTotalExTax = drReader.GetOrdinal("LineTotalExTax");
                LineTotalTax = drReader.GetOrdinal("LineTotalTax");
                LineTotalIncTax = drReader.GetOrdinal("LineTotalIncTax");
                DiscountedPricePerUnitExTax = drReader.GetOrdinal("DiscountedPricePerUnitExTax");
                DiscountedPricePerUnitTax = drReader.GetOrdinal("DiscountedPricePerUnitTax");
                DiscountedPricePerUnitIncTax = drReader.GetOrdinal("DiscountedPricePerUnitIncTax");
                DiscountedLineTotalExTax = drReader.GetOrdinal("DiscountedLineTotalExTax");
                DiscountedLineTotalTax = drReader.GetOrdinal("DiscountedLineTotalTax");
                DiscountedLineTotalIncTax = drReader.GetOrdinal("DiscountedLineTotalIncTax");
            }
        }
    }
}
