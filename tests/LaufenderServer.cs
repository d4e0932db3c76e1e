using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Startet den Stand-in des Aktivierungsservers auf einem freien Port und sammelt seine Ausgabe
    /// </summary>
    public sealed class LaufenderServer : IDisposable
    {
        private readonly Process prozess;
        private readonly List<string> ausgabe = new List<string>();

        public LaufenderServer()
        {
            Adresse = FreieAdresse();
            prozess = Process.Start(new ProcessStartInfo("mono", "Aktivierungsserver.exe " + Adresse)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            prozess.OutputDataReceived += (s, e) => { if (e.Data != null) lock (ausgabe) ausgabe.Add(e.Data); };
            prozess.BeginOutputReadLine();
            SpinWait.SpinUntil(() => Anfragen().Any(), 20000);
        }

        public string Adresse { get; }

        /// <summary>
        /// Adresse auf diesem Rechner, unter der noch niemand lauscht
        /// </summary>
        public static string FreieAdresse()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Bisherige Zeilen der Ausgabe
        /// </summary>
        public List<string> Anfragen()
        {
            lock (ausgabe) return ausgabe.ToList();
        }

        /// <summary>
        /// Wartet kurz auf die Anfragen, die die Funktion enthalten, und gibt sie zurück
        /// </summary>
        public List<string> Anfragen(string funktion, int seit)
        {
            Func<List<string>> treffer = () => Anfragen().Skip(seit).Where(z => z.Contains(" Function=" + funktion + " ")).ToList();
            SpinWait.SpinUntil(() => treffer().Any(), 2000);
            return treffer();
        }

        public void Dispose()
        {
            prozess.Kill();
        }
    }
}
