/*
 * Holds one error record read from a DataTable row, exposing its code, type, message and status as
 * read-only strings. Instances come only from LoadErrors, which turns each row of a table into one
 * object, in row order.
 */
namespace NexusPosSyncServiceCommon
{
    using System.Collections.Generic;
    using System.Data;
    using Microsoft.VisualBasic.CompilerServices;

    public class NexusError
    {
        // Fields
        private string _ErrorCode;
        private string _ErrorType;
        private string _ErrorMessage;
        private string _ErrorStatus;

        // Methods
        private NexusError(DataRow drRow)
        {
            // Each row must have the columns ErrorCode, ErrorType, ErrorMessage and ErrorStatus; a
            // missing column makes the DataRow indexer throw before the object exists.
            this._ErrorCode = Conversions.ToString(drRow["ErrorCode"]);
            this._ErrorType = Conversions.ToString(drRow["ErrorType"]);
            this._ErrorMessage = Conversions.ToString(drRow["ErrorMessage"]);
            this._ErrorStatus = Conversions.ToString(drRow["ErrorStatus"]);
        }

        public static List<NexusError> LoadErrors(DataTable dtErrors)
        {
            List<NexusError> lstErrors = new List<NexusError>();
            // An empty table yields an empty list, not null.
            foreach (DataRow row in dtErrors.Rows)
            {
                lstErrors.Add(new NexusError(row));
            }
            return lstErrors;
        }

        // Properties
        public string ErrorCode
        {
            get
            {
                return this._ErrorCode;
            }
        }

        public string ErrorType
        {
            get
            {
                return this._ErrorType;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this._ErrorMessage;
            }
        }

        public string ErrorStatus
        {
            get
            {
                return this._ErrorStatus;
            }
        }
    }
}
