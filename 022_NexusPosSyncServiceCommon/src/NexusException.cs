/*
 * Exception that can carry a set of NexusError records. When errors are given, its message is the
 * caller's text followed by one "code: message" line per error, joined with CRLF, and the array
 * stays readable through Errors.
 */
namespace NexusPosSyncServiceCommon
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualBasic.CompilerServices;

    public class NexusException : Exception
    {
        // Fields
        private NexusError[] _Errors;

        // Methods
        public NexusException(string message) : base(message)
        {
        }

        public NexusException(string message, NexusError[] aneErrors) : base(Conversions.ToString(CompileMessage(message, aneErrors)))
        {
            this._Errors = aneErrors;
        }

        /// <summary>
        /// Example: the message "Import failed" with errors A1 and B2 gives three lines: "Import
        /// failed", then "A1: " and "B2: ", each followed by that error's message. The one-argument
        /// constructor leaves Errors null.
        /// </summary>
        private static object CompileMessage(string message, NexusError[] aneErrors)
        {
            List<string> lstLines = new List<string> { 
                message
             };
            foreach (NexusError error in aneErrors)
            {
                lstLines.Add(string.Concat(new string[] { error.ErrorCode, ": ", error.ErrorMessage }));
            }
            return string.Join("\r\n", lstLines);
        }

        // Properties
        public NexusError[] Errors
        {
            get
            {
                return this._Errors;
            }
        }
    }
}
