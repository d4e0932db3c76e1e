// Stand-in für den Aktivierungsserver, den DialogLizenz unter ApiUrl anspricht.
// Er beantwortet die Status Anfrage und lehnt jede Funktion von SimpleActivation ab:
// Er vergibt nie eine Lizenz, und keine Einstellung ändert das.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Aktivierungsserver
{
    public static class Programm
    {
        /// <summary>
        /// Adresse, unter der der Server ohne Argument lauscht
        /// </summary>
        public const string StandardAdresse = "http://127.0.0.1:8765/";

        /// <summary>
        /// Funktionen von SimpleActivation, die der Server kennt (und ablehnt)
        /// </summary>
        private static readonly string[] Funktionen = { "GetLicense", "Verify", "Activate", "Deactivate", "SaveRegisterData" };

        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : StandardAdresse);
            listener.Start();
            Console.WriteLine("Aktivierungsserver (Stand-in) lauscht unter " + string.Join(" ", listener.Prefixes));

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var anfrage = JsonConvert.DeserializeObject<JObject>(body) ?? new JObject();
                var modul = (string)anfrage["Modul"];
                var funktion = (string)anfrage["Function"];
                Console.WriteLine("Modul=" + modul + " Function=" + funktion + " LicenseData=" + (anfrage["LicenseData"] ?? JValue.CreateNull()).ToString(Formatting.None));

                var antwort = new JObject { ["Status"] = false };
                if (modul == "Status")
                {
                    antwort["Status"] = true;
                    antwort["Message"] = "Der Aktivierungsserver ist erreichbar.";
                }
                else if (modul == "SimpleActivation" && Array.IndexOf(Funktionen, funktion) >= 0)
                {
                    antwort["Message"] = "Der Aktivierungsserver (Stand-in) lehnt die Funktion " + funktion + " ab.";
                }
                else
                {
                    antwort["Message"] = "Der Aktivierungsserver kennt das Modul '" + modul + "' mit der Funktion '" + funktion + "' nicht.";
                }

                var daten = Encoding.UTF8.GetBytes(antwort.ToString(Formatting.None));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = daten.Length;
                context.Response.OutputStream.Write(daten, 0, daten.Length);
                context.Response.Close();
            }
        }
    }
}
