/*
 * Sends one email, either through System.Net.Mail's SmtpClient or, when the config's UseOAuth2
 * entry parses as true, through NxSmtp. Sent, failed and rejected sends are recorded in an audit
 * log through clsEmailLog, and progress goes to a local text file. The public SendMail overloads
 * all funnel into the one taking a config path. That overload loads clsETSMTPFR.dll.config through
 * clsReturnSettingsValues, applies TLS and debug options, validates the server, sender and To
 * list, then builds and sends the message and deletes the attachment files after success. Errors
 * come back as a list of strings, empty on success. Instance fields are overwritten by each call,
 * so an instance keeps the settings of its latest call.
 */
using System;
using System.Net.Mail;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using clsEmailLog;
using NXAOSMTP;

namespace clsETSMTPFR
{
    public class clsETSMTPFR
    {
        /// <summary>
        /// The log file name has no directory, so it resolves against the process's current working
        /// directory and is separate per Windows user, e.g. "jdoe_clsETSMTPFR.log" for a user named
        /// jdoe.
        /// </summary>
        private string sErrorLogFile = Environment.UserName.TrimEnd() + "_clsETSMTPFR.log";

        private string sProtocol = "192"; // Set to TLS default
        /// <summary>
        /// Only the overload taking bDeliveryNotificationOptions assigns this, so the value
        /// persists on the instance into later calls through the other overloads.
        /// </summary>
        private bool bRequestReply = false;
        /// <summary>
        /// One audit logger per instance, shared by every send path and the validation failure
        /// path.
        /// </summary>
        private clsEmailLog.clsEmailLog _clsEmailLog = new clsEmailLog.clsEmailLog();
        /// <summary>
        /// Passed through to NxSmtp.SendEmailAsync on the OAuth2 path. It stays null unless the
        /// caller sets it before sending.
        /// </summary>
        public string NexusUser { get; set; }
        /// <summary>
        /// Opens, appends and closes the file on every call, so each line is on disk before the
        /// method returns. An I/O failure is rethrown as a plain Exception whose message starts
        /// with "clsETSMTPFR:WriteToErrorLog:ex:". Because the callers include catch blocks in
        /// SendMail, that exception can escape SendMail itself.
        /// </summary>
        private void WriteToErrorLog(string sMsg) // Write custom error messages to log file
        {
            StreamWriter oSW = null;
            FileStream oFS = null;
            string sLogFormat = string.Empty;

            try
            {
                // The timestamp uses the current culture's default date format, so log lines
                // differ between machines with different regional settings.
                sLogFormat = DateTime.Now.ToString() + "\t"; // Set format         
                oFS = new FileStream(sErrorLogFile, FileMode.Append, FileAccess.Write); // Append to error log file
                oSW = new StreamWriter(oFS);
                oSW.WriteLine(sLogFormat + sMsg);
                oSW.Flush();
                oFS.Flush();
            }
            catch (Exception ex)
            {
                throw new Exception("clsETSMTPFR:WriteToErrorLog:ex:" + ex.Message);
            }
            finally
            {
                // Closing the StreamWriter also closes the FileStream under it. The later
                // oFS.Close call is then a repeated close, which FileStream permits.
                if (oSW != null)
                {
                    oSW.Close();
                }
                if (oFS != null)
                {
                    oFS.Close();
                }
            }
        }
        /// <summary>
        /// These three flags are reloaded from the config at the start of every full SendMail call.
        /// bDebug gates the verbose trace lines written through WriteToErrorLog.
        /// </summary>
        private bool bDebug = false;
        private bool bUseHTML = false;
        private bool bUseSSL = false;
        /// <summary>
        /// Stores the delivery-notification request on the instance and then delegates to the
        /// overload without a config path, which in turn uses the default config file.
        /// </summary>
        public List<string> SendMail(string sSMTPServer, string sUser, string sPassword,
            string sSenderAddress, string sSubject, string sBody, bool bHTMLFormat, int iPortNo,
            List<string> lstToAddresses, List<string> lstCCAddresses, List<string> lstBCCAddresses,
            List<string> lstAttachments, bool bDeliveryNotificationOptions)
        {
            bRequestReply = bDeliveryNotificationOptions; // Set reply notification
            return SendMail(sSMTPServer, sUser, sPassword,
            sSenderAddress, sSubject, sBody, bHTMLFormat, iPortNo,
            lstToAddresses, lstCCAddresses, lstBCCAddresses, lstAttachments); // Other function that overloads it
        }

