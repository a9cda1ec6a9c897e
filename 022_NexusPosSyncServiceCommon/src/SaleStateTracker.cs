/*
 * Keeps per-sale sync progress, including upload states, uploaded payment ids and the numbers
 * assigned to the invoice and refund, as a JSON document in PosNexusSyncStates keyed by SaleID.
 * Load bulk-copies the wanted sale IDs into a session temp table, joins it to the state table and
 * rebuilds a tracker from each row's JSON. Sales with no stored row are absent from the result, so
 * callers create them with the public constructor, and the first Save then inserts instead of
 * updating. Each call opens its own connection from SettingsStore.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NexusPosSyncServiceCommon {
    /// <summary>
    /// The properties that are not marked JsonIgnore form the stored State JSON; SaleID is kept in
    /// its own column.
    /// </summary>
    public class SaleStateTracker {
        private long _SaleID;
        private PosUploadState _SaleUploadState;
        private List<Guid> _SalePaymentsUploaded;
        private string _NexusInvoiceNo;
        private PosUploadState _RefundUploadState;
        private string _NexusRefundNo;
        /// <summary>
        /// Chooses INSERT or UPDATE in Save. It is true only for trackers built with the public
        /// constructor, and loaded trackers keep the default false.
        /// </summary>
        private bool m_blnIsNew;

        [JsonIgnore()]
        public long SaleID {
            get { return _SaleID; }
            set { _SaleID = value; }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public PosUploadState SaleUploadState {
            get { return _SaleUploadState; }
            set { _SaleUploadState = value; }
        }

        /// <summary>
        /// Has no setter, so the list is created before deserialization and JSON populates that
        /// same instance.
        /// </summary>
        public List<Guid> SalePaymentsUploaded {
            get { return _SalePaymentsUploaded; }
        }

        public string NexusInvoiceNo {
            get { return _NexusInvoiceNo; }
            set { _NexusInvoiceNo = value; }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public PosUploadState RefundUploadState {
            get { return _RefundUploadState; }
            set { _RefundUploadState = value; }
        }

        public string NexusRefundNo {
            get { return _NexusRefundNo; }
            set { _NexusRefundNo = value; }
        }

        public SaleStateTracker(long lngSaleID) {
            _SalePaymentsUploaded = new List<Guid>();
            SaleID = lngSaleID;
            m_blnIsNew = true;
        }

        /// <summary>
        /// Expects column 0 as SaleID and column 1 as the JSON State, the order LoadSaleTrackers
        /// selects them in.
        /// </summary>
        private SaleStateTracker(SqlDataReader drReader) {
            _SalePaymentsUploaded = new List<Guid>();
            JsonConvert.PopulateObject(drReader.GetString(1), this);
            SaleID = drReader.GetInt64(0);
        }

        /// <summary>
        /// An empty sale list yields an empty dictionary. A SaleID listed twice joins twice and
        /// makes the dictionary Add throw.
        /// </summary>
        public static Dictionary<long, SaleStateTracker> Load(List<Sale> lstSales) {
            Dictionary<long, SaleStateTracker> dcStates;
            using (SqlConnection scConnection = new SqlConnection(SettingsStore.Instance.ConnectionString)) {
                scConnection.Open();
                // Upload list of sales we're interested in
                Execute(scConnection, "CREATE TABLE #Sales ([SaleID] BIGINT NOT NULL)");
                try {
                    UploadSaleIDs(scConnection, lstSales.Select(s => s.SaleID));
                    // Load states for said sales
                    dcStates = LoadSaleTrackers(scConnection);
                }
                finally {
                    // Drop the sales table
                    Execute(scConnection, "DROP TABLE #Sales");
                }
            }

            return dcStates;
        }

        /// <summary>
        /// The INSERT branch runs once per new tracker. If it throws, the flag stays true and the
        /// next Save tries to insert again.
        /// </summary>
        public void Save() {
            string strState = JsonConvert.SerializeObject(this);
            using (SqlConnection scConnection = new SqlConnection(SettingsStore.Instance.ConnectionString)) {
                scConnection.Open();
                string strSql;
                if (m_blnIsNew) {
                    strSql = "INSERT INTO [PosNexusSyncStates] ([SaleID], [State]) VALUES (@SaleID, @State)";
                    using (SqlCommand scCommand = new SqlCommand(strSql, scConnection)) {
                        scCommand.Parameters.Add("@SaleID", SqlDbType.BigInt).Value = SaleID;
                        scCommand.Parameters.Add("@State", SqlDbType.VarChar).Value = strState;
                        scCommand.ExecuteNonQuery();
                    }

                    m_blnIsNew = false;
                }
                else {
                    strSql = "UPDATE [PosNexusSyncStates] SET [State] = @State WHERE [SaleID] = @SaleID";
                    using (SqlCommand scCommand = new SqlCommand(strSql, scConnection)) {
                        scCommand.Parameters.Add("@SaleID", SqlDbType.BigInt).Value = SaleID;
                        scCommand.Parameters.Add("@State", SqlDbType.VarChar).Value = strState;
                        scCommand.ExecuteNonQuery();
                    }
                }

                scConnection.Close();
            }
        }

        /// <summary>
        /// Returns ExecuteNonQuery's count; callers here ignore it.
        /// </summary>
        private static int Execute(SqlConnection scConnection, string strSql) {
            int intReturn;
            using (SqlCommand scCommand = new SqlCommand(strSql, scConnection)) {
                intReturn = scCommand.ExecuteNonQuery();
            }

            return intReturn;
        }

        private static void UploadSaleIDs(SqlConnection scConnection, IEnumerable<long> ieSaleIDs) {
            using (DataTable tblSales = new DataTable()) {
                tblSales.Columns.Add("SaleID", typeof(long));
                foreach (long lngSaleID in ieSaleIDs) {
                    tblSales.Rows.Add(lngSaleID);
                }

                using (SqlBulkCopy sbcBulk = new SqlBulkCopy(scConnection)) {
                    sbcBulk.DestinationTableName = "#Sales";
                    sbcBulk.ColumnMappings.Add(0, 0);
                    sbcBulk.WriteToServer(tblSales);
                }
            }
        }

        /// <summary>
        /// Reads only states whose SaleID was uploaded into #Sales on this same connection.
        /// </summary>
        private static Dictionary<long, SaleStateTracker> LoadSaleTrackers(SqlConnection scConnection) {
            Dictionary<long, SaleStateTracker> dcStates = new Dictionary<long, SaleStateTracker>();
            const string strSql = "SELECT ss.[SaleID], ss.[State]\r\nFROM [PosNexusSyncStates] ss\r\nINNER JOIN #Sales s ON s.[SaleID] = ss.[SaleID]";
            using (SqlCommand scCommand = new SqlCommand(strSql, scConnection)) {
                using (SqlDataReader drReader = scCommand.ExecuteReader()) {
                    while (drReader.Read()) {
                        dcStates.Add(drReader.GetInt64(0), new SaleStateTracker(drReader));
                    }
                }
            }

            return dcStates;
        }
    }
}
