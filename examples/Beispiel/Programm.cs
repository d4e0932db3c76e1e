using System;
using BeldeTro.Soap.Apps;

namespace Beispiel
{
    /// <summary>
    /// Kürzestes Host Programm: prüft die Lizenz und zeigt den Dialog, wenn keine gültige Lizenz gefunden wird
    /// </summary>
    public static class Programm
    {
        /// <summary>
        /// The dialog is a Windows Forms window, which needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var dialog = new DialogLizenz
            {
                ApiUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/",
                ApiToken = "Beispiel-Token",
                RegistryFolder = @"HKEY_CURRENT_USER\Software\Lizenzdialog Beispiel",
                RegistryKey = "Lizenz",
                DisplayProduktName = "Beispiel Programm",
                ProduktName = "Beispiel",
                ProduktTitle = "Beispiel Programm",
                ProduktVersion = "1.0",
                ProduktID = 1234,
                PartnerID = 1,
                ShopUrl = "https://example.com/shop",
                ClientUniqID = Environment.MachineName,
                DemoExpiredMonth = 1
            };

            dialog.LoadLicenseData();

            Console.WriteLine("IsLicenseOK: " + dialog.IsLicenseOK);
            Console.WriteLine("SoapMessage: " + dialog.SoapMessage);
            return dialog.IsLicenseOK ? 0 : 1;
        }
    }
}