        /// <summary>
        /// Delegates with an empty config path, which makes the main overload look for
        /// clsETSMTPFR.dll.config relative to the current working directory.
        /// </summary>
        public List<string> SendMail(string sSMTPServer, string sUser, string sPassword,
            string sSenderAddress, string sSubject, string sBody, bool bHTMLFormat, int iPortNo,
            List<string> lstToAddresses, List<string> lstCCAddresses, List<string> lstBCCAddresses,
            List<string> lstAttachments)
        {
            return SendMail(sSMTPServer, sUser, sPassword,
            sSenderAddress, sSubject, sBody, bHTMLFormat, iPortNo,
            lstToAddresses, lstCCAddresses, lstBCCAddresses, lstAttachments, string.Empty); // Other function that overloads it
        }

        /// <summary>
        /// Does all the work and returns the collected error strings, an empty list meaning the
        /// message was handed off successfully. Config loading and the DeliveryNotifications, DEBUG
        /// and UseSSL lookups happen before the outer try. A missing file, a missing key or a
        /// non-boolean value therefore throws to the caller without being audited.
        /// </summary>
        public List<string> SendMail(string sSMTPServer, string sUser, string sPassword,
            string sSenderAddress, string sSubject, string sBody, bool bHTMLFormat, int iPortNo,
            List<string> lstToAddresses, List<string> lstCCAddresses, List<string> lstBCCAddresses,
            List<string> lstAttachments, string sConfigPath)
        {
            List<string> sErrorMsg = new List<string>();
            clsReturnSettingsValues _clsReturnSettingsValues = new clsReturnSettingsValues();
            string settingsFile = string.Empty;

            // A whitespace-only path counts as empty. A null sConfigPath throws a
            // NullReferenceException here, before anything is logged.
            if (sConfigPath.Trim().Equals(string.Empty))
            {
                settingsFile = "clsETSMTPFR.dll.config";
            }
            else
            {
                // Path.Combine joins the folder and the fixed file name, e.g. "cfg" becomes
                // "cfg\clsETSMTPFR.dll.config" on Windows.
                settingsFile = Path.Combine(sConfigPath, "clsETSMTPFR.dll.config");
            }

            // The returned dictionary maps each name attribute under
            // applicationSettings/clsETSMTPFR.Properties.Settings to that element's inner text.
            Dictionary<string, string> dictResults = _clsReturnSettingsValues.ReturnDLLSettings(settingsFile);

            bool bHasSettings = false;
            string sWhereToSend = dictResults["DeliveryNotifications"];
            bDebug = Convert.ToBoolean(dictResults["DEBUG"]);
            bUseSSL = Convert.ToBoolean(dictResults["UseSSL"]);

            // A missing SSLProtocol or UseHTML key, or a UseHTML value that is not "True" or
            // "False", lands in the catch. bHasSettings then stays false and the protocol switch
            // below is skipped. If only UseHTML fails, sProtocol has already been replaced.
            try
            {
                sProtocol = dictResults["SSLProtocol"];
                bUseHTML = Convert.ToBoolean(dictResults["UseHTML"]);
                bHasSettings = true;
            }
            catch // Found out Production did not have this set before blowing up program.
            {
                WriteToErrorLog("sProtocol and UseHTML properties missing from clsETSMTPFR.DLL.Config file");
            }

            // Because == binds tighter than &, this reads as bUseSSL & (bHasSettings == true).
            // Both must hold before the process-wide TLS setting is changed.
            if (bUseSSL & bHasSettings == true)
            {
                // ServicePointManager.SecurityProtocol applies to the whole process, not just this
                // send. The Tls, Tls11 and Tls12 cases all enable the same three versions, and the
                // Tls13 case adds TLS 1.3. A value matching no case leaves the current setting
                // untouched, and a non-numeric value throws a FormatException out of SendMail.
                switch (Convert.ToInt32(sProtocol))
                {
                    case (int)System.Net.SecurityProtocolType.Tls: // Tls, with Tsl11 and Tsl12 offered so the highest version the server supports is negotiated
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                        break;
                    case (int)System.Net.SecurityProtocolType.Tls11: // Tls and Tsl11, with Tsl12 offered so the highest version the server supports is negotiated
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                        break;
                    case (int)System.Net.SecurityProtocolType.Tls12: // Tls and Tsl11 and Tsl12
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                        break;
                    case (int)System.Net.SecurityProtocolType.Tls13: // Tls and Tsl11 and Tsl12 and Tls13
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
                        break;
                }
            }
            string sToAddress = string.Empty;
            string sAttachments = string.Empty;
            string sErrorMessage = string.Empty;

            if (bDebug)
            {
                WriteToErrorLog("In Send Mail");
            }

            try
            {
                // A null list throws a NullReferenceException here, which the outer catch turns
                // into a returned, audited error.
                if (lstToAddresses.Count > 0)
                {
                    for (int x = 0; x < lstToAddresses.Count; x++)
                    {
                        sToAddress = sToAddress + lstToAddresses[x].TrimEnd() + ",";
                    }
                    sToAddress = sToAddress.Substring(0, sToAddress.Length - 1);
                    // Padding to 256 and taking 256 characters caps the length at 256. TrimEnd
                    // then strips the padding, so shorter strings come back unchanged apart from
                    // trailing spaces.
                    sToAddress = sToAddress.PadRight(256).Substring(0, 256).TrimEnd();
                }
                if (bDebug)
                {
                    WriteToErrorLog("sToAddress:" + sToAddress);
                }

                if (lstAttachments.Count > 0)
                {
                    for (int x = 0; x < lstAttachments.Count; x++)
                    {
                        sAttachments = sAttachments + lstAttachments[x].TrimEnd() + ",";
                    }
                    sAttachments = sAttachments.Substring(0, sAttachments.Length - 1);
                    // The same padding trick caps the audit copy of the attachment list at 50
                    // characters. The files themselves are taken from lstAttachments, not from
                    // this string.
                    sAttachments = sAttachments.PadRight(50).Substring(0, 50).TrimEnd();
                }

                // All three checks run before returning, so the caller sees every problem at once
                // rather than just the first.
                if (sSMTPServer.TrimEnd().Equals(string.Empty))
                {
                    sErrorMsg.Add("SMTP server cannot be blank");
                    WriteToErrorLog("SMTP server cannot be blank");
                }

                if (sSenderAddress.TrimEnd().Equals(string.Empty))
                {
                    sErrorMsg.Add("Sender Address Blank");
                    WriteToErrorLog("Sender Address Blank");
                }

                if (lstToAddresses.Count < 1)
                {
                    sErrorMsg.Add("To Address Blank");
                    WriteToErrorLog("To Address Blank");
                }

                if (sErrorMsg.Count > 0)
                {
                    if (sErrorMsg.Count > 0)
                    {
                        for (int x = 0; x < sErrorMsg.Count; x++)
                        {
                            sErrorMessage = sErrorMessage + sErrorMsg[x] + ",";
                        }
                        // Joins the messages with commas for the audit entry, e.g. "SMTP server
                        // cannot be blank,To Address Blank".
                        sErrorMessage = sErrorMessage.Substring(0, sErrorMessage.Length - 1);
                    }
                    if (bDebug)
                    {
                        WriteToErrorLog("Had a error sErrorMsg: " + sErrorMessage);
                    }

                    // Validation failures are audited but never reach a mail server, and no
                    // attachment is deleted.
                    _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                    sErrorMessage, string.Empty, Environment.UserName, "clsETSMTPFR");
                    if (bDebug)
                    {
                        WriteToErrorLog("Had a error after reporting to SMTPLOG");
                    }
                    return sErrorMsg;
                }
 
                bool useOAuth2;
                // A missing UseOAuth2 key throws a KeyNotFoundException, which the outer catch
                // reports. Any value other than "true" or "false", ignoring case, falls back to
                // the SmtpClient path.
                if (!bool.TryParse(dictResults["UseOAuth2"], out useOAuth2))
                {
                    useOAuth2 = false;
                }

                // Zero or a negative port falls back to 25, e.g. iPortNo = 0 connects on port 25.
                if (iPortNo <= 0)
                {
                    iPortNo = 25;
                }

                if (useOAuth2)
                {
                    // The user name and password parameters are not passed on this path. Only the
                    // server, port, debug flag and, at send time, NexusUser go to NxSmtp.
                    NxSmtp smtp = new NxSmtp(sSMTPServer, iPortNo, bDebug);

                    // Task.Run with an async lambda unwraps the inner Task<bool>. Reading Result
                    // below blocks this thread until the send completes. An exception thrown by
                    // the send surfaces as an AggregateException and is handled by the outer
                    // catch.
                    System.Threading.Tasks.Task<bool> oTaskSmtp = System.Threading.Tasks.Task.Run(() =>
                    {
                        return smtp.SendEmailAsync(sSenderAddress, lstToAddresses, lstCCAddresses, lstBCCAddresses, sSubject, sBody, lstAttachments, NexusUser);
                    });

                    // After a false return the files are kept and the failure is logged and
                    // returned.
                    if (!oTaskSmtp.Result)
                    {
                        sErrorMsg.Add("NxSmtp send failed");
                        WriteToErrorLog("NxSmtp send failed");
                        _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                            "NxSmtp send failed", string.Empty, Environment.UserName, "clsETSMTPFR"); // Report error to EmailLog
                        return sErrorMsg;
                    }

                    // Deletion runs only after a true result. A file that cannot be deleted throws
                    // into the outer catch, which audits an error even though the mail has already
                    // gone.
                    foreach (var item in lstAttachments)
                    {
                        System.IO.File.Delete(item);
                    }

                    if (bDebug)
                    {
                        WriteToErrorLog("Send Message");
                    }
                    _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                        string.Empty, string.Empty, Environment.UserName, "clsETSMTPFR"); // Report success to EmailLog
                }
                else
                {
                    MailMessage oMail = new MailMessage();
                    if (bDebug)
                    {
                        WriteToErrorLog("Instantiated Mail object");
                    }

                    // An address MailAddress cannot parse throws a FormatException here or in the
                    // loops below. That happens outside the inner try, so the outer catch reports
                    // it.
                    oMail.From = new MailAddress(sSenderAddress); // Sender From Email
                    if (bDebug)
                    {
                        WriteToErrorLog("Sender Address: " + sSenderAddress + "'");
                    }

                    // Send Email to list of addresses to addresses being sent to.   
                    foreach (var emailAddresses in lstToAddresses.Select(emailAddresses => emailAddresses))
                    {
                        oMail.To.Add(new MailAddress(emailAddresses));
                        if (bDebug)
                        {
                            WriteToErrorLog("EmailTo: " + emailAddresses + "'");
                        }
                    }

                    // Send Email to list of CC addresses that are theoretically CC.   
                    foreach (var emailCCAddresses in lstCCAddresses.Select(emailCCAddresses => emailCCAddresses))
                    {
                        oMail.CC.Add(new MailAddress(emailCCAddresses));
                        if (bDebug)
                        {
                            WriteToErrorLog("CCEmailTo: " + emailCCAddresses + "'");
                        }
                    }

                    // Send Email to list of BCC addresses that are theoretically BCC.   
                    foreach (var emailBCCAddresses in lstBCCAddresses.Select(emailBCCAddresses => emailBCCAddresses))
                    {
                        oMail.Bcc.Add(new MailAddress(emailBCCAddresses));
                        if (bDebug)
                        {
                            WriteToErrorLog("BCCEmailTo: " + emailBCCAddresses + "'");
                        }
                    }

                    // The mode comes from the config's DeliveryNotifications entry, compared
                    // case-insensitively with trailing spaces removed. An unrecognised value is
                    // treated like NEVER.
                    switch (sWhereToSend.ToUpper().TrimEnd())
                    {
                        case "NEVER":
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;
                            break;
                        case "DELAY":
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.Delay;
                            break;
                        case "NONE":
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.None;
                            break;
                        case "ONFAILURE":
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                            break;
                        case "ONSUCCESS":
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess;
                            break;
                        default:
                            oMail.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;
                            break;
                    }

                    if (bDebug)
                    {
                        WriteToErrorLog("DeliveryNotificationMethod:'" + sWhereToSend.ToUpper().TrimEnd() + "'");
                    }

                    oMail.Subject = sSubject; // String variables                 
                    if (bDebug)
                    {
                        WriteToErrorLog("Subject:'" + sSubject + "'");
                    }

                    oMail.Body = sBody;
                    if (bDebug)
                    {
                        WriteToErrorLog("Body:'" + sBody + "'");
                    }

                    // The HTML flag comes from the bHTMLFormat parameter, not from the UseHTML
                    // config entry.
                    oMail.IsBodyHtml = bHTMLFormat; // Gets or sets a value indicating whether the mail message body is in Html.
                    if (bDebug)
                    {
                        WriteToErrorLog("bHTMLFormat:'" + bHTMLFormat.ToString() + "'");
                    }

                    // Select is lazy, so each foreach over myAttachments walks lstAttachments
                    // again. The delete loop after sending therefore sees the same paths used
                    // here.
                    var myAttachments = lstAttachments.Select(files => files); // Go through list of attachment files

                    foreach (var files in myAttachments)
                    {
                        if (bDebug)
                        {
                            WriteToErrorLog("Attachment:'" + Path.GetFullPath(files) + "'");
                        }

                        // The Attachment constructor opens the file. A missing or locked file
                        // throws before any connection is made, and the outer catch reports it.
                        Attachment Attach = new Attachment(Path.GetFullPath(files)); // Create attachment from file. Full path

                        oMail.Attachments.Add(Attach); // Add attachment to email
                        if (bDebug)
                        {
                            WriteToErrorLog("Attachement:'" + Path.GetFullPath(files) + "'");
                        }
                    }

                    oMail.Priority = MailPriority.Normal; // Give email importance level of normal
                    if (bDebug)
                    {
                        WriteToErrorLog("Priority:'MailPriority.Normal'");
                    }

                    System.Net.NetworkCredential SMTPUserInfo = new System.Net.NetworkCredential(sUser, sPassword); // Username and password of the sending email account.
                    if (bDebug)
                    {
                        WriteToErrorLog("Login Info, USR:'" + sUser + "', PWD:'********'");
                    }

                    string[] arrayVariable = { "," };

                    string[] arrayHolder = sSMTPServer.Split(arrayVariable, System.StringSplitOptions.RemoveEmptyEntries);

                    // The whole sSMTPServer string, commas included, is used as the host name, and
                    // arrayHolder does not affect the connection.
                    SmtpClient Smtp = new SmtpClient(sSMTPServer, iPortNo); // Setup up SMTP protocol

                    if (bDebug)
                    {
                        WriteToErrorLog("SMTPServer:'" + sSMTPServer + "', Port:'" + iPortNo.ToString() + "'");
                    }

                    // This flag is set before Credentials because assigning UseDefaultCredentials
                    // replaces the Credentials value.
                    Smtp.UseDefaultCredentials = false; // Needed to add network credentials
                    Smtp.Credentials = SMTPUserInfo;

                    Smtp.EnableSsl = bUseSSL;
                    if (bDebug)
                    {
                        WriteToErrorLog("EnableSsl:'" + Smtp.EnableSsl.ToString() + "'");
                    }

                    try //  Open email for sending
                    {
                        Smtp.Send(oMail);
                        // The attachments hold open streams on the source files. Disposing them
                        // first lets File.Delete remove the files.
                        oMail.Attachments.Dispose(); // Release Attachments for Deletion

                        // Delete all attachments after sending so the same files are not sent again

                        foreach (var files in myAttachments)
                        {
                            File.Delete(files);
                        }

                        if (bDebug)
                        {
                            WriteToErrorLog("Send Message");
                        }

                        _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                        string.Empty, string.Empty, Environment.UserName, "clsETSMTPFR"); // Report success to EmailLog
                    }
                    catch (SmtpException ExSMTP)
                    {
                        // The SMTP message goes to the returned list, the text log and the audit
                        // entry. The inner message is added only to the list and the text log.
                        sErrorMsg.Add(ExSMTP.Message.ToString());
                        WriteToErrorLog(ExSMTP.Message.ToString());
                        if (bDebug)
                        {
                            WriteToErrorLog("Had a SMTP error sErrorMsg: " + ExSMTP.Message);
                        }

                        _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                        ExSMTP.Message, string.Empty, Environment.UserName, "clsETSMTPFR"); // Report error to EmailLog

