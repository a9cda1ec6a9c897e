using System;

namespace clsDocumentHandler.Models
{
    /// <summary>
    /// The SYDOCMT row that InsertDocumentIntoDocCentre stored, and the outcome of the insert:
    /// InsertStatus is empty on success, else the error message.
    /// </summary>
    public class DocCentreItemInfo
    {
        public Guid Id { get; set; }
        public int Recnum { get; set; }
        public string DocumentType { get; set; }
        public string DocumentKey { get; set; }
        public int Revision { get; set; }
        public string DebtorCreditor { get; set; }
        public string InsertStatus { get; set; }
    }
}
