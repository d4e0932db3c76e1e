/*
 * Carries one license between the dialog, the activation server and the registry; the property
 * names appear as keys of the LicenseData JSON the dialog sends. Strings start empty and dates
 * start null, so an unset text field is never a null string.
 */
using System;

namespace BeldeTro.Soap.Apps.Data
{
    /// <summary>
    /// Lizenzdaten, wie sie mit dem Aktivierungsserver ausgetauscht und in der Registry gespeichert werden
    /// </summary>
    public class RestLizenz
    {
        /// <summary>
        /// A stored license whose value differs from the dialog's ClientUniqID is discarded when
        /// loaded.
        /// </summary>
        public string ClientUniqID { get; set; } = string.Empty;
        public string ClientComputerName { get; set; } = string.Empty;
        public string ClientComputerOS { get; set; } = string.Empty;
        public int PartnerID { get; set; } = 0;
        public int ProduktID { get; set; } = 0;
        public string LizenzNummer { get; set; } = string.Empty;
        public string ProduktName { get; set; } = string.Empty;
        public string ProduktTitle { get; set; } = string.Empty;
        public string ProduktVersion { get; set; } = string.Empty;
        public DateTime? ActivationDate { get; set; } = null;
        public DateTime? ExpiredDate { get; set; } = null;
        /// <summary>
        /// A past date makes the dialog check the license with the server before using it; null
        /// skips that check.
        /// </summary>
        public DateTime? VerifyDate { get; set; } = null;
        public bool VerifyDateRequired { get; set; } = false;
        public int ExpiredMonth { get; set; } = 0;
        /// <summary>
        /// Decides what happens after ExpiredDate: an expired demo is kept and shown, while an
        /// expired full version is discarded.
        /// </summary>
        public bool IsDemo { get; set; } = false;
        public bool IsKaufVersion { get; set; } = false;
        public int RestLaufZeit { get; set; } = 0;
        public string RegName1 { get; set; } = string.Empty;
        public string RegName2 { get; set; } = string.Empty;
        public string RegStrasse { get; set; } = string.Empty;
        public string RegPLZ { get; set; } = string.Empty;
        public string RegOrt { get; set; } = string.Empty;
        public string RegLand { get; set; } = string.Empty;
        public string RegTelefon { get; set; } = string.Empty;
        public string RegEMail { get; set; } = string.Empty;
        public bool RegNewsLetter { get; set; } = false;
    }
}
