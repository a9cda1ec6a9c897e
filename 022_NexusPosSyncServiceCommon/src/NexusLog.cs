/*
 * Collects a record of one sync attempt: the POS sales, the datasets and payments exchanged with
 * Nexus, exception details, and the text of temporary log files. It writes that record as indented
 * JSON when the matching export setting is on. A caller creates a NexusLog, fills the PosData and
 * NexusData objects that the constructor creates, and may call AddLogFiles to pull in and delete
 * every file in the shared temp log folder. It then calls SaveSuccess or SaveFailure.
 * PrepareLogFolder empties that same folder, so a later AddLogFiles sees only files written after
 * it ran.
 */
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace NexusPosSyncServiceCommon
{
    public class NexusLog
    {
        #region Nested Classes

        /// <summary>
        /// Holds the POS-side sales. SaveSuccess and SaveFailure read FullSale.SaleID for the file
        /// name, so FullSale must be set before either is called.
        /// </summary>
        public class PosDataObject
        {
            private Sale _FullSale;
            private Sale _Sale;
            private Sale _Refund;

            public Sale FullSale
            {
                get
                {
                    return _FullSale;
                }

                set
                {
                    _FullSale = value;
                }
            }

            public Sale Sale
            {
                get
                {
                    return _Sale;
                }

                set
                {
                    _Sale = value;
                }
            }

            public Sale Refund
            {
                get
                {
                    return _Refund;
                }

                set
                {
                    _Refund = value;
                }
            }
        }

        /// <summary>
        /// Holds the datasets sent to Nexus and returned by it for one invoice and its refund, plus
        /// the payments and a list of result strings.
        /// </summary>
        public class NexusDataObject
        {
            private string _InvoiceNo;

            private System.Data.DataSet _Invoice;
            private System.Data.DataSet _InvoiceResult;

            private System.Data.DataSet _Refund;
            private System.Data.DataSet _RefundResult;

            private List<NexusPayment> _Payments;
            private List<string> _PaymentResults;

            public string InvoiceNo
            {
                get
                {
                    return _InvoiceNo;
                }

                set
                {
                    _InvoiceNo = value;
                }
            }

            public System.Data.DataSet Invoice
            {
                get
                {
                    return _Invoice;
                }

                set
                {
                    _Invoice = value;
                }
            }

            public System.Data.DataSet InvoiceResult
            {
                get
                {
                    return _InvoiceResult;
                }

                set
                {
                    _InvoiceResult = value;
                }
            }

            public System.Data.DataSet Refund
            {
                get
                {
                    return _Refund;
                }

                set
                {
                    _Refund = value;
                }
            }

            public System.Data.DataSet RefundResult
            {
                get
                {
                    return _RefundResult;
                }

                set
                {
                    _RefundResult = value;
                }
            }

            public List<NexusPayment> Payments
            {
                get
                {
                    return _Payments;
                }

                set
                {
                    _Payments = value;
                }
            }

            public List<string> PaymentResults
            {
                get
                {
                    return _PaymentResults;
                }

                set
                {
                    _PaymentResults = value;
                }
            }
        }

        /// <summary>
        /// One captured log file: its bare file name without a directory, and its full text as read
        /// by AddLogFiles.
        /// </summary>
        public class NexusLogFile
        {
            private string _FileName;
            private string _Content;

            public string FileName
            {
                get
                {
                    return _FileName;
                }

                set
                {
                    _FileName = value;
                }
            }

            public string Content
            {
                get
                {
                    return _Content;
                }

                set
                {
                    _Content = value;
                }
            }
        }

        #endregion

        #region Member Variables

        private PosDataObject _PosData;
        private NexusDataObject _NexusData;

        private string _ExceptionType;
        private string _ExceptionMessage;
        private string _StackTrace;

        private List<NexusLogFile> _NexusLogFiles;

        /// <summary>
        /// Path under the user's temp directory, computed once and shared by every instance; the
        /// folder itself is only created when NexusLogPath is read.
        /// </summary>
        private static string ms_strNexusLogPath = Path.Combine(Path.GetTempPath(), "Nexus POS Sync Service");

        #endregion

        #region Properties

        /// <summary>
        /// There is no setter: callers fill the object built in the constructor, and it is
        /// serialized as part of this log.
        /// </summary>
        public PosDataObject PosData
        {
            get { return _PosData; }
        }

        public NexusDataObject NexusData
        {
            get { return _NexusData; }
        }

        public string ExceptionType
        {
            get
            {
                return _ExceptionType;
            }

            set
            {
                _ExceptionType = value;
            }
        }

        public string ExceptionMessage
        {
            get
            {
                return _ExceptionMessage;
            }

            set
            {
                _ExceptionMessage = value;
            }
        }

        public string StackTrace
        {
            get
            {
                return _StackTrace;
            }

            set
            {
                _StackTrace = value;
            }
        }

        /// <summary>
        /// Read-only list that AddLogFiles appends to, so repeated calls add to the entries already
        /// captured rather than replacing them.
        /// </summary>
        public List<NexusLogFile> NexusLogFiles
        {
            get
            {
                return _NexusLogFiles;
            }
        }

        /// <summary>
        /// Creates the folder on every read if it is missing, so AddLogFiles and PrepareLogFolder
        /// can enumerate it without checking first.
        /// </summary>
        public static string NexusLogPath
        {
            get
            {
                if (!Directory.Exists(ms_strNexusLogPath))
                {
                    Directory.CreateDirectory(ms_strNexusLogPath);
                }

                return ms_strNexusLogPath;
            }
        }

        #endregion

        #region Constructors

        public NexusLog()
        {
            _PosData = new PosDataObject();
            _NexusData = new NexusDataObject();

            _NexusLogFiles = new List<NexusLogFile>();
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// Serializes the whole object, including exception fields and captured log files, into the
        /// error export folder; it does nothing when the setting is off.
        /// </summary>
        public void SaveFailure()
        {
            if (SettingsStore.Instance.NexusErrorExportEnable)
            {
                // Hyphens stand in for the time colons, which are not allowed in Windows file
                // names; for SaleID 1042 at 14:05:09 the name is "<date> 14-05-09 1042
                // Failure.json". A null FullSale throws here. Two saves for one sale within the
                // same second produce the same name, and WriteAllText overwrites the earlier file.
                string strFileName = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + " " + Conversions.ToString(PosData.FullSale.SaleID) + " Failure.json";

                File.WriteAllText(Path.Combine(SettingsStore.Instance.NexusErrorExportFolder, strFileName), JsonConvert.SerializeObject(this, Formatting.Indented));
            }

        }

        /// <summary>
        /// Mirrors SaveFailure but uses the success setting and folder and the " Success.json"
        /// suffix, with the same same-second overwrite behavior.
        /// </summary>
        public void SaveSuccess()
        {
            if (SettingsStore.Instance.NexusSuccessExportEnable)
            {
                string strFileName = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + " " + Conversions.ToString(PosData.FullSale.SaleID) + " Success.json";

                File.WriteAllText(Path.Combine(SettingsStore.Instance.NexusSuccessExportFolder, strFileName), JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }

        /// <summary>
        /// Moves each file directly in the temp log folder (not subfolders) into NexusLogFiles by
        /// reading its whole text and then deleting it.
        /// </summary>
        public void AddLogFiles()
        {
            string strContent;

            foreach (FileInfo fiNexusLogFile in new DirectoryInfo(NexusLog.NexusLogPath).EnumerateFiles())
            {
                // The sharing flags allow other handles to read or delete the file while it is
                // open. If another handle holds it open for writing, the open throws IOException,
                // which ends the loop and leaves the remaining files in place.
                using (FileStream fsLogFile = new FileStream(fiNexusLogFile.FullName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete))
                {
                    using (StreamReader srLogFile = new StreamReader(fsLogFile))
                    {
                        strContent = srLogFile.ReadToEnd();
                    }
                }

                _NexusLogFiles.Add(new NexusLogFile()
                {
                    FileName = fiNexusLogFile.Name,
                    Content = strContent
                });

                // Deletion follows the Add, so a file is removed only after its text is captured.
                // If Delete throws, the entry is already in the list and the file stays, so a
                // later call would capture it again.
                fiNexusLogFile.Delete();
            }
        }

        /// <summary>
        /// Deletes every file directly in the log folder; any exception from a locked file stops
        /// the loop partway.
        /// </summary>
        public static void PrepareLogFolder()
        {
            foreach (FileInfo fiNexusLogFile in new DirectoryInfo(NexusLog.NexusLogPath).EnumerateFiles())
            {
                fiNexusLogFile.Delete();
            }
        }

        #endregion
    }
}