                        // When InnerException is null, the NullReferenceException is swallowed, so
                        // only errors that have an inner cause add a second entry.
                        try
                        {
                            sErrorMsg.Add(ExSMTP.InnerException.Message.ToString());
                            WriteToErrorLog(ExSMTP.InnerException.Message.ToString());
                        }
                        catch { }
                    }
                    catch (Exception ex)
                    {
                        // Catches non-SMTP failures raised during Send, attachment disposal or
                        // file deletion, with the same outer-and-inner reporting as the SMTP case.
                        if (bDebug)
                        {
                            WriteToErrorLog("Had a General error sErrorMsg: " + ex.Message);
                        }

                        WriteToErrorLog(ex.Message.ToString());

                        _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                         ex.Message, string.Empty, Environment.UserName, "clsETSMTPFR"); // Report error to EmailLog
                        sErrorMsg.Add(ex.Message.ToString());

                        try
                        {
                            sErrorMsg.Add(ex.InnerException.Message.ToString());
                            WriteToErrorLog(ex.InnerException.Message.ToString());
                        }
                        catch { }
                    }
                }  
            }
            catch (Exception ex)
            {
                // Covers everything inside the outer try that the inner handlers do not: bad
                // addresses, unreadable attachments, the UseOAuth2 lookup and the OAuth2 send. If
                // WriteToErrorLog fails here, its exception escapes SendMail.
                if (bDebug)
                {
                    WriteToErrorLog("Had a 2nd General error sErrorMsg: " + ex.Message);
                }

                _clsEmailLog.InsertEmailAuditLog(sSenderAddress, sToAddress, sSubject, sBody, sAttachments,
                ex.Message, string.Empty, Environment.UserName, "clsETSMTPFR"); // Report error to EmailLog
                sErrorMsg.Add(ex.Message.ToString());
                WriteToErrorLog(ex.Message.ToString());
                try
                {
                    sErrorMsg.Add(ex.InnerException.Message.ToString());
                    WriteToErrorLog(ex.InnerException.Message.ToString());
                }
                catch { }
            }
            // An empty list means success. Callers must check Count, because failures after the
            // config is loaded are returned rather than thrown.
            return sErrorMsg;
        }

        /// <summary>
        /// Starts an NxSmtp send on a thread-pool task with the port as given, without the
        /// defaulting to 25. It then deletes the attachment files right away; nothing here waits
        /// for oTaskSmtp or reads its result.
        /// </summary>
        private void SendTheMail(string sSMTPServer, string sSenderAddress, string sSubject, string sBody, int iPortNo,
            List<string> lstToAddresses, List<string> lstCCAddresses, List<string> lstBCCAddresses, List<string> lstAttachments)
        {
            NxSmtp smtp = new NxSmtp(sSMTPServer, iPortNo, bDebug);

            System.Threading.Tasks.Task<bool> oTaskSmtp = System.Threading.Tasks.Task.Run(() =>
            {
                return smtp.SendEmailAsync(sSenderAddress, lstToAddresses, lstCCAddresses, lstBCCAddresses, sSubject, sBody, lstAttachments, NexusUser);
            });

            oTaskSmtp.ConfigureAwait(true);

            foreach (var item in lstAttachments)
            {
                System.IO.File.Delete(item);
            }
        }
    }
}
