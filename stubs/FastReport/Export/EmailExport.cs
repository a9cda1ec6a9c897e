// Stand-in for the FastReport reporting engine's e-mail export settings and its Simple MAPI
// helper. The handlers only set these and send the mail themselves (SMTP through clsETSMTPFR,
// or the MAPI helper program); the system mail client that MAPI hands mail to does not exist on
// this host.
using System;

namespace FastReport.Export.Email
{
    public class EmailExport
    {
        /// <summary>The export that makes the attachment.</summary>
        public ExportBase Export { get; set; }

        public string Address { get; set; } = string.Empty;

        public string Subject { get; set; } = string.Empty;

        public string MessageBody { get; set; } = string.Empty;

        public EmailSettings Account { get; } = new EmailSettings();
    }

    public class EmailSettings
    {
        public bool UseMAPI { get; set; }
    }

    public static class MAPI
    {
        /// <summary>Simple MAPI's failure code: no mail client to take the message.</summary>
        public const int MAPI_E_FAILURE = 2;

        /// <summary>
        /// Hands a message with attachments to the system's MAPI mail client. There is none on
        /// this host, so nothing is sent and the failure code is returned.
        /// </summary>
        public static int SendMail(IntPtr session, string[] files, string subject, string body, string[] recipientNames, string[] recipientAddresses)
        {
            return MAPI_E_FAILURE;
        }
    }
}
