using System.Collections.Generic;
using System.IO;
using clsDocumentHandler.Models;

namespace ETDocCentreDLL
{
    /// <summary>
    /// The document store under the name the report handlers call. Each call takes the connection
    /// settings, stores one document through clsDocumentHandler.InsertDocumentIntoDocCentre, and
    /// records a failed insert in ReportStatuses.
    /// </summary>
    public class clsETDocCentreDLL : clsDocumentHandler.clsDocumentHandler
    {
        private readonly bool bDebugMode;

        public List<Brarara.ReportStatus> ReportStatuses = new List<Brarara.ReportStatus>();

        public clsETDocCentreDLL(bool bDebugMode)
        {
            this.bDebugMode = bDebugMode;
        }

        /// <summary>
        /// True when the password handed in is plain text and must not be decrypted again.
        /// </summary>
        public bool pwdAlreadyDecrypted
        {
            get { return AlreadyDecrypted; }
            set { AlreadyDecrypted = value; }
        }

        /// <summary>
        /// Stores the document file sFileName, with the XSD and XML files when their paths are not
        /// empty, under the file's own name.
        /// </summary>
        public DocCentreItemInfo InsertDocumentIntoDocCentre(string sSqlServer, string sDatabase, string sUserName, string sPwd, string sEncryptionKey,
            string sFileName, string sXSDFile, string sXMLFile, string sDocumentType, string sDocumentKey, string sDebtorCreditor, string sModule,
            decimal dNexusYearPeriod, string sNexusLogin, string sChildRecord)
        {
            string sXSDContent = sXSDFile.Equals(string.Empty) ? string.Empty : File.ReadAllText(sXSDFile);
            string sXMLContent = sXMLFile.Equals(string.Empty) ? string.Empty : File.ReadAllText(sXMLFile);

            return InsertDocumentIntoDocCentre(sSqlServer, sDatabase, sUserName, sPwd, sEncryptionKey, File.ReadAllBytes(sFileName),
                sXSDContent, sXMLContent, sDocumentType, sDocumentKey, sDebtorCreditor, sModule, dNexusYearPeriod,
                Path.GetFileName(sFileName), sNexusLogin, sChildRecord);
        }

        /// <summary>
        /// Stores fileData under sFileName; sXSD and sXML are the schema and data text themselves.
        /// </summary>
        public DocCentreItemInfo InsertDocumentIntoDocCentre(string sSqlServer, string sDatabase, string sUserName, string sPwd, string sEncryptionKey,
            byte[] fileData, string sXSD, string sXML, string sDocumentType, string sDocumentKey, string sDebtorCreditor, string sModule,
            decimal dNexusYearPeriod, string sFileName, string sNexusLogin, string sChildRecord)
        {
            sSqlServerName = sSqlServer;
            sSqlDatabaseName = sDatabase;
            this.sUserName = sUserName;
            this.sPwd = sPwd;
            EncryptionKey = sEncryptionKey;

            DocCentreItemInfo info = InsertDocumentIntoDocCentre(fileData, sFileName, sXSD, sXML, sDocumentType, sDocumentKey,
                sDebtorCreditor, sModule, dNexusYearPeriod, sNexusLogin, sChildRecord);

            if (!string.IsNullOrEmpty(info.InsertStatus))
            {
                Brarara.ReportStatus status = new Brarara.ReportStatus();
                status.setReportError(info.InsertStatus, "clsETDocCentreDLL.InsertDocumentIntoDocCentre", false);
                ReportStatuses.Add(status);
            }

            return info;
        }
    }
}
