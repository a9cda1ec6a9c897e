/*
 * Sends mail through clsETSMTPFR.SendMail to an SMTP sink listening on a local port, then checks
 * what arrived and whether the attachment file still exists. Every test goes through the Send
 * helper, which fixes the host, credentials, sender, subject and body. Each test gets a freshly
 * written temp attachment from NewAttachment. SendMail's returned list holds error texts, and an
 * empty list means the message went out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MimeKit;
using SmtpSink;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Mail sent by clsETSMTPFR on its plain SMTP path (the shipped clsETSMTPFR.dll.config) to an
    /// SMTP server on this machine.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// The GUID, in "N" form (32 hex digits, no hyphens), gives every test its own file, since
        /// a successful send deletes the file it attached.
        /// </summary>
        private static string NewAttachment(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "mailtest" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// The address list after cc is always empty and the flag before the port is always false.
        /// The settings file is read from configFolder, which defaults to the test assembly's
        /// folder.
        /// </summary>
        private static List<string> Send(int port, List<string> to, List<string> cc, string attachment, string configFolder = null)
        {
            // The settings file clsETSMTPFR.dll.config ships beside the assembly.
            return new clsETSMTPFR.clsETSMTPFR().SendMail("127.0.0.1", "user", "secret", "sender@example.com",
                "Invoice 42", "Please find attached.", false, port, to, cc, new List<string>(), new List<string> { attachment },
                configFolder ?? AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void SendMailDeliversMessageWithAttachment()
        {
            // The sink accepts connections on its Port and records each delivered message in
            // Received.
            using (SmtpSinkServer server = new SmtpSinkServer())
            {
                string attachment = NewAttachment("attached text");
                List<string> errors = Send(server.Port, new List<string> { "to@example.com" }, new List<string> { "cc@example.com" }, attachment);

                Assert.Empty(errors);
                ReceivedMessage received = Assert.Single(server.Received);
                // The envelope lists the To address before the Cc address.
                Assert.Equal(new[] { "to@example.com", "cc@example.com" }, received.Recipients);
                // The raw DATA text is parsed with MimeKit, so headers, body and attachment can be
                // checked separately.
                MimeMessage mail = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.Data)));
                Assert.Equal("sender@example.com", mail.From.Mailboxes.Single().Address);
                Assert.Equal("to@example.com", mail.To.Mailboxes.Single().Address);
                Assert.Equal("cc@example.com", mail.Cc.Mailboxes.Single().Address);
                Assert.Equal("Invoice 42", mail.Subject);
                // Trim drops the line breaks that end the text part.
                Assert.Equal("Please find attached.", mail.TextBody.Trim());
                MimePart part = (MimePart)mail.Attachments.Single();
                Assert.Equal(Path.GetFileName(attachment), part.FileName);
                MemoryStream content = new MemoryStream();
                // DecodeTo undoes the part's transfer encoding, so the bytes compare directly with
                // the text written to the file.
                part.Content.DecodeTo(content);
                Assert.Equal("attached text", Encoding.UTF8.GetString(content.ToArray()));
                Assert.False(File.Exists(attachment)); // a sent file is deleted
            }
        }

        // A commented-out setting in the settings file is passed over.
        [Fact]
        public void SendMailReadsASettingsFileWithACommentedOutSetting()
        {
            // Only a copy in a new temp folder is changed. The XML comment holding UseSSL True is
            // inserted as the first child of the settings element.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mailconfig" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "clsETSMTPFR.dll.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clsETSMTPFR.dll.config"))
                .Replace("<clsETSMTPFR.Properties.Settings>", "<clsETSMTPFR.Properties.Settings>\n      <!-- <setting name=\"UseSSL\" serializeAs=\"String\"><value>True</value></setting> -->"));
            using (SmtpSinkServer server = new SmtpSinkServer())
            {
                // The test expects no errors and one message at the plain sink, so the
                // commented-out value is not applied.
                Assert.Empty(Send(server.Port, new List<string> { "to@example.com" }, new List<string>(), NewAttachment("attached text"), folder));
                Assert.Single(server.Received);
            }
        }

        [Fact]
        public void SendMailWithoutRecipientSendsNothing()
        {
            using (SmtpSinkServer server = new SmtpSinkServer())
            {
                string attachment = NewAttachment("kept");
                List<string> errors = Send(server.Port, new List<string>(), new List<string>(), attachment);

                // An empty To list gives exactly one error, nothing reaches the sink, and the
                // attachment stays on disk.
                Assert.Equal(new[] { "To Address Blank" }, errors);
                Assert.Empty(server.Received);
                Assert.True(File.Exists(attachment));
            }
        }

        [Fact]
        public void SendMailToUnreachableServerReturnsErrorAndKeepsAttachment()
        {
            // Port 0 lets the system choose a free port. The test reads that port back, then stops
            // the listener so that connections to it are refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop(); // nothing listens on this port now

            string attachment = NewAttachment("kept");
            List<string> errors = Send(port, new List<string> { "to@example.com" }, new List<string>(), attachment);

            // Only that some error comes back is checked, not its wording. A failed send leaves
            // the attachment in place.
            Assert.NotEmpty(errors);
            Assert.True(File.Exists(attachment));
        }
    }
}
