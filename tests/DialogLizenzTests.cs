using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using BeldeTro.Soap.Apps;
using BeldeTro.Soap.Apps.Data;
using BeldeTro.Soap.Apps.Response;
using DevExpress.XtraTab;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Die Aufgaben des Dialogs, wie ein Host Programm ihn nutzt, mit dem Stand-in des Aktivierungsservers
    /// </summary>
    public class DialogLizenzTests : IClassFixture<LaufenderServer>
    {
        private const string Ablehnung = "Der Aktivierungsserver (Stand-in) lehnt die Funktion ";
        private readonly LaufenderServer server;
        /// <summary>
        /// Number of log entries already present when this instance was built. xUnit builds a new
        /// instance for each test while the fixture stays shared, so Anfragen(..., seit) sees only
        /// this test's requests.
        /// </summary>
        private readonly int seit;

        public DialogLizenzTests(LaufenderServer server)
        {
            this.server = server;
            seit = server.Anfragen().Count;
        }

        #region Hilfen

        /// <summary>
        /// A fresh GUID in "N" format (32 hex digits, no dashes) gives each dialog an empty
        /// registry folder, so it finds no license from another test. Without an argument the
        /// dialog talks to the fixture's server. ShopUrl stays unset, which Job9 relies on.
        /// </summary>
        private DialogLizenz NeuerDialog(string apiUrl = null)
        {
            return new DialogLizenz
            {
                ApiUrl = apiUrl ?? server.Adresse,
                ApiToken = "Test-Token",
                RegistryFolder = @"HKEY_CURRENT_USER\Software\LizenzdialogTests\" + Guid.NewGuid().ToString("N"),
                RegistryKey = "Lizenz",
                DisplayProduktName = "Testprogramm",
                ProduktName = "Test",
                ProduktID = 1234,
                PartnerID = 7,
                ClientUniqID = "Arbeitsplatz-1"
            };
        }

        /// <summary>
        /// Speichert eine abgelaufene Lizenz mit der Lizenz Klasse des Projektes und gibt den gespeicherten Wert zurück
        /// </summary>
        private static string AbgelaufeneLizenzSpeichern(DialogLizenz dialog, bool demo = true, string arbeitsplatz = "Arbeitsplatz-1", DateTime? pruefen = null)
        {
            // ExpiredDate lies three days before today, so the license is already expired. With
            // the defaults it is a demo for the same workstation as NeuerDialog and has no
            // VerifyDate. The returned registry string lets tests assert that the dialog left it
            // untouched.
            new Lizenz
            {
                Item = new RestLizenz { ClientUniqID = arbeitsplatz, ProduktID = 1234, IsDemo = demo, ExpiredDate = DateTime.Today.AddDays(-3), VerifyDate = pruefen }
            }.SaveToRegistry(dialog.RegistryFolder, dialog.RegistryKey);
            return Gespeichert(dialog);
        }

        private static string Gespeichert(DialogLizenz dialog)
        {
            // Reads the raw stored value. Tests expect "" after the dialog has discarded a
            // license; null would mean the value is missing entirely.
            return (string)Registry.GetValue(dialog.RegistryFolder, dialog.RegistryKey, null);
        }

        /// <summary>
        /// Ruft die Funktion auf und führt währenddessen die Schritte nacheinander am jeweils obersten offenen Fenster aus
        /// </summary>
        private static void Bedienen(Action aufruf, params Action<Form>[] schritte)
        {
            // Steps run in queue order, at most one per timer tick. The Windows Forms timer fires
            // only while a message loop runs, here the loop of the modal window that aufruf opens.
            // A step that opens another modal window blocks inside it, and that window's own loop
            // keeps the ticks coming.
            var offen = new Queue<Action<Form>>(schritte);
            var uhr = Stopwatch.StartNew();
            var zuLange = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Application.OpenForms lists windows in the order they were opened, so the
                    // last visible one is the innermost modal window, such as a message box above
                    // the dialog.
                    var fenster = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (fenster != null && offen.Count > 0)
                    {
                        // Erst nach dem Tick ausführen, damit der Timer auch in einem neuen modalen Fenster weiterläuft
                        var schritt = offen.Dequeue();
                        fenster.BeginInvoke(new Action(() => schritt(fenster)));
                    }
                    else if (fenster != null && uhr.ElapsedMilliseconds > 20000)
                    {
                        zuLange = true;
                        fenster.Close();
                    }
                };
                timer.Start();
                aufruf();
            }
            // Steps left over mean the windows closed earlier than the test expected, for example
            // when LoadLicenseData returns without showing the dialog.
            Assert.Empty(offen);
            Assert.False(zuLange, "Ein Fenster blieb offen");
        }

        private static Control Element(Form fenster, string name)
        {
            // Searches all nested controls. Single throws when the name is missing or appears
            // twice, so each name a test uses must be unique within that window.
            return fenster.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// PerformClick only clicks a button that can be selected, so a disabled or hidden button
        /// is skipped without an error.
        /// </summary>
        private static void Klicken(Form fenster, string name)
        {
            ((Button)Element(fenster, name)).PerformClick();
        }

        /// <summary>
        /// Wählt die Seite so, wie der Benutzer ihren Reiter anklickt
        /// </summary>
        private static void SeiteWaehlen(Form fenster, string name)
        {
            // Only pages currently in TabPages can be found, so the name of a page whose tab is
            // hidden makes Single throw.
            var seiten = (XtraTabControl)Element(fenster, "TabControl_Manager");
            seiten.SelectedTab = seiten.TabPages.Cast<TabPage>().Single(s => s.Name == name);
        }

        /// <summary>
        /// Lädt die Lizenz, liest die Demo Seite des geöffneten Dialogs und schließt ihn mit "Beenden"
        /// </summary>
        private static (string Text, string Knopf, string[] Seiten) DemoSeiteLesen(DialogLizenz dialog)
        {
            // If the step never runs, the value stays at its default of nulls; Bedienen then fails
            // the test before the value is used.
            var seite = default((string, string, string[]));
            Bedienen(dialog.LoadLicenseData, f =>
            {
                // Names of the pages whose tabs are shown, in tab order; for example, only
                // TabPage_Demo when no license could be obtained (Job1).
                var seiten = ((XtraTabControl)Element(f, "TabControl_Manager")).TabPages.Cast<TabPage>().Select(s => s.Name).ToArray();
                seite = (Element(f, "LabelDemo").Text, Element(f, "CmdDemo").Text, seiten);
                Klicken(f, "CmdCancelDemo");
            });
            return seite;
        }

        #endregion

        #region Aufgaben

        [Fact]
        public void Job1_ohne_Lizenz_zeigt_der_Dialog_die_Ablehnung_des_Servers()
        {
            using (var dialog = NeuerDialog())
            {
                var seite = DemoSeiteLesen(dialog);

                Assert.Contains("konnte keine Demo Lizenz", seite.Text);
                Assert.Contains("Problem: " + Ablehnung + "GetLicense ab.", seite.Text);
                Assert.Equal("Erneut versuchen", seite.Knopf);
                Assert.Equal(new[] { "TabPage_Demo" }, seite.Seiten);
                Assert.False(dialog.IsLicenseOK);
                Assert.Equal("", Gespeichert(dialog));
                // The request's LicenseData carries the dialog's ClientUniqID.
                Assert.Contains("\"ClientUniqID\":\"Arbeitsplatz-1\"", server.Anfragen("GetLicense", seit).Single());
            }
        }

        [Fact]
        public void Job2_Erneut_versuchen_zeigt_die_neue_Antwort_des_Servers()
        {
            // Starts with an address from FreieAdresse, which CanConnect rejects in Job4, so the
            // first attempt fails without any server message.
            using (var dialog = NeuerDialog(LaufenderServer.FreieAdresse()))
            {
                string vorher = null, nachher = null;
                Bedienen(dialog.LoadLicenseData, f =>
                {
                    vorher = Element(f, "LabelDemo").Text;
                    // ApiUrl is changed while the dialog is open, and the retry through CmdDemo
                    // reaches the fixture's server, so the dialog reads ApiUrl anew on each
                    // attempt.
                    dialog.ApiUrl = server.Adresse;
                    Klicken(f, "CmdDemo");
                }, f =>
                {
                    nachher = Element(f, "LabelDemo").Text;
                    Klicken(f, "CmdCancelDemo");
                });

                Assert.Contains("konnte keine Demo Lizenz", vorher);
                Assert.DoesNotContain(Ablehnung, vorher);
                Assert.Contains("Problem: " + Ablehnung + "GetLicense ab.", nachher);
                // Exactly one GetLicense reached the fixture, the retry, because the first attempt
                // went to the other address.
                Assert.Single(server.Anfragen("GetLicense", seit));
            }
        }

        [Theory]
        [InlineData("TabPage_Demo", "CmdCancelDemo")]
        [InlineData("TabPage_Activation", "CmdCancelActivate")]
        [InlineData("TabPage_Order", "CmdCancelOrder")]
        public void Job3_Beenden_schliesst_den_Dialog_auf_jeder_Seite(string seite, string knopf)
        {
            using (var dialog = NeuerDialog())
            {
                // An expired demo license makes all three tabs visible (see Job5), so each page
                // can be selected.
                AbgelaufeneLizenzSpeichern(dialog);
                Bedienen(dialog.LoadLicenseData, f =>
                {
                    SeiteWaehlen(f, seite);
                    Klicken(f, knopf);
                });

                // Every cancel button hides the dialog, and LoadLicenseData returns with the
                // license still not OK.
                Assert.False(dialog.Visible);
                Assert.False(dialog.IsLicenseOK);
            }
        }

        [Fact]
        public void Job4_CanConnect_nur_wenn_der_Server_antwortet()
        {
            using (var dialog = NeuerDialog())
            {
                // True against the running fixture server, false once ApiUrl points to an address
                // from FreieAdresse.
                Assert.True(dialog.CanConnect());
                dialog.ApiUrl = LaufenderServer.FreieAdresse();
                Assert.False(dialog.CanConnect());
            }
        }

        [Fact]
        public void Job5_abgelaufene_Demo_Lizenz_bleibt_und_zeigt_ihr_Ende()
        {
            using (var dialog = NeuerDialog())
            {
                // An expired demo without a VerifyDate is shown as it is. The page gives its end
                // date in the current culture's long date format ("D") and all three tabs appear.
                // No GetLicense request is sent, and the registry value stays unchanged.
                var gespeichert = AbgelaufeneLizenzSpeichern(dialog);
                var seite = DemoSeiteLesen(dialog);

                Assert.Contains("Die Demo Lizenz ist gültig bis: " + DateTime.Today.AddDays(-3).ToString("D"), seite.Text);
                Assert.Equal("Demo weiter testen", seite.Knopf);
                Assert.Equal(new[] { "TabPage_Demo", "TabPage_Activation", "TabPage_Order" }, seite.Seiten);
                Assert.Equal(gespeichert, Gespeichert(dialog));
                Assert.Empty(server.Anfragen("GetLicense", seit));
            }
        }

        [Fact]
        public void Job6_faellige_Lizenz_wird_beim_Server_geprueft_und_bleibt()
        {
            using (var dialog = NeuerDialog())
            {
                var gespeichert = AbgelaufeneLizenzSpeichern(dialog, pruefen: DateTime.Today.AddDays(-1));
                DemoSeiteLesen(dialog);

                var anfragen = server.Anfragen().Skip(seit).ToList();
                Assert.StartsWith("Modul=Status ", anfragen[0]);
                Assert.StartsWith("Modul=SimpleActivation Function=Verify ", anfragen[1]);
                Assert.Equal(Ablehnung + "Verify ab.", dialog.SoapMessage);
                Assert.Equal(gespeichert, Gespeichert(dialog));
                Assert.True(dialog.LizenzItem.IsDemo);
            }
        }

        [Fact]
        public void Job7_Demo_weiter_testen_nach_Ablauf_bleibt_im_Dialog()
        {
            using (var dialog = NeuerDialog())
            {
                AbgelaufeneLizenzSpeichern(dialog);
                string meldung = null;
                var offen = false;
                // After the demo period, CmdDemo opens a message box instead of closing the
                // dialog. Closing that box returns to the dialog, which is then the top window
                // again, so step three compares it with dialog.
                Bedienen(dialog.LoadLicenseData, f => Klicken(f, "CmdDemo"), f =>
                {
                    meldung = Element(f, "Meldung").Text;
                    f.Close();
                }, f =>
                {
                    offen = f == dialog;
                    Klicken(f, "CmdCancelDemo");
                });

                Assert.StartsWith("Der Demo-Zeitraum ist beendet!", meldung);
                Assert.True(offen);
                Assert.False(dialog.IsLicenseOK);
            }
        }

        [Fact]
        public void Job8_Aktivierung_sendet_alle_Felder_und_zeigt_die_Ablehnung()
        {
            // Keys are both control names and LicenseData keys. The number starts with 1234 like
            // ProduktID; the rule test shows that 9999 in that place is rejected as unsuited to
            // the product.
            var eingaben = new Dictionary<string, string>
            {
                ["LizenzNummer"] = "1234 - 567890 - 1234",
                ["RegName1"] = "Erika Mustermann",
                ["RegName2"] = "Buchhaltung",
                ["RegStrasse"] = "Hauptstraße 1",
                ["RegPLZ"] = "12345",
                ["RegOrt"] = "Musterstadt",
                ["RegLand"] = "Österreich",
                ["RegTelefon"] = "0123 45678",
                ["RegEMail"] = "erika@example.com"
            };
            using (var dialog = NeuerDialog())
            {
                var gespeichert = AbgelaufeneLizenzSpeichern(dialog);
                string meldung = null;
                Bedienen(dialog.LoadLicenseData, f =>
                {
                    SeiteWaehlen(f, "TabPage_Activation");
                    foreach (var eingabe in eingaben)
                        Element(f, eingabe.Key).Text = eingabe.Value;
                    Klicken(f, "CmdActivate");
                }, f =>
                {
                    meldung = Element(f, "Meldung").Text;
                    f.Close();
                }, f => Klicken(f, "CmdCancelActivate"));

                Assert.Equal(Ablehnung + "Activate ab.", meldung);
                var zeile = server.Anfragen("Activate", seit).Single();
                // LicenseData is the last part of the log line and is written as compact JSON, so
                // everything after the marker parses as one object.
                var daten = JObject.Parse(zeile.Substring(zeile.IndexOf("LicenseData=") + "LicenseData=".Length));
                foreach (var eingabe in eingaben)
                    Assert.Equal(eingabe.Value, (string)daten[eingabe.Key]);
                Assert.Equal("Arbeitsplatz-1", (string)daten["ClientUniqID"]);
                Assert.Equal(gespeichert, Gespeichert(dialog));
                // A rejected activation neither changes the stored value nor copies the entered
                // number into LizenzItem.
                Assert.Equal("", dialog.LizenzItem.LizenzNummer);
            }
        }

        [Fact]
        public void Job9_Shop_ohne_Adresse_zeigt_eine_Fehlermeldung()
        {
            // NeuerDialog sets no ShopUrl, so CmdOrder ends in an error message box instead of
            // opening the shop page.
            using (var dialog = NeuerDialog())
            {
                AbgelaufeneLizenzSpeichern(dialog);
                string meldung = null;
                Bedienen(dialog.LoadLicenseData, f =>
                {
                    SeiteWaehlen(f, "TabPage_Order");
                    Klicken(f, "CmdOrder");
                }, f =>
                {
                    meldung = Element(f, "Meldung").Text;
                    f.Close();
                }, f => Klicken(f, "CmdCancelOrder"));

                Assert.StartsWith("Beim Versuch die Online Shop Seite aufzurufen ist ein Problem aufgetreten.", meldung);
            }
        }

        #endregion

        #region Regeln

        [Theory]
        [InlineData("Anderer-Arbeitsplatz", true)]
        [InlineData("Arbeitsplatz-1", false)]
        public void Gespeicherte_Lizenz_eines_anderen_Arbeitsplatzes_oder_abgelaufene_Vollversion_wird_verworfen(string arbeitsplatz, bool demo)
        {
            // Both cases store an expired license that may not stay: a demo bound to another
            // workstation, or an expired full version of this one. Each is discarded, leaving ""
            // in the registry. The dialog then asks the server once for a new license and shows
            // the retry button.
            using (var dialog = NeuerDialog())
            {
                AbgelaufeneLizenzSpeichern(dialog, demo, arbeitsplatz);
                Assert.Equal("Erneut versuchen", DemoSeiteLesen(dialog).Knopf);
                Assert.Single(server.Anfragen("GetLicense", seit));
                Assert.Equal("", Gespeichert(dialog));
            }
        }

        [Theory]
        [InlineData("", "Erika", "Geben Sie Ihre Lizenznummer für dieses Produkt ein.")]
        [InlineData("9999 - 567890 - 1234", "Erika", "Diese Lizenznummer ist nicht für das Produkt geeignet.")]
        [InlineData("1234 - 567890 - 1234", " ", "Für die Registrierung wird ein Name oder eine Firmenname benötigt.")]
        [InlineData("1234 - 567890 - 1234", "Erika", "Damit Sie Informationen für dieses Produkt erhalten können, ist eine E-Mail Adresse erforderlich.")]
        public void Aktivierung_lehnt_unvollstaendige_Eingaben_ab(string nummer, string name, string erwartet)
        {
            // Each case passes the checks that the earlier cases fail. A name of only a space
            // counts as missing. The e-mail message, which appears with EnabledRegisterNewLetter
            // set, comes only once number and name pass. None of the cases sends Activate.
            using (var dialog = NeuerDialog())
            {
                dialog.EnabledRegisterNewLetter = true;
                AbgelaufeneLizenzSpeichern(dialog);
                string meldung = null;
                Bedienen(dialog.LoadLicenseData, f =>
                {
                    SeiteWaehlen(f, "TabPage_Activation");
                    Element(f, "LizenzNummer").Text = nummer;
                    Element(f, "RegName1").Text = name;
                    Klicken(f, "CmdActivate");
                }, f =>
                {
                    meldung = Element(f, "Meldung").Text;
                    f.Close();
                }, f => Klicken(f, "CmdCancelActivate"));

                Assert.Equal(erwartet, meldung);
                Assert.Empty(server.Anfragen("Activate", seit));
            }
        }

        #endregion
    }
}
