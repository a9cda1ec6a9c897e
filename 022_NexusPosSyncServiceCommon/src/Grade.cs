/*
 * Represents a grade (code, description, active flag) as an object that raises PropertyChanged
 * only when a property value actually changes, and moves whole sets of grades between SQL Server
 * and memory. LoadAll reads every row of the Grade table through the private reader constructor,
 * which turns NULL columns into defaults via ItemOrDefault. Save bulk-copies a collection into a
 * session temp table, runs the merge SQL held in resources against it and then drops it, so all
 * three steps depend on the same open connection.
 */
using Microsoft.VisualBasic.CompilerServices;
using NexusPosSyncServiceCommon.My.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace NexusPosSyncServiceCommon
{
    public class Grade : INotifyPropertyChanged
    {

        #region " Properties "

        private string m_strCode;
        public string Code
        {
            get
            {
                return m_strCode;
            }
            set
            {
                // SetValue takes the property name "Code" from the caller, so renaming this
                // property also renames what PropertyChanged reports.
                SetValue(ref m_strCode, value);
            }
        }

        private string m_strName;
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                SetValue(ref m_strName, value);
            }
        }

        private bool m_blnActive;
        public bool Active
        {
            get
            {
                return m_blnActive;
            }
            set
            {
                SetValue(ref m_blnActive, value);
            }
        }

        #endregion

        #region " INotifyPropertyChanged "

        /// <summary>
        /// Backing delegate for PropertyChanged; the accessors below replace it without locks, and
        /// SetValue reads it once through ?. before invoking.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEvent;

        // Create event that clients can use to be notified whenever the elements of the list change.
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: take a snapshot, build a combined delegate, and publish it
                // with CompareExchange only if the field still holds the snapshot; if another
                // thread changed it in between, the loop retries with the value CompareExchange
                // returned.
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
                // Same retry loop as add, built with Delegate.Remove; removing a handler that was
                // never added leaves the list as it was.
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

        public Grade()
        {
        }

        /// <summary>
        /// Writes the fields directly, so construction raises no PropertyChanged.
        /// </summary>
        public Grade(string strCode, string strName, bool blnActive)
        {
            m_strCode = strCode;
            m_strName = strName;
            m_blnActive = blnActive;
        }

        /// <summary>
        /// NULL columns fall back to defaults: an empty code or description, and Active = true when
        /// fldGradeActive is NULL.
        /// </summary>
        private Grade(SqlDataReader drReader)
        {
            m_strCode = ItemOrDefault(drReader, "fldGradeCode", String.Empty);
            m_strName = ItemOrDefault(drReader, "fldGradeDescription", String.Empty);
            m_blnActive = ItemOrDefault(drReader, "fldGradeActive", true);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged with the calling property's name only when
        /// object.Equals reports a difference; e.g. setting Name from "Gold" to "Gold" raises
        /// nothing and returns false, while "Gold" to "Silver" raises one event for "Name" and
        /// returns true.
        /// </summary>
        private bool SetValue<T>(ref T tStore, T tValue, [CallerMemberName] string strPropertyName = null)
        {
            if (!object.Equals(tStore, tValue))
            {
                tStore = tValue;
                PropertyChangedEvent?.Invoke(this, new PropertyChangedEventArgs(strPropertyName));
                return true;
            }
            else
            {
                return false;
            }
        }

        public static List<Grade> LoadAll(SqlConnection scConnection)
        {
            List<Grade> lstGrades = new List<Grade>();
            Dictionary<string, Grade> dicGrades = new Dictionary<string, Grade>();

            string strSQL = "SELECT [fldGradeCode], [fldGradeDescription], [fldGradeActive]" + Environment.NewLine +
                "FROM [Grade]";

            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            using (SqlDataReader drReader = scCommand.ExecuteReader())
            {
                while (drReader.Read())
                {
                    Grade gGrade = new Grade(drReader);
                    lstGrades.Add(gGrade);
                    // Dictionary.Add throws ArgumentException on a repeated fldGradeCode, so a
                    // table with duplicate codes makes LoadAll fail instead of returning a list.
                    dicGrades.Add(gGrade.Code, gGrade);
                }
            }

            return lstGrades;
        }

        public static void Save(IEnumerable<Grade> ieGrades, SqlConnection scConnection)
        {
            // #Source is a local temp table that only this connection's session can see; its NOT
            // NULL columns mean a grade with a null code or name cannot be bulk-copied into it.
            string strSqlCreateTable =
                "CREATE TABLE #Source (" +
                    "[fldGradeCode] [varchar](20) NOT NULL, " +
                    "[fldGradeDescription] [varchar](50) NOT NULL, " +
                    "[fldGradeActive] [bit] NOT NULL" +
                ")";

            // Created before the try, so if creation fails (for example because #Source already
            // exists in the session) the finally block does not run and nothing is dropped.
            using (SqlCommand scCommand = new SqlCommand(strSqlCreateTable, scConnection))
            {
                scCommand.ExecuteNonQuery();
            }

            try
            {
                using (DataTable dtSource = new DataTable())
                {
                    dtSource.Columns.Add("fldGradeCode", typeof(string));
                    dtSource.Columns.Add("fldGradeDescription", typeof(string));
                    dtSource.Columns.Add("fldGradeActive", typeof(bool));

                    foreach (Grade gItem in ieGrades)
                    {
                        dtSource.Rows.Add(gItem.m_strCode, gItem.m_strName, gItem.m_blnActive);
                    }

                    using (SqlBulkCopy sblk = new SqlBulkCopy(scConnection))
                    {
                        sblk.DestinationTableName = "#Source";

                        // Every column is mapped by name, because the DataTable column names match
                        // the temp table's column names.
                        foreach (DataColumn dcColumn in dtSource.Columns)
                        {
                            sblk.ColumnMappings.Add(dcColumn.ColumnName, dcColumn.ColumnName);
                        }

                        sblk.WriteToServer(dtSource);
                    }
                }

                // The merge SQL comes from resources and runs on the same connection after the
                // bulk copy has filled #Source.
                string strSqlMerge = Resources.PCSGradeMerge;

                using (SqlCommand scCommand = new SqlCommand(strSqlMerge, scConnection))
                {
                    scCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                // Drops #Source even when the bulk copy or the merge throws, so a later Save on
                // the same connection can create it again.
                string strSqlDropTable = "DROP TABLE #Source";

                using (SqlCommand scCommand = new SqlCommand(strSqlDropTable, scConnection))
                {
                    scCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Looks the column up by name, returns tDefault for DB NULL and otherwise converts with
        /// Conversions.ToGenericParameter; a column name missing from the result makes GetOrdinal
        /// throw.
        /// </summary>
        private static T ItemOrDefault<T>(SqlDataReader drReader, string strField, T tDefault = default(T)) => drReader.IsDBNull(drReader.GetOrdinal(strField)) ? tDefault : Conversions.ToGenericParameter<T>(drReader[strField]);

    }

}
