// Stand-in for the shop's mail provider's POP3 server, that MailForm reads the POS's inbox from: POP3 over TLS for one account,
// serving the .eml files of a folder (read at each session, by file name) as the messages.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace BackOffice
{
    public static class Pop3
    {
        private static X509Certificate2 _certificate;
        private static string _folder;
        private static string _account;

        /// <summary>
        /// Listens on port for host; account is "user:password". The certificate made for host is written to certificateFile (PEM).
        /// </summary>
        public static void Start(int port, string host, string folder, string account, string certificateFile)
        {
            _folder = folder;
            _account = account;
            Directory.CreateDirectory(folder);
            using (var rsa = RSA.Create(2048))
            {
                //a name of its own at each start, so that cert-sync files it beside (not over) the one of an earlier start
                var request = new CertificateRequest("CN=" + host + ", OU=" + DateTime.Now.Ticks, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                IPAddress ip;
                if (IPAddress.TryParse(host, out ip)) names.AddIpAddress(ip); else names.AddDnsName(host);
                request.CertificateExtensions.Add(names.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
                _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
                File.WriteAllText(certificateFile, certificate.ExportCertificatePem() + "\n");
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Session(client));
                }
            }) { IsBackground = true }.Start();
        }

        private static void Session(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream()))
                {
                    ssl.AuthenticateAsServer(_certificate);
                    var reader = new StreamReader(ssl, Encoding.ASCII);
                    var writer = new StreamWriter(ssl, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("+OK POP3 ready");
                    string user = null;
                    string[] files = null;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Split(new[] { ' ' }, 2);
                        string command = words[0].ToUpperInvariant(), argument = words.Length > 1 ? words[1] : "";
                        Program.Log("pop3", command == "PASS" ? "PASS ***" : line);
                        int n;
                        if (command == "QUIT")
                        {
                            writer.WriteLine("+OK bye");
                            return;
                        }
                        if (command == "USER")
                        {
                            user = argument;
                            writer.WriteLine("+OK");
                        }
                        else if (command == "PASS")
                        {
                            if (user + ":" + argument == _account)
                            {
                                files = Directory.GetFiles(_folder, "*.eml");
                                Array.Sort(files, StringComparer.Ordinal);
                                writer.WriteLine("+OK " + files.Length + " messages");
                            }
                            else
                                writer.WriteLine("-ERR invalid user name or password");
                        }
                        else if (files == null)
                            writer.WriteLine("-ERR not logged in");
                        else if (command == "STAT")
                        {
                            long size = 0;
                            foreach (string file in files) size += new FileInfo(file).Length;
                            writer.WriteLine("+OK " + files.Length + " " + size);
                        }
                        else if (command == "RETR" && int.TryParse(argument, out n) && n >= 1 && n <= files.Length)
                        {
                            string[] lines = File.ReadAllLines(files[n - 1]);
                            writer.WriteLine("+OK message follows");
                            foreach (string text in lines)
                                writer.WriteLine(text.StartsWith(".") ? "." + text : text);
                            writer.WriteLine(".");
                        }
                        else
                            writer.WriteLine("-ERR unknown command or no such message");
                    }
                }
            }
            catch (Exception e)
            {
                Program.Log("pop3", "error " + e.Message);
            }
        }
    }
}
