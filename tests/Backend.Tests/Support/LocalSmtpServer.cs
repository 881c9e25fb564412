/*
 * Runs a minimal SMTP listener on the loopback address at the given port. The constructor starts
 * it, and a background thread serves one connection at a time. Each connection gets a 220
 * greeting, and every command gets 250 OK except DATA and QUIT. The text sent after DATA, up to a
 * lone ".", is stored in Messages with the last RCPT TO address. Dispose stops the listener, which
 * makes the waiting accept throw so the thread returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Backend.Tests.Support
{
    /// <summary>An SMTP listener on 127.0.0.1 that accepts every message and keeps what it was sent (envelope recipients and the message text).</summary>
    public sealed class LocalSmtpServer : IDisposable
    {
        private readonly TcpListener _listener;
        /// <summary>
        /// Each entry pairs a recipient (null if DATA came before any RCPT TO) with the message
        /// text; the server thread adds under a lock on this list, so readers should lock it too.
        /// </summary>
        public readonly List<KeyValuePair<string, string>> Messages = new List<KeyValuePair<string, string>>();

        public LocalSmtpServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 localhost");
                    string recipient = null, line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var command = line.ToUpperInvariant();
                        if (command.StartsWith("RCPT TO:")) { recipient = line.Substring(8).Trim(' ', '<', '>'); writer.WriteLine("250 OK"); }
                        else if (command == "DATA")
                        {
                            writer.WriteLine("354 End with .");
                            var text = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".") text.AppendLine(line);
                            lock (Messages) Messages.Add(new KeyValuePair<string, string>(recipient, text.ToString()));
                            writer.WriteLine("250 OK");
                        }
                        else if (command == "QUIT") { writer.WriteLine("221 Bye"); break; }
                        else writer.WriteLine("250 OK");
                    }
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
