/*
 * Checks a round trip of Lizenz through the Windows registry: a missing or empty value leaves
 * Status false and Item null, and a saved licence expired yesterday or without expiry date also
 * yields Status false, while its number and date survive.
 */
using System;
using System.Text;
using Microsoft.Win32;
using BeldeTro.Soap.Apps.Data;
using BeldeTro.Soap.Apps.Response;
using Xunit;

namespace Tests
{
    public class LizenzTests
    {
        /// <summary>
        /// Job 11: SaveToRegistry schreibt Base64 des JSON, LoadFromRegistry liest es und gibt nur für eine gültige Lizenz Status true
        /// </summary>
        [Fact]
        public void LoadFromRegistry_gibt_Status_false_ohne_gueltige_Lizenz()
        {
            // A fresh GUID subkey per run keeps values from earlier runs out of the test.
            var ordner = @"HKEY_CURRENT_USER\Software\LizenzdialogTests\" + Guid.NewGuid().ToString("N");
            var lizenz = new Lizenz();

            lizenz.LoadFromRegistry(ordner, "Fehlt");
            Assert.False(lizenz.Status);

            Registry.SetValue(ordner, "Leer", "");
            lizenz.LoadFromRegistry(ordner, "Leer");
            Assert.False(lizenz.Status);
            Assert.Null(lizenz.Item);

            foreach (var ablauf in new DateTime?[] { DateTime.Today.AddDays(-1), null })
            {
                new Lizenz { Item = new RestLizenz { LizenzNummer = "1234 - 567890 - 1234", ExpiredDate = ablauf } }.SaveToRegistry(ordner, "Lizenz");
                // Decoding Base64 and then UTF-8 shows the stored value is JSON text.
                var json = Encoding.UTF8.GetString(Convert.FromBase64String((string)Registry.GetValue(ordner, "Lizenz", null)));
                Assert.Contains("\"LizenzNummer\":\"1234 - 567890 - 1234\"", json);

                // The same instance is reused, so each load must replace the earlier Item.
                lizenz.LoadFromRegistry(ordner, "Lizenz");
                Assert.False(lizenz.Status);
                Assert.Equal("1234 - 567890 - 1234", lizenz.Item.LizenzNummer);
                Assert.Equal(ablauf, lizenz.Item.ExpiredDate);
            }
        }
    }
}
