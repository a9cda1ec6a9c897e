/*
 * Represents a stock item read from the samaster table, joined with its tax row and one barcode.
 * Only the special price can be changed after loading; every other value stays fixed. LoadAll
 * builds one SQL query from its arguments: the price level picks the price column, the enum picks
 * the barcode prefix column, and the status, type and warehouse filters become parameterised WHERE
 * fragments. Each result row becomes an object through the private reader constructor, using
 * column positions cached in Ordinals. Setting SpecialPriceExTax raises PropertyChanged for both
 * itself and OnSpecial, since OnSpecial is derived from it.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace NexusPosSyncServiceCommon
{
    public class NexusProduct : INotifyPropertyChanged
    {

        #region " Properties "

        /// <summary>
        /// Within this class only the constructors assign these fields, and SpecialPriceExTax is
        /// the only public setter.
        /// </summary>
        protected string m_strCode;
        public string Code { get { return m_strCode; } }

        protected string m_strBarcode;
        public string Barcode { get { return m_strBarcode; } }

        protected string m_strVariableBarcodePrefix;
        public string VariableBarcodePrefix { get { return m_strVariableBarcodePrefix; } }

        protected string m_strBrand;
        public string Brand { get { return m_strBrand; } }

        protected string m_strDescription;
        public string Description { get { return m_strDescription; } }

        protected bool m_blnTaxable;
        public bool Taxable { get { return m_blnTaxable; } }

        protected bool m_blnWeightBased;
        public bool WeightBased { get { return m_blnWeightBased; } }

        protected decimal m_decPriceExTax;
        public decimal PriceExTax { get { return m_decPriceExTax; } }

        protected decimal m_decSpecialPriceExTax;
        public decimal SpecialPriceExTax
        {
            get
            {
                return m_decSpecialPriceExTax;
            }
            // Assigns without an equality check, so every set raises both events, even when the
            // value has not changed.
            set
            {
                m_decSpecialPriceExTax = value;
                PropertyChangedEvent?.Invoke(this, new PropertyChangedEventArgs("SpecialPriceExTax"));
                PropertyChangedEvent?.Invoke(this, new PropertyChangedEventArgs("OnSpecial"));
            }
        }

        public bool OnSpecial
        {
            get
            {
                // True whenever the special price differs from the normal price in either
                // direction; e.g. price 10.00 with special 8.00 gives true, and 10.00 with 10.00
                // gives false. Decimals compare by value, so 10.0 and 10.00 count as equal.
                return decimal.Compare(PriceExTax, m_decSpecialPriceExTax) != 0;
            }
        }

        protected decimal m_decStockLevel;
        public decimal StockLevel { get { return m_decStockLevel; } }

        #endregion

        #region " INotifyPropertyChanged "

        /// <summary>
        /// Backing delegate for PropertyChanged, replaced by the lock-free accessors below.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEvent;

        // Create event that clients can use to be notified whenever the elements of the list change.
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Take a snapshot, combine, and publish with CompareExchange; if another thread
                // replaced the delegate in the meantime, retry with the value it returned.
                PropertyChangedEventHandler oCurrentHandler = PropertyChangedEvent;
                PropertyChangedEventHandler oPreviousHandler;
                do
                {
                    oPreviousHandler = oCurrentHandler;
                    PropertyChangedEventHandler oNewHandler = (PropertyChangedEventHandler)Delegate.Combine(oPreviousHandler, value);
                    oCurrentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, oNewHandler, oPreviousHandler);
                }
                while ((object)oCurrentHandler != (object)oPreviousHandler);
            }
            remove
            {
                // Same retry loop as add, built with Delegate.Remove.
                PropertyChangedEventHandler oCurrentHandler = PropertyChangedEvent;
                PropertyChangedEventHandler oPreviousHandler;
                do
                {
                    oPreviousHandler = oCurrentHandler;
                    PropertyChangedEventHandler oNewHandler = (PropertyChangedEventHandler)Delegate.Remove(oPreviousHandler, value);
                    oCurrentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, oNewHandler, oPreviousHandler);
                }
                while ((object)oCurrentHandler != (object)oPreviousHandler);
            }
        }

        #endregion

        private NexusProduct(SqlDataReader drReader, Ordinals oOrds)
        {
            m_strCode = Conversions.ToString(drReader[oOrds.CODE]);
            // A NULL barcode, which the LEFT JOIN yields when the barcode CTE has no row for this
            // product, reaches Conversions.ToString as null rather than as DBNull.
            m_strBarcode = Conversions.ToString((drReader.IsDBNull(oOrds.BAR_CODE) ? null : drReader[oOrds.BAR_CODE]));
            // A NULL prefix becomes an empty string; the enum's default case selects the literal
            // '', so in that case the column is empty but never NULL.
            m_strVariableBarcodePrefix = (drReader.IsDBNull(oOrds.BARCODE_PREFIX) ? string.Empty : drReader.GetString(oOrds.BARCODE_PREFIX));
            m_strBrand = Conversions.ToString(drReader[oOrds.BRAND]);
            m_strDescription = Conversions.ToString(drReader[oOrds.DESCRIPTION]);
            // TAX and WEIGHT arrive as 0 or 1 from the CASE expressions in the query.
            m_blnTaxable = Conversions.ToBoolean(drReader[oOrds.TAX]);
            m_blnWeightBased = Conversions.ToBoolean(drReader[oOrds.WEIGHT]);
            m_decPriceExTax = Conversions.ToDecimal(drReader[oOrds.PRICE]);
            // Goes through the setter so the special price starts equal to the normal price and
            // OnSpecial starts false; no handler can be attached yet, so the events reach no one.
            SpecialPriceExTax = m_decPriceExTax;
            m_decStockLevel = Conversions.ToDecimal(drReader[oOrds.AVAILABLE]);
        }

        /// <summary>
        /// Assigns every field directly, including the special price, so OnSpecial can be true from
        /// the start and no PropertyChanged is raised.
        /// </summary>
        public NexusProduct(string strCode, string strBarcode, string strVariableBarcodePrefix, string strBrand, string strDescription, bool blnTaxable, bool blnWeightBased, decimal decPriceExTax, decimal decSpecialPriceExTax, decimal decStockLevel)
        {
            m_strCode = strCode;
            m_strBarcode = strBarcode;
            m_strVariableBarcodePrefix = strVariableBarcodePrefix;
            m_strBrand = strBrand;
            m_strDescription = strDescription;
            m_blnTaxable = blnTaxable;
            m_blnWeightBased = blnWeightBased;
            m_decPriceExTax = decPriceExTax;
            m_decSpecialPriceExTax = decSpecialPriceExTax;
            m_decStockLevel = decStockLevel;
        }

        public static List<NexusProduct> LoadAll(SqlConnection scConnection, int intNexusPriceLevel, List<string> lstNexusProductStatusFilter, bool blnNexusProductStatusFilterInvert, List<string> lstNexusProductTypeFilter, bool blnNexusProductTypeFilterInvert, string strNexusProductWarehouseCode, NexusProductBarcodePrefixSourceEnum npbpseBarocdePrefixSource)
        {

            List<string> lstFilters = new List<string>();

            List<SqlParameter> lstParams = new List<SqlParameter>();

            List<NexusProduct> lstNexusProducts = new List<NexusProduct>();

            string strFieldPrefix;

            // Chooses the SQL expression that fills BARCODE_PREFIX; any enum value other than
            // SpareStr1 or SpareStr2 gives an empty-string literal.
            switch (npbpseBarocdePrefixSource)
            {
                case NexusProductBarcodePrefixSourceEnum.SpareStr1:
                    strFieldPrefix = "m.[SPARE_STR_1]";
                    break;

                case NexusProductBarcodePrefixSourceEnum.SpareStr2:
                    strFieldPrefix = "m.[SPARE_STR_2]";
                    break;

                default:
                    strFieldPrefix = "''";
                    break;
            }

            // The CTE numbers each STOCK_CODE's barcode rows and keeps row 1, so the LEFT JOIN
            // adds at most one barcode per product and never repeats a product. The price column
            // name is built from intNexusPriceLevel, e.g. level 3 reads m.[PRICE3] AS [PRICE]. TAX
            // is 0 only when TAX_CODE1 is -1; a product with no tax row gets ISNULL 0 and so
            // counts as taxable.
            string strSQL = "WITH [barcodes] AS (" + Environment.NewLine +
                "	SELECT [STOCK_CODE], [BAR_CODE], [RECORD_TYPE] FROM (" + Environment.NewLine +
                "		SELECT [STOCK_CODE], [BAR_CODE], [RECORD_TYPE], ROW_NUMBER() OVER (PARTITION BY [STOCK_CODE] ORDER BY [STOCK_CODE] ASC) AS [Order]" + Environment.NewLine +
                "		FROM [sabarcod]" + Environment.NewLine +
                "	) a WHERE [Order] = 1" + Environment.NewLine +
                ")" + Environment.NewLine +
                "SELECT m.[CODE], b.[BAR_CODE], m.[BRAND], m.[DESCRIPTION]," + Environment.NewLine +
                "CASE WHEN ISNULL(t.[TAX_CODE1], 0) = -1 THEN 0 ELSE 1 END AS [TAX]," + Environment.NewLine +
                "CASE WHEN m.[WGHT_SENSITIVE] = 'Y' THEN 1 ELSE 0 END AS [WEIGHT]," + Environment.NewLine +
                "m.[PRICE" + Conversions.ToString(intNexusPriceLevel) + "] AS [PRICE]," + Environment.NewLine +
                "m.[AVAILABLE], b.[RECORD_TYPE], m.[STATUS], m.[TYPE], " + strFieldPrefix + " AS [BARCODE_PREFIX]" + Environment.NewLine +
                "FROM [samaster] m" + Environment.NewLine +
                "LEFT JOIN [sysistax] t ON m.[CODE] = t.[CODE]" + Environment.NewLine +
                "LEFT JOIN [barcodes] b ON b.[STOCK_CODE] = m.[CODE]";

            // Only add Product Status if the List of allowed Statuses is not Empty
            Helpers.AddSqlListFilter("Status", "m.[STATUS]",
                lstNexusProductStatusFilter, blnNexusProductStatusFilterInvert,
                lstFilters, lstParams
            );

            // The type filter goes into the same lists as the status filter, so both end up AND-ed
            // in one WHERE clause.
            Helpers.AddSqlListFilter("Type", "m.[TYPE]",
                lstNexusProductTypeFilter, blnNexusProductTypeFilterInvert,
                lstFilters, lstParams
            );

            // A null or empty warehouse code adds no filter, so products from every warehouse are
            // returned.
            if (!string.IsNullOrEmpty(strNexusProductWarehouseCode))
            {
                lstFilters.Add("m.[WAREHOUSE] = @Warehouse");

                // The warehouse code is sent as a VarChar parameter rather than pasted into the
                // SQL text.
                lstParams.Add(new SqlParameter("@Warehouse", SqlDbType.VarChar)
                {
                    Value = strNexusProductWarehouseCode
                });
            }

            // Each fragment is wrapped and AND-ed, e.g. status and warehouse fragments S and W
            // give WHERE (S) AND (W); with no fragments, every joined samaster row is returned.
            if (lstFilters.Count > 0)
            {
                strSQL += Environment.NewLine +
                    String.Format("WHERE ({0})", String.Join(") AND (", lstFilters));
            }

            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                scCommand.Parameters.AddRange(lstParams.ToArray());
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    // Column positions are resolved once from the reader's schema and reused for
                    // every row.
                    Ordinals oOrds = new Ordinals(drReader);
                    while (drReader.Read())
                    {
                        lstNexusProducts.Add(new NexusProduct(drReader, oOrds));
                    }
                }
            }

            return lstNexusProducts;
        }

        /// <summary>
        /// Holds the positions of the columns the reader constructor reads; RECORD_TYPE, STATUS and
        /// TYPE are selected but not mapped here. GetOrdinal throws if the query stops returning
        /// any of these names.
        /// </summary>
        private class Ordinals
        {

            public readonly int CODE;
            public readonly int BAR_CODE;
            public readonly int BARCODE_PREFIX;
            public readonly int BRAND;
            public readonly int DESCRIPTION;
            public readonly int TAX;
            public readonly int WEIGHT;
            public readonly int PRICE;
            public readonly int AVAILABLE;

            public Ordinals(SqlDataReader drReader)
            {
                CODE = drReader.GetOrdinal("CODE");
                BAR_CODE = drReader.GetOrdinal("BAR_CODE");
                BARCODE_PREFIX = drReader.GetOrdinal("BARCODE_PREFIX");
                BRAND = drReader.GetOrdinal("BRAND");
                DESCRIPTION = drReader.GetOrdinal("DESCRIPTION");
                TAX = drReader.GetOrdinal("TAX");
                WEIGHT = drReader.GetOrdinal("WEIGHT");
                PRICE = drReader.GetOrdinal("PRICE");
                AVAILABLE = drReader.GetOrdinal("AVAILABLE");
            }

        }

    }

}
