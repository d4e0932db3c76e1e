/*
 * Stores a license record in the Windows registry as Base64-encoded UTF-8 JSON. SaveToRegistry
 * serializes Item and writes it. LoadFromRegistry reads it back, decodes and deserializes it, then
 * sets Status and Message only when an expiry date exists and has not passed.
 */
using System;
using System.Management;
using System.Text;
using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;
using BeldeTro.Soap.Apps.Data;

namespace BeldeTro.Soap.Apps.Response
{
    public class Lizenz
    {
        public bool Status { get; set; } = false;
        public string Message { get; set; } = string.Empty;
        public RestLizenz Item { get; set; }

        public void LoadFromRegistry(string RegKey, string Key)
        {
            // Reset first so every early return leaves Status false, Message empty and Item null.
            Status = false;
            Message = "";
            Item = null;
            
            // Registry.GetValue returns null when the key or value is absent, so a missing license
            // keeps the cleared state.
            if (Registry.GetValue(RegKey, Key, null) == null)
                return;
            
            var lic_string = Decode(Registry.GetValue(RegKey, Key, "") + "");
            try
            {
                Item = Newtonsoft.Json.JsonConvert.DeserializeObject<RestLizenz>(lic_string);
            }
            catch
            {
                return;
            }
            
            if (Item == null)
                return;
            
            // Compared with today's date, so an expiry equal to today still passes while yesterday
            // fails.
            if (!Item.ExpiredDate.HasValue || Convert.ToDateTime(Item.ExpiredDate) < DateTime.Today)
                return;

            Status = true;
            Message = "OK";
        }
        
        public void SaveToRegistry(string RegKey, string Key)
        {
            var lic_string = Encode(Newtonsoft.Json.JsonConvert.SerializeObject(Item));
            Registry.SetValue(RegKey, Key, lic_string);
        }
        
        private string Encode(string str)
        {
            byte[] encbuff = System.Text.Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(encbuff);
        }

        private string Decode(string str)
        {
            byte[] decbuff = Convert.FromBase64String(str);
            return System.Text.Encoding.UTF8.GetString(decbuff);
        }
    }
}
