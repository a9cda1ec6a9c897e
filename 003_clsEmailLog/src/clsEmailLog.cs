/*
 * Records an email in the audit table, using connection settings read from an XML settings file
 * beside the assembly. On each InsertEmailAuditLog call it reloads the settings and takes the
 * NEXUS_EMAILLOG row. It then builds a clsDataClass with Windows or SQL login depending on whether
 * a user name is set, decrypting the stored password for SQL login, and runs the insert. Failures
 * are appended to a local log file and reported as false instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;

namespace clsEmailLog
{
    public class clsEmailLog
    {
        private DataSet dsNexusSettings = new DataSet();
        private string sSQLSever = string.Empty;
        private string sDatabase = string.Empty;
        private string sUserName = string.Empty;
        private string sPwd = string.Empty;
        private string sSetting1 = string.Empty;
        private string sSetting2 = string.Empty;
        private string sSetting3 = string.Empty;
        private string sSetting4 = string.Empty;
        private string sSetting5 = string.Empty;
        private string sErrorLogFile = "clsEmailLog.log";
        private bool bUseIntegratedSecurity;
        private clsDataClass _clsDataClass;

       
        /// <summary>
        /// Appends a tab-separated local timestamp and the message to sErrorLogFile, a relative
        /// path resolved against the current working directory. Errors while writing are swallowed
        /// so logging does not replace the original failure.
        /// </summary>
        private void WriteToErrorLog(string sMsg)
        {
            StreamWriter sw = null;
            FileStream fs = null;
            string sDate = String.Empty;

            try
            {
                sDate = DateTime.Now.ToString() + "\t";
                fs = new FileStream(sErrorLogFile, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs);
                sw.WriteLine(sDate + sMsg);
                sw.Flush();
                fs.Flush();
            }
            catch (Exception)
            {
                //do nothing
            }
            finally
            {
                if (sw != null) sw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Loads the settings DataSet and copies the fields of rows whose ConfigSettingID is
        /// NEXUS_EMAILLOG into this object. With several matches the last one wins; with none, the
        /// fields keep their previous values. A missing table or column, or a DBNull cast to string
        /// or bool, throws, and that error is logged and rethrown.
        /// </summary>
        private bool GetNexusSettings()
        {
            bool bRetVal = true;

            try
            {
                clsRetrieveNexusSettings crns = new clsRetrieveNexusSettings();
                this.dsNexusSettings = crns.GetNexusSettings("NexusSettings");
                IEnumerable<DataRow> myRows = from myRow in this.dsNexusSettings.Tables["DataBaseSettings"].AsEnumerable()
                                              where myRow.Field<String>("ConfigSettingID") == "NEXUS_EMAILLOG"
                                              select myRow;
                foreach (DataRow dr in myRows)
                {
                    sSQLSever = (string)dr["SQLServerName"];
                    sDatabase = (string)dr["SQLDatabaseName"];
                    sUserName = (string)dr["UserName"];
                    sPwd = (string)dr["Pwd"];
                    sSetting1 = (string)dr["Setting1"];
                    sSetting2 = (string)dr["Setting2"];
                    sSetting3 = (string)dr["Setting3"];
                    sSetting4 = (string)dr["Setting4"];
                    sSetting5 = (string)dr["Setting5"];
                    this.bUseIntegratedSecurity = (bool)dr["UseIntegratedSecurity"];


                }
            }
            catch (Exception exc)
            {
                bRetVal = false;
                WriteToErrorLog("clsEmailLog:GetNexusSettings" + exc?.ToString());
                throw new Exception("clsEmailLog:GetNexusSettings:ex:" + exc.Message);
            }
            return bRetVal;
        }
        public bool InsertEmailAuditLog(string sEmailFrom, string sEmailTo, string sSubject, string sBody, 
            string sAttachmentName, string sError, string sNexusUser,
            string sWindowsUser, string sNexusProgram)
        {
            bool bRetVal = true;
            try
            {
                if (GetNexusSettings())
                {
                    // A blank or all-space user name means Windows integrated security. Otherwise
                    // the stored password is Base64 ciphertext, decrypted with the shared password
                    // before use.
                    if (sUserName.TrimEnd().Equals(String.Empty))
                    {
                        _clsDataClass = new clsDataClass(this.sSQLSever, this.sDatabase);
                    }
                    else
                    {
                        _clsDataClass = new clsDataClass(this.sSQLSever, this.sDatabase, this.sUserName,
                            ClsEncryptDecrypt.Decrypt(this.sPwd, "ENCRYPTION_PASSWORD_PLACEHOLDER"));
                    }
                    // A return of -1 marks failure; an exception from the insert is caught below,
                    // logged, and turned into false.
                    if (_clsDataClass.InsertEmailAuditLog(sEmailFrom, sEmailTo, sSubject, sBody, 
                        sAttachmentName,  sError,sNexusUser,sWindowsUser, sNexusProgram)==-1)
                    {
                        bRetVal = false;
                    }
                }
                else
                {
                    bRetVal = false;
                }
            }
            catch (Exception exc)
            {
                WriteToErrorLog("clsEmailLog:InsertEmailAuditLog" + exc?.ToString());
                bRetVal = false;
            }
            return bRetVal;
        }
    }
}
