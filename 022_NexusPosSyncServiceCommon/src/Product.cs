/*
 * Moves the product catalogue and its expiry rules between SQL Server and bindable Product
 * objects. LoadAll reads every product and then attaches ProductExpiry rows to each one by product
 * code. Save pushes a set of products in two stages; each stage bulk-copies rows into a #Source
 * temp table and runs a merge script held in Resources. PopulateEmptyExpiries fills products that
 * have no expiries from a grouped template query. Property setters go through SetValue, which
 * raises PropertyChanged only on a real change, while the reader constructor and Save work on the
 * backing fields directly.
 */
using Microsoft.VisualBasic.CompilerServices;
using NexusPosSyncServiceCommon.My.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace NexusPosSyncServiceCommon
{
    /// <summary>
    /// PropertyChanged is raised for the scalar properties only; adding to or removing from the
    /// Expiries list raises no event.
    /// </summary>
    public class Product : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string m_strCode;
        private long m_lngBarcode;
        private string m_strCustCode;
        private string m_strDescription;
        private bool m_blnActive;
        private decimal m_decPriceExTax;
        private int m_intProductTypeID;
        private bool m_blnTaxable;
        private bool m_blnWeightBased;
        private string m_strProductGrade;
        private long m_lngProductCategoryID;
        private decimal m_decLevelWeight;
        private decimal m_decLevelQuantity;
        /// <summary>
        /// Every constructor creates this list, so Expiries is never null, and callers change its
        /// contents in place.
        /// </summary>
        private List<ProductExpiry> _Expiries;

        /// <summary>
        /// Used for products built in code; the scalar fields keep their type defaults until set.
        /// </summary>
        public Product()
        {
            _Expiries = new List<ProductExpiry>();
        }

        /// <summary>
        /// Private, so only LoadAll builds products from a reader, and its query must supply every
        /// column named below. Each NULL column falls back to the default given, so for example a
        /// NULL fldProductPrice gives 0.
        /// </summary>
        private Product(SqlDataReader drReader)
        {
            _Expiries = new List<ProductExpiry>();
            m_strCode = Product.ItemOrDefault<string>(drReader, "fldProductCode", string.Empty);
            // The barcode is read as text and converted, so a NULL barcode becomes "0"
            // before Conversions.ToLong.
            m_lngBarcode = Conversions.ToLong(Product.ItemOrDefault<string>(drReader, "fldProductEANBarcode", "0"));
            m_strCustCode = Product.ItemOrDefault<string>(drReader, "fldProductCustCode", string.Empty);
            m_strDescription = Product.ItemOrDefault<string>(drReader, "fldProductDescription", string.Empty);
            m_blnActive = Product.ItemOrDefault<bool>(drReader, "fldProductActive", false);
            m_decPriceExTax = Product.ItemOrDefault<decimal>(drReader, "fldProductPrice", decimal.Zero);
            m_intProductTypeID = Product.ItemOrDefault<int>(drReader, "fldProductTypeID", 0);
            m_blnTaxable = Product.ItemOrDefault<bool>(drReader, "fldProductTax", false);
            m_blnWeightBased = Product.ItemOrDefault<bool>(drReader, "fldProductWeightBase", false);
            m_strProductGrade = Product.ItemOrDefault<string>(drReader, "fldProductGrade", string.Empty);
            m_lngProductCategoryID = Product.ItemOrDefault<long>(drReader, "fldProductCategoryID", 0L);
            m_decLevelWeight = Product.ItemOrDefault<decimal>(drReader, "fldProductLevelWeight", decimal.Zero);
            m_decLevelQuantity = Product.ItemOrDefault<decimal>(drReader, "fldProductLevel", decimal.Zero);
        }

        /// <summary>
        /// Code is the key LoadAll uses to match expiry rows, and Save writes it to fldProductCode
        /// in both stages.
        /// </summary>
        public string Code
        {
            get
            {
                return m_strCode;
            }

            set
            {
                SetValue<string>(ref m_strCode, value);
            }
        }

        public long Barcode
        {
            get
            {
                return m_lngBarcode;
            }

            set
            {
                SetValue<long>(ref m_lngBarcode, value);
            }
        }

        public string CustCode
        {
            get
            {
                return m_strCustCode;
            }

            set
            {
                SetValue<string>(ref m_strCustCode, value);
            }
        }

        public string Description
        {
            get
            {
                return m_strDescription;
            }

            set
            {
                SetValue<string>(ref m_strDescription, value);
            }
        }

        public bool Active
        {
            get
            {
                return m_blnActive;
            }

            set
            {
                SetValue<bool>(ref m_blnActive, value);
            }
        }

        public decimal PriceExTax
        {
            get
            {
                return m_decPriceExTax;
            }

            set
            {
                SetValue<decimal>(ref m_decPriceExTax, value);
            }
        }

        public int ProductTypeID
        {
            get
            {
                return m_intProductTypeID;
            }

            set
            {
                SetValue<int>(ref m_intProductTypeID, value);
            }
        }

        public bool Taxable
        {
            get
            {
                return m_blnTaxable;
            }

            set
            {
                SetValue<bool>(ref m_blnTaxable, value);
            }
        }

        public bool WeightBased
        {
            get
            {
                return m_blnWeightBased;
            }

            set
            {
                SetValue<bool>(ref m_blnWeightBased, value);
            }
        }

        public string Grade
        {
            get
            {
                return m_strProductGrade;
            }

            set
            {
                SetValue<string>(ref m_strProductGrade, value);
            }
        }

        public long CategoryID
        {
            get
            {
                return m_lngProductCategoryID;
            }

            set
            {
                SetValue<long>(ref m_lngProductCategoryID, value);
            }
        }

        public decimal LevelWeight
        {
            get
            {
                return m_decLevelWeight;
            }

            set
            {
                SetValue<decimal>(ref m_decLevelWeight, value);
            }
        }

        public decimal LevelQuantity
        {
            get
            {
                return m_decLevelQuantity;
            }

            set
            {
                SetValue<decimal>(ref m_decLevelQuantity, value);
            }
        }

        public List<ProductExpiry> Expiries { get { return _Expiries; } }

        /// <summary>
        /// Compares with object.Equals, so strings are compared by value and value types are boxed.
        /// Setting PriceExTax to the value it already holds returns false and raises nothing.
        /// CallerMemberName fills in the calling property's name, such as "PriceExTax". Returns
        /// true only when the field changed.
        /// </summary>
        private bool SetValue<T>(ref T tStore, T tValue, [CallerMemberName] string strPropertyName = null)
        {
            if (!object.Equals(tStore, tValue))
            {
                tStore = tValue;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Products come back in reader order. The dictionary keyed by code serves only to attach
        /// the expiry rows.
        /// </summary>
        public static List<Product> LoadAll(SqlConnection scConnection)
        {
            string strQuery;
            List<Product> lstProducts = new List<Product>();
            Dictionary<string, Product> dctProducts = new Dictionary<string, Product>();
            Product tmpProduct;
            strQuery = @"SELECT [fldProductCode], [fldProductEANBarcode], [fldProductCustCode], [fldProductDescription], [fldProductActive], [fldProductPrice], [fldProductTypeID], [fldProductTax], [fldProductWeightBase], [fldProductGrade], [fldProductCategoryID], [fldProductLevelWeight], [fldProductLevel]
FROM [Product]";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
            {
                using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                        {
                            tmpProduct = new Product(drReader);
                            lstProducts.Add(tmpProduct);
                            // Dictionary.Add throws ArgumentException on a repeated product code,
                            // which ends the load with that exception.
                            dctProducts.Add(tmpProduct.Code, tmpProduct);
                        }
                    }
                    finally
                    {
                        drReader.Close();
                    }
                }
            }
            strQuery = @"SELECT [fldProductCode], [fldProductFresh], [fldPackageCode], [fldProductBestBeforeOffset]
FROM [ProductExpiry]";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
            {
                using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                {
                    try
                    {
                        while (drReader.Read())
                        {
                            // Expiry rows whose product code was not loaded are skipped. The
                            // ordinals 0 to 3 follow the SELECT order: code, fresh flag, package
                            // code, offset.
                            if (dctProducts.ContainsKey(Conversions.ToString(drReader[0])))
                                dctProducts[Conversions.ToString(drReader[0])].Expiries.Add(new ProductExpiry(Conversions.ToBoolean(drReader[1]), Conversions.ToString(drReader[2]), Conversions.ToInteger(drReader[3])));
                        }
                    }
                    finally
                    {
                        drReader.Close();
                    }
                }
            }
            return lstProducts;
        }

        /// <summary>
        /// Writes the products first, then their expiries. ieProducts is enumerated once in each
        /// stage, so it has to yield the same items both times for the expiry rows to belong to the
        /// products just written.
        /// </summary>
        public static void Save(IEnumerable<Product> ieProducts, SqlConnection scConnection)
        {
            string strQuery;
            // The column names match those that LoadAll reads from [Product], and the bulk copy
            // below maps to them by name.
            strQuery = "CREATE TABLE #Source ([fldProductCode] [varchar](25) NOT NULL, [fldProductEANBarcode] [bigint] NOT NULL, [fldProductCustCode] [varchar](50) NULL, [fldProductDescription] [varchar](100) NOT NULL, [fldProductActive] [bit] NOT NULL, [fldProductPrice] [smallmoney] NULL, [fldProductTypeID] [int] NULL, [fldProductTax] [bit] NULL, [fldProductWeightBase] [bit] NULL, [fldProductGrade] [varchar](20) NULL, [fldProductCategoryID] [bigint] NULL, [fldProductLevel] [smallmoney] NULL, [fldProductLevelWeight] [money] NULL)";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                cmdQuery.ExecuteNonQuery();
            try
            {
                using (System.Data.DataTable dtSource = new System.Data.DataTable())
                {
                    dtSource.Columns.Add("fldProductCode", typeof(string));
                    dtSource.Columns.Add("fldProductEANBarcode", typeof(long));
                    dtSource.Columns.Add("fldProductCustCode", typeof(string));
                    dtSource.Columns.Add("fldProductDescription", typeof(string));
                    dtSource.Columns.Add("fldProductActive", typeof(bool));
                    dtSource.Columns.Add("fldProductPrice", typeof(decimal));
                    dtSource.Columns.Add("fldProductTypeID", typeof(int));
                    dtSource.Columns.Add("fldProductTax", typeof(bool));
                    dtSource.Columns.Add("fldProductWeightBase", typeof(bool));
                    dtSource.Columns.Add("fldProductGrade", typeof(string));
                    dtSource.Columns.Add("fldProductCategoryID", typeof(long));
                    dtSource.Columns.Add("fldProductLevel", typeof(decimal));
                    dtSource.Columns.Add("fldProductLevelWeight", typeof(decimal));
                    // The values must follow the column order above. fldProductLevel takes
                    // LevelQuantity and fldProductLevelWeight takes LevelWeight, the same pairing
                    // the reader constructor uses.
                    foreach (Product pProduct in ieProducts)
                        dtSource.Rows.Add(pProduct.m_strCode, pProduct.m_lngBarcode, pProduct.m_strCustCode, pProduct.m_strDescription, pProduct.m_blnActive, pProduct.m_decPriceExTax, pProduct.m_intProductTypeID, pProduct.m_blnTaxable, pProduct.m_blnWeightBased, pProduct.m_strProductGrade, pProduct.m_lngProductCategoryID, pProduct.m_decLevelQuantity, pProduct.m_decLevelWeight);
                    using (SqlBulkCopy sbcBulkCopier = new SqlBulkCopy(scConnection))
                    {
                        sbcBulkCopier.DestinationTableName = "#Source";
                        // Mappings are by name, so each DataTable column lands in the #Source
                        // column of the same name.
                        foreach (DataColumn dcColumn in dtSource.Columns)
                            sbcBulkCopier.ColumnMappings.Add(dcColumn.ColumnName, dcColumn.ColumnName);
                        sbcBulkCopier.WriteToServer(dtSource);
                    }
                }
                // Runs the product merge SQL stored in Resources. It has to run here, while
                // #Source still holds the product rows and before the finally drops the table.
                using (SqlCommand cmdQuery = new SqlCommand(Resources.PCSProductMerge, scConnection))
                    cmdQuery.ExecuteNonQuery();
            }
            finally
            {
                // The table must be dropped before the expiry stage, which creates a new #Source
                // with the same name on this connection.
                strQuery = "DROP TABLE #Source";
                using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                    cmdQuery.ExecuteNonQuery();
            }

            // The expiry stage writes one row per expiry per product, keyed by product code; a
            // product with no expiries contributes no rows.
            strQuery = "CREATE TABLE #Source ([fldProductCode] VARCHAR(25) NOT NULL, [fldProductFresh] BIT NOT NULL, [fldPackageCode] VARCHAR(20) NOT NULL, [fldProductBestBeforeOffset] INT NOT NULL)";
            using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                cmdQuery.ExecuteNonQuery();
            try
            {
                using (System.Data.DataTable dtSource = new System.Data.DataTable())
                {
                    dtSource.Columns.Add("fldProductCode", typeof(string));
                    dtSource.Columns.Add("fldProductFresh", typeof(bool));
                    dtSource.Columns.Add("fldPackageCode", typeof(string));
                    dtSource.Columns.Add("fldProductBestBeforeOffset", typeof(int));
                    foreach (Product pProduct in ieProducts)
                    {
                        foreach (ProductExpiry peExpiry in pProduct.Expiries)
                            dtSource.Rows.Add(pProduct.m_strCode, peExpiry.Fresh, peExpiry.PackageCode, peExpiry.Offset);
                    }
                    using (SqlBulkCopy sbcBulkCopier = new SqlBulkCopy(scConnection))
                    {
                        sbcBulkCopier.DestinationTableName = "#Source";
                        foreach (DataColumn dcColumn in dtSource.Columns)
                            sbcBulkCopier.ColumnMappings.Add(dcColumn.ColumnName, dcColumn.ColumnName);
                        sbcBulkCopier.WriteToServer(dtSource);
                    }
                }
                // Runs the expiry merge SQL stored in Resources against the expiry rows now in
                // #Source.
                using (SqlCommand cmdQuery = new SqlCommand(Resources.PCSProductExpiryMerge, scConnection))
                    cmdQuery.ExecuteNonQuery();
            }
            finally
            {
                strQuery = "DROP TABLE #Source";
                using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                    cmdQuery.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only products whose Expiries list is empty are touched, and if there are none no query
        /// runs. The products change in memory only; nothing is written to the database.
        /// </summary>
        public static void PopulateEmptyExpiries(IEnumerable<Product> ieProducts, SqlConnection scConnection)
        {
            List<Product> lstEmpty = new List<Product>();
            foreach (Product pProduct in ieProducts)
            {
                if (pProduct.Expiries.Count == 0)
                    lstEmpty.Add(pProduct);
            }
            if (lstEmpty.Count > 0)
            {
                List<ProductExpiry> lstExpiries = new List<ProductExpiry>();
                // Returns one row per pair of fresh flag and active package, carrying the largest
                // offset. For example, template rows (fresh, package A, 3) and (fresh, package A,
                // 5) become a single expiry with offset 5.
                string strQuery = @"SELECT et.[ExpiryTemplateIsFresh], et.[ExpiryTemplatePackage], MAX(et.[ExpiryTemplateOffset])
FROM [xExpiryTemplate] et
INNER JOIN [Package] p ON p.[fldPackageCode] = et.[ExpiryTemplatePackage]
WHERE p.[fldPackageActive] = 1
GROUP BY et.[ExpiryTemplateIsFresh], et.[ExpiryTemplatePackage]";
                using (SqlCommand cmdQuery = new SqlCommand(strQuery, scConnection))
                {
                    using (SqlDataReader drReader = cmdQuery.ExecuteReader())
                    {
                        try
                        {
                            while (drReader.Read())
                            {
                                bool blnFresh = Conversions.ToBoolean(drReader[0]);
                                string strPackage = Conversions.ToString(drReader[1]);
                                int intOffset = Conversions.ToInteger(drReader[2]);
                                lstExpiries.Add(new ProductExpiry(blnFresh, strPackage, intOffset));
                            }
                        }
                        finally
                        {
                            drReader.Close();
                        }
                    }
                }
                foreach (Product pProduct in lstEmpty)
                {
                    // Each product gets its own copies through Clone, so a later edit to one
                    // product's expiry does not change another product's.
                    foreach (ProductExpiry peExpiry in lstExpiries)
                        pProduct.Expiries.Add(peExpiry.Clone());
                }
            }
        }

        /// <summary>
        /// Looks the column up by name, so a column missing from the query makes GetOrdinal throw.
        /// DBNull returns tDefault; any other value is converted to T by
        /// Conversions.ToGenericParameter.
        /// </summary>
        private static T ItemOrDefault<T>(SqlDataReader drReader, string strField, T tDefault = default(T))
        {
            if (drReader.IsDBNull(drReader.GetOrdinal(strField)))
                return tDefault;
            else
                return Conversions.ToGenericParameter<T>(drReader[strField]);
        }
    }
}
