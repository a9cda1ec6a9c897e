// Stand-in for a mail server (tests only): accepts SMTP on 127.0.0.1 and keeps each message
// that arrives, with its envelope, for the test to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    /// <summary>One message as it arrived: envelope sender, envelope recipients and the raw DATA.</summary>
    public class ReceivedMessage
    {
        public string From { get; set; }
        public List<string> Recipients { get; } = new List<string>();
        public string Data { get; set; }
    }

    public class SmtpSinkServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<ReceivedMessage> received = new List<ReceivedMessage>();

        /// <summary>Starts listening on 127.0.0.1 at a free port.</summary>
        public SmtpSinkServer()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public List<ReceivedMessage> Received
        {
            get { lock (received) return new List<ReceivedMessage>(received); }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                ReceivedMessage message = new ReceivedMessage();
                writer.WriteLine("220 localhost SMTP ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the first four characters pick the command, so any line starting with
                    // MAIL, RCPT and so on is taken as that command. An RFC 5321 server would
                    // reject an unknown verb instead.
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "EHLO":
                        case "HELO":
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "MAIL":
                            message = new ReceivedMessage { From = Address(line) };
                            writer.WriteLine("250 OK");
                            break;
                        // RCPT and DATA are accepted even without a MAIL first, so a message can
                        // be stored with a null From. An RFC 5321 server answers such out-of-order
                        // commands with 503.
                        case "RCPT":
                            message.Recipients.Add(Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "RSET":
                            message = new ReceivedMessage();
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            }
                            message.Data = data.ToString();
                            lock (received) received.Add(message);
                            message = new ReceivedMessage();
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        /// <summary>The address between the angle brackets of MAIL FROM:&lt;a&gt; or RCPT TO:&lt;a&gt;.</summary>
        private static string Address(string line)
        {
            int start = line.IndexOf('<');
            int end = line.IndexOf('>', start + 1);
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
