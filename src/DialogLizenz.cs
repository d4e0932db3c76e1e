/*
 * Manages a product license in a dialog form. It loads a stored license record from the Windows
 * registry, checks or requests licenses through a JSON REST API, and shows a demo, activation or
 * purchase tab to match the result. The caller sets the configuration properties and then calls
 * LoadLicenseData. LoadLicenseData reads the registry, drops unusable records, requests a demo
 * license when none is left, and hands over to VerifyLicense. VerifyLicense re-checks the license
 * online when it is due, writes LizenzItem back to the registry and arranges the tabs. Every
 * server call posts a Request through ExecuteRequest and records the outcome in SoapStatus and
 * SoapMessage, which the calling code reads right afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Newtonsoft.Json;
using Microsoft.Win32;
using RestSharp;
using System.Diagnostics;

using BeldeTro.Soap.Apps.Data;


namespace BeldeTro.Soap.Apps
{

	/// <summary>
	/// The state that decides the outcome is LizenzItem, the license record currently held.
	/// IsLicenseOK is the result a caller reads after LoadLicenseData returns or after the dialog
	/// closes.
	/// </summary>
	public class DialogLizenz : XtraForm
	{
		#region Declarations

		#region Local Classes

		/// <summary>
		/// REST Request
		/// </summary>
		internal class Request
		{
			/// <summary>
			/// API Token für den Zugriff auf den API Server
			/// </summary>
			public string ApiToken { get; set; } = string.Empty;
			/// <summary>
			/// Name des API Modules mit dem gearbeitet werden soll
			/// </summary>
			public string Modul { get; set; } = string.Empty;
			/// <summary>
			/// Name der API Funktion die genutzt werden soll
			/// </summary>
			public string Function { get; set; } = string.Empty;
			/// <summary>
			/// Lizenzierungsdaten
			/// </summary>
			public RestLizenz LicenseData { get; set; } = null;
		}

		/// <summary>
		/// REST Response
		/// </summary>
		internal class Response
		{
			/// <summary>
			/// Status des REST Response
			/// </summary>
			public bool Status { get; set; } = false;
			/// <summary>
			/// Nachricht zum Status des REST Response
			/// </summary>
			public string Message { get; set; } = string.Empty;
			/// <summary>
			/// Lizenzierungsdaten
			/// </summary>
			public RestLizenz Item { get; set; } = null;
		}
		#endregion

		#region Controls
		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Has two roles, switched by its Tag. When VerifyLicense sets the Tag to "RELOAD", the
		/// button retries the demo license request. When the Tag is null, the button continues the
		/// demo.
		/// </summary>
		internal DevExpress.XtraEditors.SimpleButton CmdDemo;
		internal DevExpress.XtraEditors.SimpleButton CmdOrder;
		internal DevExpress.XtraEditors.SimpleButton CmdCancelActivate;
		internal DevExpress.XtraEditors.SimpleButton CmdCancelDemo;
		private DevExpress.XtraTab.XtraTabControl TabControl_Manager;
		private DevExpress.XtraTab.XtraTabPage TabPage_Demo;
		private DevExpress.XtraTab.XtraTabPage TabPage_Activation;
		private DevExpress.XtraTab.XtraTabPage TabPage_Order;
		internal DevExpress.XtraEditors.SimpleButton CmdActivate;
		internal DevExpress.XtraEditors.SimpleButton CmdCancelOrder;
		internal DevExpress.XtraEditors.SimpleButton CmdDeactivate;
		/// <summary>
		/// The designer mask limits input to four digits, six digits and four digits, separated by
		/// " - ". ValidateActivationData also requires the value to start with ProduktID.
		/// </summary>
		internal DevExpress.XtraEditors.TextEdit LizenzNummer;
		private DevExpress.XtraEditors.LabelControl LizenzNummerLabel;
		private DevExpress.XtraEditors.GroupControl RegisterDatenGroup;
		private DevExpress.XtraEditors.TextEdit RegOrt;
		private DevExpress.XtraEditors.TextEdit RegEMail;
		private DevExpress.XtraEditors.LabelControl StrasseLabel;
		private DevExpress.XtraEditors.LabelControl Name2Label;
		private DevExpress.XtraEditors.LabelControl PLZLabel;
		private DevExpress.XtraEditors.LabelControl Name1Label;
		private DevExpress.XtraEditors.TextEdit RegName2;
		private DevExpress.XtraEditors.TextEdit RegName1;
		private DevExpress.XtraEditors.TextEdit RegStrasse;
		private DevExpress.XtraEditors.LabelControl EMailLabel;
		private DevExpress.XtraEditors.TextEdit RegPLZ;
		private DevExpress.XtraEditors.ComboBoxEdit RegLand;
		private DevExpress.XtraEditors.LabelControl TelefonLabel;
		private DevExpress.XtraEditors.LabelControl LandLabel;
		private DevExpress.XtraEditors.TextEdit RegTelefon;
		private DevExpress.XtraEditors.CheckEdit RegNewsLetter;
		private DevExpress.XtraEditors.LabelControl LabelDemo;
		private DevExpress.XtraEditors.LabelControl LabelOrder;

		#endregion

		#region Properties

		/// <summary>
		/// SOAP / REST Meldung
		/// </summary>
		public string SoapMessage { get; private set; } = string.Empty;

		/// <summary>
		/// Lizenzdaten URL des verwendeten Online Shop
		/// </summary>
		public string ShopUrl { get; set; } = string.Empty;

		/// <summary>
		/// REST Api URL
		/// </summary>
		public string ApiUrl { get; set; } = string.Empty;

		/// <summary>
		/// API Token für die Anbindung an den Partner API Server
		/// </summary>
		public string ApiToken { get; set; } = string.Empty;

		/// <summary>
		/// Registry Ordner für die Produktlizenzierung
		/// </summary>
		public string RegistryFolder { get; set; } = string.Empty;

		/// <summary>
		/// Registry Key für die Produktlizenzierung
		/// </summary>
		public string RegistryKey { get; set; } = string.Empty;

		/// <summary>
		/// Anzeige Name des lizenzierten Produktes
		/// </summary>
		public string DisplayProduktName { get; set; } = string.Empty;
		
		/// <summary>
		/// Name des lizenzierten Produktes
		/// </summary>
		public string ProduktName { get; set; } = string.Empty;

		/// <summary>
		/// Title des lizenzierten Produktes
		/// </summary>
		public string ProduktTitle { get; set; } = string.Empty;

		/// <summary>
		/// Version des lizenzierten Produktes
		/// </summary>
		public string ProduktVersion { get; set; } = string.Empty;

		/// <summary>
		/// Dauer in Monaten für die Demo Lizenz
		/// </summary>
		public int DemoExpiredMonth { get; set; } = 1;

		/// <summary>
		/// Unique ID des Arbeitsplatzes über welchen der Zugriff auf die REST API erfolgt
		/// </summary>
		public string ClientUniqID { get; set; } = "";

		/// <summary>
		/// Rechnername des Arbeitsplatzes über welchen der Zugriff auf die REST API erfolgt
		/// </summary>
		public string ClientComputerName { get; private set; } = Environment.MachineName;

		/// <summary>
		/// OS des Arbeitsplatzes über welchen der Zugriff auf die REST API erfolgt
		/// </summary>
		public string ClientComputerOS { get; private set; } = Environment.OSVersion.ToString();


		/// <summary>
		/// Gibt den Status der Bearbeitung an
		/// </summary>
		public bool IsLicenseOK { get; private set; } = false;

		/// <summary>
		/// Gibt den Status der REST Verarbeitung an
		/// </summary>
		public bool SoapStatus { get; private set; } = false;

		/// <summary>
		/// ID des Partner
		/// </summary>
		public int PartnerID { get; set; }

		/// <summary>
		/// ID des lizensierten Produktes
		/// </summary>
		public int ProduktID { get; set; }

		/// <summary>
		/// Lizenz Item / geladene Lizenzdaten 
		/// </summary>
		public RestLizenz LizenzItem { get; private set; } = null;

		#endregion

		#region Constructor and Cleanup

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DialogLizenz()
		{
			// InitializeComponent must run first, because InitCommands attaches handlers to the
			// buttons it creates.
			InitializeComponent();
			InitCommands();
		}
		#endregion

		#region Default funktions

		/// <summary>
		/// Klasse Initialisieren
		/// </summary>
		private void InitCommands()
		{
			#region Events
			CmdDemo.Click += new EventHandler(this.OnClick_Demo);
			// All three cancel buttons share one handler, so the rule about IsLicenseOK is the
			// same on every tab.
			CmdCancelActivate.Click += new EventHandler(this.OnClick_Cancel);
			CmdCancelDemo.Click += new EventHandler(this.OnClick_Cancel);
			CmdCancelOrder.Click += new EventHandler(this.OnClick_Cancel);
			CmdOrder.Click += new EventHandler(this.OnClick_Order);
			CmdDeactivate.Click += new EventHandler(this.OnClick_DeActivate);
			CmdActivate.Click += new EventHandler(this.OnClick_Activate);
			#endregion
		}

		/// <summary>
		/// Shop URL aufrufen
		/// </summary>
		/// <param name="sender">Auslösendes Object</param>
		/// <param name="e">EventArgs</param>
		private void OnClick_Order(object sender, EventArgs e)
		{
			// Starts a process with ShopUrl as its file name so that the shop page opens. An
			// exception from this, for example with an empty ShopUrl, is caught and shown together
			// with its message.
			try
			{
				Process p = new Process { StartInfo = { FileName = ShopUrl } };
				p.Start();
			}
			catch (Exception e1)
			{
				XtraMessageBox.Show("Beim Versuch die Online Shop Seite aufzurufen ist ein Problem aufgetreten." + Environment.NewLine + Environment.NewLine + e1.Message, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Button Click Event
		/// </summary>
		/// <param name="sender">Auslösendes Object</param>
		/// <param name="e">EventArgs</param>
		private void OnClick_Demo(object sender, EventArgs e)
		{
			// The "RELOAD" case only occurs when no license record could be obtained. Otherwise
			// the demo continues unless ExpiredDate lies strictly before today. A demo expiring
			// today is still accepted. A null ExpiredDate compares as false under lifted nullable
			// comparison, so it is also accepted.
			if (CmdDemo.Tag != null && CmdDemo.Tag.ToString() == "RELOAD")
			{
				LizenzItem = GetLicense();
				// On failure, GetDemoText chooses its text by whether LizenzItem is null, and
				// includes the new SoapMessage from GetLicense.
				if (SoapStatus == false)
				{
					LabelDemo.Text = GetDemoText();
					return;
				}
			}
			else
			{
				// Programm mit Demo Zugriff starten
				if (LizenzItem.ExpiredDate < DateTime.Today)
				{
					string Meldung = "<size=9><b>Der Demo-Zeitraum ist beendet!</b></size><br><br>" +
									 "Die Lizenz für " + DisplayProduktName + " ist zum " + LizenzItem.ExpiredDate.Value.ToString("d") + " abgelaufen.<br><br>" +
									 "Um " + DisplayProduktName + " weiter nutzen zu können, ist die Aktivierung mit einer gültigen Lizenz erforderlich.";
					// AllowHtmlText is a static XtraMessageBox setting. It enables the <b>, <size>
					// and <br> tags in the message and stays on for later message boxes.
					XtraMessageBox.AllowHtmlText = true;
					XtraMessageBox.Show(Meldung, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Lets the caller start the program in demo mode once the form closes.
				IsLicenseOK = true;
				Close();
			}
		}

		/// <summary>
		/// Button Click Event
		/// </summary>
		/// <param name="sender">Auslösendes Object</param>
		/// <param name="e">EventArgs</param>
		private void OnClick_Cancel(object sender, EventArgs e)
		{
			// With a full license, IsLicenseOK keeps the true value that VerifyLicense set, so
			// closing the management view leaves the program licensed. With no record or a demo
			// record, the result is false.
			if (LizenzItem == null || LizenzItem.IsDemo == true)
			{
				IsLicenseOK = false;
			}

			Close();
		}

		/// <summary>
		/// Button Click Event
		/// </summary>
		/// <param name="sender">Auslösendes Object</param>
		/// <param name="e">EventArgs</param>
		private void OnClick_DeActivate(object sender, EventArgs e)
		{
			// Answering No returns before any server call is made.
			if (XtraMessageBox.Show("Möchten Sie die Lizenz für das Produkt wirklich deaktivieren?", DisplayProduktName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			// SoapMessage is shown whatever the outcome. The returned record replaces LizenzItem
			// only when SoapStatus is true.
			var tmpLizenzItem = DoDeactivate();
			XtraMessageBox.Show(SoapMessage, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			if (SoapStatus == true)
			{
				LizenzItem = tmpLizenzItem;
				// bShow is false, so VerifyLicense only rearranges the controls and saves to the
				// registry, without calling ShowDialog.
				VerifyLicense(bShow: false);
			}
		}

		/// <summary>
		/// Button Click Event
		/// </summary>
		/// <param name="sender">Auslösendes Object</param>
		/// <param name="e">EventArgs</param>
		private void OnClick_Activate(object sender, EventArgs e)
		{
			// Empty editors can hold null. Replacing null with "" lets ValidateActivationData,
			// DoActivate and DoSaveRegisterData call ToString() on every field.
			if (LizenzNummer.EditValue == null) LizenzNummer.EditValue = "";
			if (RegName1.EditValue == null) RegName1.EditValue = "";
			if (RegName2.EditValue == null) RegName2.EditValue = "";
			if (RegStrasse.EditValue == null) RegStrasse.EditValue = "";
			if (RegPLZ.EditValue == null) RegPLZ.EditValue = "";
			if (RegOrt.EditValue == null) RegOrt.EditValue = "";
			if (RegLand.EditValue == null) RegLand.EditValue = "";
			if (RegTelefon.EditValue == null) RegTelefon.EditValue = "";
			if (RegEMail.EditValue == null) RegEMail.EditValue = "";

			RestLizenz tmpLizenzItem;

			// Programm aktivieren

			if (LizenzItem.IsDemo == true)
			{
				// Demo case: a full activation that sends the entered license number together with
				// the registration data.
				if (ValidateActivationData() == false)
				{
					return;
				}

				// SoapStatus and SoapMessage are set by DoActivate, and the checks below rely on
				// them.
				tmpLizenzItem = DoActivate();

				if (SoapStatus == false)
				{
					// Anmeldung fehlerhaft
					XtraMessageBox.Show(SoapMessage, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				XtraMessageBox.Show(SoapMessage, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The returned record replaces the demo record. VerifyLicense then switches to the
				// layout that matches the new record and sets IsLicenseOK.
				LizenzItem = tmpLizenzItem;
				VerifyLicense(bShow: true);
			}
			else
			{
				// Non-demo case: the license is already active, so only the registration data are
				// sent to the server.
				if (ValidateActivationData() == false)
				{
					return;
				}

				// Register Daten Speichern
				tmpLizenzItem = DoSaveRegisterData();

				// On failure LizenzItem keeps the previous record.
				if (SoapStatus == true)
				{
					XtraMessageBox.Show(SoapMessage, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					LizenzItem = tmpLizenzItem;
				}
				else
				{
					XtraMessageBox.Show(SoapMessage, DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Runs in both outcomes. For a full license, VerifyLicense reloads every field
				// from LizenzItem, so after a failed save the form shows the previously stored
				// data again.
				VerifyLicense(bShow: true);
			}
		}

		/// <summary>
		/// Registrieren für den Newsletter anzeigen
		/// </summary>
		public bool EnabledRegisterNewLetter { get; set; } = false;

		/// <summary>
		/// Prüfen ob der REST Server erreichbar ist
		/// </summary>
		/// <returns></returns>
		public bool CanConnect()
		{
			// Only Modul is set. Function stays empty and LicenseData is serialized as null.
			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "Status",
			};

			var response = ExecuteRequest(request);

			// A transport failure or a non-success HTTP status counts as "not reachable".
			if (!response.IsSuccessful)
			{
				return false;
			}

			try
			{
				// The new instance is replaced by the deserialization result. The Status flag in
				// the reply decides the return value. A body that cannot be parsed, or one that
				// deserializes to null, lands in the catch and returns false.
				var status = new RestStatus();
				status = JsonConvert.DeserializeObject<RestStatus>(response.Content);

				return status.Status;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Lizenz Informationen laden
		/// </summary>
		public void LoadLicenseData()
		{
			// Newsletter Anmeldung erlauben
			RegNewsLetter.Visible = EnabledRegisterNewLetter;

			#region Texte füllen
			// The order text does not depend on the license, so it is filled before the license is
			// checked.
			LabelOrder.Text = GetOrderText();
			#endregion

			// Lizenz aus der Registry laden
			LizenzItem = LoadFromRegistry();

			// Lizenz eines anderen Arbeitsplatzes nicht nutzen
			if (LizenzItem != null && LizenzItem.ClientUniqID != ClientUniqID)
			{
				// A record whose ClientUniqID differs from this client's ID is ignored, for
				// example a registry value copied from another workstation.
				LizenzItem = null;
			}

			// Abgelaufene Vollversion verwerfen
			if (LizenzItem != null && LizenzItem.ExpiredDate < DateTime.Today && LizenzItem.IsDemo == false )
			{
				// An expired full license is dropped so that a new demo license is requested. An
				// expired demo record is kept, and OnClick_Demo then refuses to continue it.
				LizenzItem = null;
			}

			// Demo Lizenzdaten laden
			if (LizenzItem == null)
			{
				// GetLicense may return null. VerifyLicense then shows the retry layout. In both
				// branches, VerifyLicense runs with bShow true, so the dialog opens modally unless
				// the record is a full license.
				LizenzItem = GetLicense();
				VerifyLicense();
			}
			else
			{
				VerifyLicense();
			}

		}

		/// <summary>
		/// Daten vor der Anmeldung validieren
		/// </summary>
		/// <returns>Returncode True = Ok; False = Fehler</returns>
		private bool ValidateActivationData()
		{
			// When newsletter sign-up is disabled, the box is forced off. This also makes the
			// e-mail check below pass with an empty address.
			if (EnabledRegisterNewLetter == false)
			{
				// Keine Newsletter Anmeldung
				RegNewsLetter.Checked = false;
			}

			// Requires a non-null EditValue, which OnClick_Activate ensures. The checks run in
			// order, and the first failure shows a message, focuses the field and returns false.
			if (LizenzNummer.EditValue.ToString().Trim() == "")
			{
				// Leere Lizenznummer
				XtraMessageBox.Show("Geben Sie Ihre Lizenznummer für dieses Produkt ein.", DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				LizenzNummer.Select();
				return false;
			}

			// This is a plain prefix test. With ProduktID 1234, "1234 - 000001 - 0001" passes and
			// "5678 - 000001 - 0001" fails. With ProduktID 12, any number beginning "12" passes.
			if (LizenzNummer.EditValue.ToString().StartsWith(ProduktID.ToString()) == false)
			{
				// Lizenznummer für ein anderes Produkt
				XtraMessageBox.Show("Diese Lizenznummer ist nicht für das Produkt geeignet.", DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				LizenzNummer.Select();
				return false;
			}

			// Only the first name line is mandatory. The other address fields may stay empty.
			if (RegName1.EditValue.ToString().Trim() == "")
			{
				// Leeres Name Feld
				XtraMessageBox.Show("Für die Registrierung wird ein Name oder eine Firmenname benötigt.", DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				RegName1.Select();
				return false;
			}

			// An e-mail address is required only when the newsletter box is checked.
			if (RegNewsLetter.Checked == true && RegEMail.EditValue.ToString().Trim() == "")
			{
				// Newsletter aktiviert, keine E-Mail Adresse
				XtraMessageBox.Show("Damit Sie Informationen für dieses Produkt erhalten können, ist eine E-Mail Adresse erforderlich.", DisplayProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				RegEMail.Select();
				return false;
			}

			// All checks passed.
			return true;
		}

		#endregion

		#region Helper

		/// <summary>
		/// Lizenz prüfen / Anzeigen 
		/// </summary>
		/// <param name="bShow">Status der Aktivierungsanzeige</param>
		private void VerifyLicense(bool bShow = true)
		{

			#region Lizenz prüfen
			// The online check runs only when VerifyDate lies before today. Because of the
			// short-circuit &&, CanConnect is not called otherwise. A null VerifyDate compares as
			// false, so no check is made. A null result from DoVerify keeps the current record.
			if (LizenzItem != null)
			{

				// Wenn Verify Datum erreicht ist, Lizenz prüfen
				if (LizenzItem.VerifyDate < DateTime.Today && CanConnect() == true)
				{
					var tmpLizenzItem = DoVerify();
					if (tmpLizenzItem != null)
					{
						LizenzItem = tmpLizenzItem;
					}
				}

			}
			#endregion

			// Runs on every call, even when LizenzItem is null. In that case an empty string is
			// stored, and LoadFromRegistry reads it back as null.
			SaveToRegistry();

			#region Registrierte oder Demo Lizenz anzeigen
			// No record: only the demo tab is shown, with CmdDemo switched to retry mode and all
			// registration fields cleared.
			if (LizenzItem == null)
			{
				// LizenzItem ist null
				LabelDemo.Text = GetDemoText();

				CmdDemo.Text = "Erneut versuchen";
				CmdDemo.Tag = "RELOAD";

				LizenzNummer.EditValue = "";
				RegName1.EditValue = "";
				RegName2.EditValue = "";
				RegStrasse.EditValue = "";
				RegPLZ.EditValue = "";
				RegOrt.EditValue = "";
				RegLand.EditValue = "";
				RegTelefon.EditValue = "";
				RegEMail.EditValue = "";

				// The newsletter box starts checked for a new registration.
				RegNewsLetter.Checked = true;

				LizenzNummer.Enabled = true;
				CmdDeactivate.Visible = false;
				CmdActivate.Text = "Lizenz jetzt aktivieren";

				TabPage_Demo.PageVisible = true;
				TabPage_Activation.PageVisible = false;
				TabPage_Order.PageVisible = false;

				TabControl_Manager.SelectedTabPage = TabPage_Demo;

				// No usable license, so the caller must not start the program.
				this.IsLicenseOK = false;

				if (bShow == true)
				{
					// ShowDialog blocks until one of the button handlers calls Close.
					this.ShowDialog();
				}
			}
			else if (LizenzItem.IsDemo == true)
			{
				// Demo Lizenz wurde geladen

				LabelDemo.Text = GetDemoText();

				// A null Tag makes OnClick_Demo continue the demo instead of retrying the request.
				CmdDemo.Text = "Demo weiter testen";
				CmdDemo.Tag = null;

				LizenzNummer.EditValue = "";
				RegName1.EditValue = "";
				RegName2.EditValue = "";
				RegStrasse.EditValue = "";
				RegPLZ.EditValue = "";
				RegOrt.EditValue = "";
				RegLand.EditValue = "";
				RegTelefon.EditValue = "";
				RegEMail.EditValue = "";

				RegNewsLetter.Checked = true;

				LizenzNummer.Enabled = true;
				CmdDeactivate.Visible = false;
				CmdActivate.Text = "Lizenz jetzt aktivieren";

				TabPage_Demo.PageVisible = true;
				// All three tabs are shown, so the user can continue the demo, activate, or buy.
				TabPage_Activation.PageVisible = true;
				TabPage_Order.PageVisible = true;

				TabControl_Manager.SelectedTabPage = TabPage_Demo;

				IsLicenseOK = false;

				if (bShow == true)
				{
					this.ShowDialog();
				}
			}
			else
			{
				// Full license: the fields are loaded from the record, and the license number is
				// locked because it cannot be changed while active.
				LizenzNummer.EditValue = LizenzItem.LizenzNummer;
				RegName1.EditValue = LizenzItem.RegName1;
				RegName2.EditValue = LizenzItem.RegName2;
				RegStrasse.EditValue = LizenzItem.RegStrasse;
				RegPLZ.EditValue = LizenzItem.RegPLZ;
				RegOrt.EditValue = LizenzItem.RegOrt;
				RegLand.EditValue = LizenzItem.RegLand;
				RegTelefon.EditValue = LizenzItem.RegTelefon;
				RegEMail.EditValue = LizenzItem.RegEMail;

				RegNewsLetter.Checked = LizenzItem.RegNewsLetter;

				LizenzNummer.Enabled = false;
				// Deactivation is offered only in this branch, where LizenzItem is a full license.
				CmdDeactivate.Visible = true;
				CmdActivate.Text = "Daten speichern";
				CmdCancelActivate.Text = "Schließen";
				TabPage_Activation.Text = "Produktaktivierung verwalten";

				TabPage_Demo.PageVisible = false;
				TabPage_Order.PageVisible = false;

				TabControl_Manager.SelectedTabPage = TabPage_Activation;

				// This branch does not call ShowDialog, so LoadLicenseData returns without showing
				// the form when a full license is held.
				IsLicenseOK = true;
			}
			#endregion
		}

		/// <summary>
		/// Demo Texte erzeugen
		/// </summary>
		/// <returns></returns>
		private string GetDemoText()
		{

			// Both texts use DevExpress HTML tags, which LabelDemo renders because AllowHtmlString
			// is set.
			string sValue = "";

			// The null case includes SoapMessage from the last server call as the reason for the
			// failure. The other case requires ExpiredDate to have a value and formats it as a
			// long date in the current culture ("D").
			if (LizenzItem == null)
			{
				// LizenzItem = null
				sValue = "Für das Programm <u>" + DisplayProduktName + "</u> konnte keine Demo Lizenz vom Aktivierungsserver anfordert werden." +
						 "<br><br>Stellen Sie sicher, dass Ihr Computer mit dem Internet verbunden ist und versuchen Sie es erneut." +
						 "<br><br><u>Problem:</u> " + SoapMessage;
			}
			else
			{
				// Demo und gültige Lizenz
				sValue = "Für das Programm <u>" + DisplayProduktName + "</u> wurde eine passende Demo Lizenz gefunden." +
						 "<br><br>In der Demo Version stehen alle Programmfunktionen uneingeschrängt zur Verfügung.<br><br>" +
						 "Nach Ablauf des Demo-Zeitraumes kann das Programm mit einer gültigen Lizenz freigeschaltet werden." +
						 "<br><br>Die Demo Lizenz ist gültig bis: <u>" + LizenzItem.ExpiredDate.Value.ToString("D") + "</u>.";
			}

			return sValue;
		}

		/// <summary>
		/// Kauf Text erzeugen
		/// </summary>
		/// <returns></returns>
		private string GetOrderText()
		{
			// The text does not depend on the license. The <u> and <br> tags render because
			// LabelOrder allows HTML.
			return "Um <u>" + DisplayProduktName + "</u> über den Demozeitraum hinaus nutzen zu können, " +
					 "erwerben Sie eine Lizenz in unseren Online Shop." +
					 "<br><br>Nach erfolgreicher Kaufabwicklung kann die Software mit der erworbenen Lizenz freigeschaltet werden." +
					 "<br><br>Informationen zu den Lizenz- und Lieferbedingungen finden Sie ebenfalls in unseren Online Shop, bzw während der Kaufabwicklung.";
		}

		/// <summary>
		/// REST Request ausführen
		/// </summary>
		/// <param name="ItemClass">Request Class</param>
		/// <returns>REST Response</returns>
		private IRestResponse ExecuteRequest(object ItemClass)
		{
			// A new client is created for every call. Every request is a POST with a JSON body to
			// ApiUrl itself; the Request fields choose the module and function.
			var client = new RestClient(ApiUrl);
			var request = new RestRequest(Method.POST);

			request.AddHeader("content-type", "application/json");
			request.AddParameter("application/json", ConvertClassToJson(ItemClass), ParameterType.RequestBody);

			// RestSharp's Execute reports transport errors through the response, for example
			// IsSuccessful false and ErrorException, rather than by throwing. Callers therefore
			// only test IsSuccessful.
			return client.Execute(request);

		}

		/// <summary>
		/// Classe in JSON String umwandeln
		/// </summary>
		/// <param name="Item">Item Class</param>
		/// <returns>JSON String</returns>
		private string ConvertClassToJson(object Item)
		{
			string sValue;

			try
			{
				// Nulls are serialized as well, so a Request without LicenseData sends
				// "LicenseData": null.
				sValue = JsonConvert.SerializeObject(Item, Newtonsoft.Json.Formatting.Indented);
			}
			catch
			{
				// If serialization fails, an empty request body is sent.
				sValue = "";
			}

			return sValue;
		}

		/// <summary>
		/// JSON String encodieren
		/// </summary>
		/// <param name="str">JSON String</param>
		/// <returns>Encodierte JSON String</returns>
		private string Encode(string str)
		{
			// Registry values hold Base64 of the UTF-8 JSON bytes. For example, "ab" gives the
			// bytes 0x61 0x62 and then "YWI=".
			var plainTextBytes = Encoding.UTF8.GetBytes(str);
			return Convert.ToBase64String(plainTextBytes);
		}

		/// <summary>
		/// JSON String decodieren
		/// </summary>
		/// <param name="str">Decodierte JSON String</param>
		/// <returns>JSON String</returns>
		private string Decode(string str)
		{
			// The inverse of Encode. Convert.FromBase64String throws FormatException when the
			// input is not valid Base64.
			var base64EncodedBytes = Convert.FromBase64String(str);
			return Encoding.UTF8.GetString(base64EncodedBytes);
		}

		/// <summary>
		/// Lizenzdaten aus der Registry laden
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz LoadFromRegistry()
		{

			// Registry.GetValue takes a full key path starting with a root name such as
			// HKEY_CURRENT_USER. It returns the default argument, here null, when the value is
			// missing. It returns null when the key itself is missing.
			if (Registry.GetValue(RegistryFolder, RegistryKey, null) == null)
			{
				return null;
			}

			var RestData = Decode(Registry.GetValue(RegistryFolder, RegistryKey, "").ToString());

			try
			{
				// JSON that cannot be parsed yields null, so LoadLicenseData falls back to
				// requesting a demo license. An empty string deserializes to null as well.
				return JsonConvert.DeserializeObject<RestLizenz>(RestData);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Lizenzdaten in der Registry speichern
		/// </summary>
		private void SaveToRegistry()
		{
			// With no license, RestData stays "". Encode and serialization are skipped, so an
			// empty value overwrites any stored record.
			var RestData = "";

			if (LizenzItem != null)
			{
				RestData = Encode(JsonConvert.SerializeObject(LizenzItem));
			}

			// Registry.SetValue creates the key when it does not exist and stores the text as a
			// string value.
			Registry.SetValue(RegistryFolder, RegistryKey, RestData);
		}

		/// <summary>
		/// Demo Lizenzdaten anfordern
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz GetLicense()
		{
			// A demo request is built entirely from the dialog's own properties. The license
			// number is empty, the Windows user name stands in as the registration name, and the
			// demo length comes from DemoExpiredMonth, which defaults to 1 month.
			var LicenseData = new RestLizenz
			{
				ClientUniqID = ClientUniqID,
				ClientComputerName = ClientComputerName,
				ClientComputerOS = ClientComputerOS,
				PartnerID = PartnerID,
				ProduktID = ProduktID,
				LizenzNummer = "",
				ProduktName = ProduktName,
				ProduktTitle = ProduktTitle,
				ProduktVersion = ProduktVersion,
				ExpiredMonth = DemoExpiredMonth,
				RegName1 = Environment.UserName
			};

			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "SimpleActivation",
				Function = "GetLicense",
				LicenseData = LicenseData
			};

			// Starts as a failed response, so that each error path below only has to fill in the
			// message.
			var response = new Response();
			var JsonResponse = ExecuteRequest(request);

			if (!JsonResponse.IsSuccessful)
			{
				response.Status = false;
				// For HTTP or transport failures, the status description becomes the message that
				// GetDemoText shows.
				response.Message = JsonResponse.StatusDescription;
				response.Item = null;
			}
			else
			{
				try
				{
					response = JsonConvert.DeserializeObject<Response>(JsonResponse.Content);
				}
				catch (Exception e)
				{
					response.Status = false;
					response.Message = e.Message;
					response.Item = null;
				}
			}

			// Unlike the Do... methods, this method does not clear SoapStatus and SoapMessage
			// first. Both are set only here, from the response.
			SoapMessage = response.Message;
			SoapStatus = response.Status;

			// May be null on failure, or when the reply carries no record.
			return response.Item;
		}

		/// <summary>
		/// Lizenzdaten prüfen
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz DoVerify()
		{

			// Clears the previous outcome so that stale status from an earlier call cannot leak
			// through.
			SoapStatus = false;
			SoapMessage = "";

			// The current record is sent unchanged. The server's reply decides whether it is
			// replaced.
			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "SimpleActivation",
				Function = "Verify",
				LicenseData = LizenzItem
			};

			var response = new Response();
			var JsonResponse = ExecuteRequest(request);

			if (!JsonResponse.IsSuccessful)
			{
				response.Status = false;
				response.Message = JsonResponse.StatusDescription;
				response.Item = null;
			}
			else
			{
				try
				{
					response = JsonConvert.DeserializeObject<Response>(JsonResponse.Content);
				}
				catch (Exception e)
				{
					response.Status = false;
					response.Message = e.Message;
					response.Item = null;
				}
			}

			SoapStatus = response.Status;
			SoapMessage = response.Message;

			// VerifyLicense treats a null result as "keep the current record".
			return response.Item;

		}

		/// <summary>
		/// Lizenzdaten aktivieren
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz DoActivate()
		{

			SoapStatus = false;
			SoapMessage = "";

			// Copies the record's identity, dates and flags, and takes the license number and
			// registration data from the form. IsDemo is sent as it is on the current demo record.
			// The returned record carries the state after activation.
			var LicenseData = new RestLizenz
			{
				ClientUniqID = LizenzItem.ClientUniqID,
				ClientComputerName = LizenzItem.ClientComputerName,
				ClientComputerOS = LizenzItem.ClientComputerOS,
				PartnerID = LizenzItem.PartnerID,
				ProduktID = LizenzItem.ProduktID,
				LizenzNummer = LizenzNummer.EditValue.ToString(),
				ProduktName = LizenzItem.ProduktName,
				ProduktTitle = LizenzItem.ProduktTitle,
				ProduktVersion = LizenzItem.ProduktVersion,
				ActivationDate = LizenzItem.ActivationDate,
				ExpiredDate = LizenzItem.ExpiredDate,
				VerifyDate = LizenzItem.VerifyDate,
				VerifyDateRequired = LizenzItem.VerifyDateRequired,
				ExpiredMonth = LizenzItem.ExpiredMonth,
				IsDemo = LizenzItem.IsDemo,
				IsKaufVersion = LizenzItem.IsKaufVersion,
				RestLaufZeit = LizenzItem.RestLaufZeit,
				RegName1 = RegName1.EditValue.ToString(),
				RegName2 = RegName2.EditValue.ToString(),
				RegStrasse = RegStrasse.EditValue.ToString(),
				RegPLZ = RegPLZ.EditValue.ToString(),
				RegOrt = RegOrt.EditValue.ToString(),
				RegLand = RegLand.EditValue.ToString(),
				RegTelefon = RegTelefon.EditValue.ToString(),
				RegEMail = RegEMail.EditValue.ToString(),
				RegNewsLetter = RegNewsLetter.Checked
			};

			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "SimpleActivation",
				Function = "Activate",
				LicenseData = LicenseData
			};

			var response = new Response();
			var JsonResponse = ExecuteRequest(request);

			if (!JsonResponse.IsSuccessful)
			{
				response.Status = false;
				response.Message = JsonResponse.StatusDescription;
				response.Item = null;
			}
			else
			{
				try
				{
					response = JsonConvert.DeserializeObject<Response>(JsonResponse.Content);
				}
				catch (Exception e)
				{
					response.Status = false;
					response.Message = e.Message;
					response.Item = null;
				}
			}

			// OnClick_Activate reads both values right after this call to choose between an error
			// and a success message.
			SoapStatus = response.Status;
			SoapMessage = response.Message;

			return response.Item;
		}

		/// <summary>
		/// Lizenzdaten deaktivieren
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz DoDeactivate()
		{

			SoapStatus = false;
			SoapMessage = "";

			// The whole current record is sent, so the server can identify the activation by its
			// license number and client ID.
			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "SimpleActivation",
				Function = "Deactivate",
				LicenseData = LizenzItem
			};

			var response = new Response();
			var JsonResponse = ExecuteRequest(request);

			if (!JsonResponse.IsSuccessful)
			{
				response.Status = false;
				response.Message = JsonResponse.StatusDescription;
				response.Item = null;
			}
			else
			{
				try
				{
					response = JsonConvert.DeserializeObject<Response>(JsonResponse.Content);
				}
				catch (Exception e)
				{
					response.Status = false;
					response.Message = e.Message;
					response.Item = null;
				}
			}

			SoapStatus = response.Status;
			SoapMessage = response.Message;

			// OnClick_DeActivate stores this result only when SoapStatus is true.
			return response.Item;

		}

		/// <summary>
		/// Registerdaten zur Lizenz speichern
		/// </summary>
		/// <returns>RestLizenz Item</returns>
		private RestLizenz DoSaveRegisterData()
		{

			SoapStatus = false;
			SoapMessage = "";

			// The body is built the same way as in DoActivate. The license number comes from the
			// locked field, which VerifyLicense filled from the record, so only the registration
			// data can differ.
			var LicenseData = new RestLizenz
			{
				ClientUniqID = LizenzItem.ClientUniqID,
				ClientComputerName = LizenzItem.ClientComputerName,
				ClientComputerOS = LizenzItem.ClientComputerOS,
				PartnerID = LizenzItem.PartnerID,
				ProduktID = LizenzItem.ProduktID,
				LizenzNummer = LizenzNummer.EditValue.ToString(),
				ProduktName = LizenzItem.ProduktName,
				ProduktTitle = LizenzItem.ProduktTitle,
				ProduktVersion = LizenzItem.ProduktVersion,
				ActivationDate = LizenzItem.ActivationDate,
				ExpiredDate = LizenzItem.ExpiredDate,
				VerifyDate = LizenzItem.VerifyDate,
				VerifyDateRequired = LizenzItem.VerifyDateRequired,
				ExpiredMonth = LizenzItem.ExpiredMonth,
				IsDemo = LizenzItem.IsDemo,
				IsKaufVersion = LizenzItem.IsKaufVersion,
				RestLaufZeit = LizenzItem.RestLaufZeit,
				RegName1 = RegName1.EditValue.ToString(),
				RegName2 = RegName2.EditValue.ToString(),
				RegStrasse = RegStrasse.EditValue.ToString(),
				RegPLZ = RegPLZ.EditValue.ToString(),
				RegOrt = RegOrt.EditValue.ToString(),
				RegLand = RegLand.EditValue.ToString(),
				RegTelefon = RegTelefon.EditValue.ToString(),
				RegEMail = RegEMail.EditValue.ToString(),
				RegNewsLetter = RegNewsLetter.Checked

			};

			var request = new Request
			{
				ApiToken = ApiToken,
				Modul = "SimpleActivation",
				Function = "SaveRegisterData",
				LicenseData = LicenseData
			};

			// The response handling is the same as in the other server calls: HTTP failures and
			// parse errors become a failed Response with a null Item.
			var response = new Response();
			var JsonResponse = ExecuteRequest(request);

			if (!JsonResponse.IsSuccessful)
			{
				response.Status = false;
				response.Message = JsonResponse.StatusDescription;
				response.Item = null;
			}
			else
			{
				try
				{
					response = JsonConvert.DeserializeObject<Response>(JsonResponse.Content);
				}
				catch (Exception e)
				{
					response.Status = false;
					response.Message = e.Message;
					response.Item = null;
				}
			}

			SoapStatus = response.Status;
			SoapMessage = response.Message;

			// OnClick_Activate keeps this result only when SoapStatus is true.
			return response.Item;
		}
		#endregion

		#region Designer generated code


		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// components is released only when disposing is true and it was created. base.Dispose
			// then releases the form and its child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Steuerelemente des Dialogs initialisieren
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogLizenz));
			this.CmdDemo = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOrder = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancelActivate = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancelDemo = new DevExpress.XtraEditors.SimpleButton();
			this.TabControl_Manager = new DevExpress.XtraTab.XtraTabControl();
			this.TabPage_Demo = new DevExpress.XtraTab.XtraTabPage();
			this.LabelDemo = new DevExpress.XtraEditors.LabelControl();
			this.TabPage_Activation = new DevExpress.XtraTab.XtraTabPage();
			this.RegisterDatenGroup = new DevExpress.XtraEditors.GroupControl();
			this.RegNewsLetter = new DevExpress.XtraEditors.CheckEdit();
			this.RegOrt = new DevExpress.XtraEditors.TextEdit();
			this.RegEMail = new DevExpress.XtraEditors.TextEdit();
			this.StrasseLabel = new DevExpress.XtraEditors.LabelControl();
			this.Name2Label = new DevExpress.XtraEditors.LabelControl();
			this.PLZLabel = new DevExpress.XtraEditors.LabelControl();
			this.Name1Label = new DevExpress.XtraEditors.LabelControl();
			this.RegName2 = new DevExpress.XtraEditors.TextEdit();
			this.RegName1 = new DevExpress.XtraEditors.TextEdit();
			this.RegStrasse = new DevExpress.XtraEditors.TextEdit();
			this.EMailLabel = new DevExpress.XtraEditors.LabelControl();
			this.RegPLZ = new DevExpress.XtraEditors.TextEdit();
			this.RegLand = new DevExpress.XtraEditors.ComboBoxEdit();
			this.TelefonLabel = new DevExpress.XtraEditors.LabelControl();
			this.LandLabel = new DevExpress.XtraEditors.LabelControl();
			this.RegTelefon = new DevExpress.XtraEditors.TextEdit();
			this.LizenzNummer = new DevExpress.XtraEditors.TextEdit();
			this.LizenzNummerLabel = new DevExpress.XtraEditors.LabelControl();
			this.CmdDeactivate = new DevExpress.XtraEditors.SimpleButton();
			this.CmdActivate = new DevExpress.XtraEditors.SimpleButton();
			this.TabPage_Order = new DevExpress.XtraTab.XtraTabPage();
			this.LabelOrder = new DevExpress.XtraEditors.LabelControl();
			this.CmdCancelOrder = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.TabControl_Manager)).BeginInit();
			this.TabControl_Manager.SuspendLayout();
			this.TabPage_Demo.SuspendLayout();
			this.TabPage_Activation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RegisterDatenGroup)).BeginInit();
			this.RegisterDatenGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RegNewsLetter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegOrt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegEMail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegName2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegName1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegStrasse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegPLZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegLand.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RegTelefon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LizenzNummer.Properties)).BeginInit();
			this.TabPage_Order.SuspendLayout();
			this.SuspendLayout();
			// 
			// CmdDemo
			// 
			this.CmdDemo.AllowFocus = false;
			this.CmdDemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdDemo.Location = new System.Drawing.Point(262, 307);
			this.CmdDemo.Name = "CmdDemo";
			this.CmdDemo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdDemo.Size = new System.Drawing.Size(140, 28);
			this.CmdDemo.TabIndex = 86;
			this.CmdDemo.TabStop = false;
			this.CmdDemo.Text = "Demo weiter testen";
			// 
			// CmdOrder
			// 
			this.CmdOrder.AllowFocus = false;
			this.CmdOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdOrder.Location = new System.Drawing.Point(262, 307);
			this.CmdOrder.Name = "CmdOrder";
			this.CmdOrder.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdOrder.Size = new System.Drawing.Size(140, 28);
			this.CmdOrder.TabIndex = 85;
			this.CmdOrder.TabStop = false;
			this.CmdOrder.Text = "Im Online Shop kaufen";
			// 
			// CmdCancelActivate
			// 
			this.CmdCancelActivate.AllowFocus = false;
			this.CmdCancelActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdCancelActivate.Location = new System.Drawing.Point(408, 307);
			this.CmdCancelActivate.Name = "CmdCancelActivate";
			this.CmdCancelActivate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdCancelActivate.Size = new System.Drawing.Size(90, 28);
			this.CmdCancelActivate.TabIndex = 84;
			this.CmdCancelActivate.TabStop = false;
			this.CmdCancelActivate.Text = "Beenden";
			// 
			// CmdCancelDemo
			// 
			this.CmdCancelDemo.AllowFocus = false;
			this.CmdCancelDemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdCancelDemo.Location = new System.Drawing.Point(408, 307);
			this.CmdCancelDemo.Name = "CmdCancelDemo";
			this.CmdCancelDemo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdCancelDemo.Size = new System.Drawing.Size(90, 28);
			this.CmdCancelDemo.TabIndex = 83;
			this.CmdCancelDemo.TabStop = false;
			this.CmdCancelDemo.Text = "Beenden";
			// 
			// TabControl_Manager
			// 
			this.TabControl_Manager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TabControl_Manager.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
			this.TabControl_Manager.Location = new System.Drawing.Point(12, 5);
			this.TabControl_Manager.Name = "TabControl_Manager";
			this.TabControl_Manager.SelectedTabPage = this.TabPage_Demo;
			this.TabControl_Manager.Size = new System.Drawing.Size(510, 370);
			this.TabControl_Manager.TabIndex = 87;
			this.TabControl_Manager.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPage_Demo,
            this.TabPage_Activation,
            this.TabPage_Order});
			// 
			// TabPage_Demo
			// 
			this.TabPage_Demo.Controls.Add(this.LabelDemo);
			this.TabPage_Demo.Controls.Add(this.CmdDemo);
			this.TabPage_Demo.Controls.Add(this.CmdCancelDemo);
			this.TabPage_Demo.Name = "TabPage_Demo";
			this.TabPage_Demo.Size = new System.Drawing.Size(508, 345);
			this.TabPage_Demo.Text = "Demo Version";
			// 
			// LabelDemo
			// 
			this.LabelDemo.AllowHtmlString = true;
			this.LabelDemo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelDemo.Appearance.Options.UseFont = true;
			this.LabelDemo.Appearance.Options.UseTextOptions = true;
			this.LabelDemo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.LabelDemo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.LabelDemo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.LabelDemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LabelDemo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.LabelDemo.ImageOptions.Alignment = System.Drawing.ContentAlignment.TopLeft;
			this.LabelDemo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("LabelDemo.ImageOptions.SvgImage")));
			this.LabelDemo.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
			this.LabelDemo.IndentBetweenImageAndText = 20;
			this.LabelDemo.Location = new System.Drawing.Point(13, 15);
			this.LabelDemo.Name = "LabelDemo";
			this.LabelDemo.Size = new System.Drawing.Size(485, 286);
			this.LabelDemo.TabIndex = 87;
			this.LabelDemo.Text = "<textalign=center>Test";
			// 
			// TabPage_Activation
			// 
			this.TabPage_Activation.Controls.Add(this.RegisterDatenGroup);
			this.TabPage_Activation.Controls.Add(this.LizenzNummer);
			this.TabPage_Activation.Controls.Add(this.LizenzNummerLabel);
			this.TabPage_Activation.Controls.Add(this.CmdDeactivate);
			this.TabPage_Activation.Controls.Add(this.CmdActivate);
			this.TabPage_Activation.Controls.Add(this.CmdCancelActivate);
			this.TabPage_Activation.Name = "TabPage_Activation";
			this.TabPage_Activation.Size = new System.Drawing.Size(508, 345);
			this.TabPage_Activation.Text = "Programm freischalten";
			// 
			// RegisterDatenGroup
			// 
			this.RegisterDatenGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegisterDatenGroup.Controls.Add(this.RegNewsLetter);
			this.RegisterDatenGroup.Controls.Add(this.RegOrt);
			this.RegisterDatenGroup.Controls.Add(this.RegEMail);
			this.RegisterDatenGroup.Controls.Add(this.StrasseLabel);
			this.RegisterDatenGroup.Controls.Add(this.Name2Label);
			this.RegisterDatenGroup.Controls.Add(this.PLZLabel);
			this.RegisterDatenGroup.Controls.Add(this.Name1Label);
			this.RegisterDatenGroup.Controls.Add(this.RegName2);
			this.RegisterDatenGroup.Controls.Add(this.RegName1);
			this.RegisterDatenGroup.Controls.Add(this.RegStrasse);
			this.RegisterDatenGroup.Controls.Add(this.EMailLabel);
			this.RegisterDatenGroup.Controls.Add(this.RegPLZ);
			this.RegisterDatenGroup.Controls.Add(this.RegLand);
			this.RegisterDatenGroup.Controls.Add(this.TelefonLabel);
			this.RegisterDatenGroup.Controls.Add(this.LandLabel);
			this.RegisterDatenGroup.Controls.Add(this.RegTelefon);
			this.RegisterDatenGroup.Location = new System.Drawing.Point(13, 43);
			this.RegisterDatenGroup.Name = "RegisterDatenGroup";
			this.RegisterDatenGroup.Size = new System.Drawing.Size(485, 255);
			this.RegisterDatenGroup.TabIndex = 90;
			this.RegisterDatenGroup.Text = "Für wen soll diese Produkt registriert werden?";
			// 
			// RegNewsLetter
			// 
			this.RegNewsLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegNewsLetter.EditValue = true;
			this.RegNewsLetter.Location = new System.Drawing.Point(106, 227);
			this.RegNewsLetter.Name = "RegNewsLetter";
			this.RegNewsLetter.Properties.AllowFocused = false;
			this.RegNewsLetter.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this.RegNewsLetter.Properties.Caption = "Newsletter für dieses Produkt aktivieren";
			this.RegNewsLetter.Properties.GlyphVerticalAlignment = DevExpress.Utils.VertAlignment.Top;
			this.RegNewsLetter.Size = new System.Drawing.Size(368, 20);
			this.RegNewsLetter.TabIndex = 9;
			// 
			// RegOrt
			// 
			this.RegOrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegOrt.Location = new System.Drawing.Point(179, 115);
			this.RegOrt.Name = "RegOrt";
			this.RegOrt.Properties.AutoHeight = false;
			this.RegOrt.Properties.MaxLength = 100;
			this.RegOrt.Size = new System.Drawing.Size(295, 22);
			this.RegOrt.TabIndex = 5;
			// 
			// RegEMail
			// 
			this.RegEMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegEMail.Location = new System.Drawing.Point(106, 199);
			this.RegEMail.Name = "RegEMail";
			this.RegEMail.Properties.AutoHeight = false;
			this.RegEMail.Properties.MaxLength = 255;
			this.RegEMail.Size = new System.Drawing.Size(368, 22);
			this.RegEMail.TabIndex = 8;
			// 
			// StrasseLabel
			// 
			this.StrasseLabel.Location = new System.Drawing.Point(13, 91);
			this.StrasseLabel.Name = "StrasseLabel";
			this.StrasseLabel.Size = new System.Drawing.Size(36, 13);
			this.StrasseLabel.TabIndex = 90;
			this.StrasseLabel.Text = "Strasse";
			// 
			// Name2Label
			// 
			this.Name2Label.Location = new System.Drawing.Point(13, 63);
			this.Name2Label.Name = "Name2Label";
			this.Name2Label.Size = new System.Drawing.Size(32, 13);
			this.Name2Label.TabIndex = 89;
			this.Name2Label.Text = "Zusatz";
			// 
			// PLZLabel
			// 
			this.PLZLabel.Location = new System.Drawing.Point(13, 119);
			this.PLZLabel.Name = "PLZLabel";
			this.PLZLabel.Size = new System.Drawing.Size(43, 13);
			this.PLZLabel.TabIndex = 91;
			this.PLZLabel.Text = "PLZ / Ort";
			// 
			// Name1Label
			// 
			this.Name1Label.Location = new System.Drawing.Point(13, 35);
			this.Name1Label.Name = "Name1Label";
			this.Name1Label.Size = new System.Drawing.Size(63, 13);
			this.Name1Label.TabIndex = 88;
			this.Name1Label.Text = "Name / Firma";
			// 
			// RegName2
			// 
			this.RegName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegName2.Location = new System.Drawing.Point(106, 59);
			this.RegName2.Name = "RegName2";
			this.RegName2.Properties.AutoHeight = false;
			this.RegName2.Properties.MaxLength = 100;
			this.RegName2.Size = new System.Drawing.Size(368, 22);
			this.RegName2.TabIndex = 2;
			// 
			// RegName1
			// 
			this.RegName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegName1.Location = new System.Drawing.Point(106, 31);
			this.RegName1.Name = "RegName1";
			this.RegName1.Properties.AutoHeight = false;
			this.RegName1.Properties.MaxLength = 100;
			this.RegName1.Size = new System.Drawing.Size(368, 22);
			this.RegName1.TabIndex = 1;
			// 
			// RegStrasse
			// 
			this.RegStrasse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegStrasse.Location = new System.Drawing.Point(106, 87);
			this.RegStrasse.Name = "RegStrasse";
			this.RegStrasse.Properties.AutoHeight = false;
			this.RegStrasse.Properties.MaxLength = 100;
			this.RegStrasse.Size = new System.Drawing.Size(368, 22);
			this.RegStrasse.TabIndex = 3;
			// 
			// EMailLabel
			// 
			this.EMailLabel.Location = new System.Drawing.Point(13, 203);
			this.EMailLabel.Name = "EMailLabel";
			this.EMailLabel.Size = new System.Drawing.Size(70, 13);
			this.EMailLabel.TabIndex = 94;
			this.EMailLabel.Text = "E-Mail Adresse";
			// 
			// RegPLZ
			// 
			this.RegPLZ.Location = new System.Drawing.Point(106, 115);
			this.RegPLZ.Name = "RegPLZ";
			this.RegPLZ.Properties.AutoHeight = false;
			this.RegPLZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
			this.RegPLZ.Properties.MaskSettings.Set("allowBlankInput", true);
			this.RegPLZ.Properties.MaskSettings.Set("mask", "[0-9]+");
			this.RegPLZ.Properties.MaskSettings.Set("showPlaceholders", false);
			this.RegPLZ.Properties.MaxLength = 10;
			this.RegPLZ.Size = new System.Drawing.Size(67, 22);
			this.RegPLZ.TabIndex = 4;
			// 
			// RegLand
			// 
			this.RegLand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RegLand.EditValue = "Deutschland";
			this.RegLand.Location = new System.Drawing.Point(106, 143);
			this.RegLand.Name = "RegLand";
			this.RegLand.Properties.AutoHeight = false;
			this.RegLand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.RegLand.Properties.Items.AddRange(new object[] {
            "Deutschland",
            "Österreich",
            "Schweiz",
            "Anderes Land"});
			this.RegLand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.RegLand.Size = new System.Drawing.Size(368, 22);
			this.RegLand.TabIndex = 6;
			// 
			// TelefonLabel
			// 
			this.TelefonLabel.Location = new System.Drawing.Point(13, 175);
			this.TelefonLabel.Name = "TelefonLabel";
			this.TelefonLabel.Size = new System.Drawing.Size(36, 13);
			this.TelefonLabel.TabIndex = 92;
			this.TelefonLabel.Text = "Telefon";
			// 
			// LandLabel
			// 
			this.LandLabel.Location = new System.Drawing.Point(13, 147);
			this.LandLabel.Name = "LandLabel";
			this.LandLabel.Size = new System.Drawing.Size(23, 13);
			this.LandLabel.TabIndex = 93;
			this.LandLabel.Text = "Land";
			// 
			// RegTelefon
			// 
			this.RegTelefon.Location = new System.Drawing.Point(106, 171);
			this.RegTelefon.Name = "RegTelefon";
			this.RegTelefon.Properties.AutoHeight = false;
			this.RegTelefon.Properties.MaxLength = 20;
			this.RegTelefon.Size = new System.Drawing.Size(149, 22);
			this.RegTelefon.TabIndex = 7;
			// 
			// LizenzNummer
			// 
			this.LizenzNummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LizenzNummer.Location = new System.Drawing.Point(119, 10);
			this.LizenzNummer.Name = "LizenzNummer";
			this.LizenzNummer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.LizenzNummer.Properties.Appearance.Options.UseFont = true;
			this.LizenzNummer.Properties.Appearance.Options.UseTextOptions = true;
			this.LizenzNummer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.LizenzNummer.Properties.AutoHeight = false;
			this.LizenzNummer.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
			this.LizenzNummer.Properties.MaskSettings.Set("allowBlankInput", true);
			this.LizenzNummer.Properties.MaskSettings.Set("mask", "\\d\\d\\d\\d - \\d\\d\\d\\d\\d\\d - \\d\\d\\d\\d");
			this.LizenzNummer.Properties.MaskSettings.Set("showPlaceholders", false);
			this.LizenzNummer.Properties.UseReadOnlyAppearance = false;
			this.LizenzNummer.Size = new System.Drawing.Size(206, 25);
			this.LizenzNummer.TabIndex = 0;
			// 
			// LizenzNummerLabel
			// 
			this.LizenzNummerLabel.Location = new System.Drawing.Point(13, 14);
			this.LizenzNummerLabel.Name = "LizenzNummerLabel";
			this.LizenzNummerLabel.Size = new System.Drawing.Size(71, 13);
			this.LizenzNummerLabel.TabIndex = 87;
			this.LizenzNummerLabel.Text = "Lizenz Nummer";
			// 
			// CmdDeactivate
			// 
			this.CmdDeactivate.AllowFocus = false;
			this.CmdDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdDeactivate.Location = new System.Drawing.Point(331, 10);
			this.CmdDeactivate.Name = "CmdDeactivate";
			this.CmdDeactivate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdDeactivate.Size = new System.Drawing.Size(167, 25);
			this.CmdDeactivate.TabIndex = 86;
			this.CmdDeactivate.TabStop = false;
			this.CmdDeactivate.Text = "Lizenz freigeben / deaktivieren";
			// 
			// CmdActivate
			// 
			this.CmdActivate.AllowFocus = false;
			this.CmdActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdActivate.Location = new System.Drawing.Point(262, 307);
			this.CmdActivate.Name = "CmdActivate";
			this.CmdActivate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdActivate.Size = new System.Drawing.Size(140, 28);
			this.CmdActivate.TabIndex = 85;
			this.CmdActivate.TabStop = false;
			this.CmdActivate.Text = "Daten speichern";
			// 
			// TabPage_Order
			// 
			this.TabPage_Order.Controls.Add(this.LabelOrder);
			this.TabPage_Order.Controls.Add(this.CmdCancelOrder);
			this.TabPage_Order.Controls.Add(this.CmdOrder);
			this.TabPage_Order.Name = "TabPage_Order";
			this.TabPage_Order.Size = new System.Drawing.Size(508, 345);
			this.TabPage_Order.Text = "Lizenz kaufen";
			// 
			// LabelOrder
			// 
			this.LabelOrder.AllowHtmlString = true;
			this.LabelOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelOrder.Appearance.Options.UseFont = true;
			this.LabelOrder.Appearance.Options.UseTextOptions = true;
			this.LabelOrder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.LabelOrder.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.LabelOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.LabelOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LabelOrder.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			this.LabelOrder.ImageOptions.Alignment = System.Drawing.ContentAlignment.TopLeft;
			this.LabelOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("LabelOrder.ImageOptions.SvgImage")));
			this.LabelOrder.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
			this.LabelOrder.IndentBetweenImageAndText = 20;
			this.LabelOrder.Location = new System.Drawing.Point(13, 15);
			this.LabelOrder.Name = "LabelOrder";
			this.LabelOrder.Size = new System.Drawing.Size(485, 286);
			this.LabelOrder.TabIndex = 88;
			this.LabelOrder.Text = "Jetzt kaufen";
			// 
			// CmdCancelOrder
			// 
			this.CmdCancelOrder.AllowFocus = false;
			this.CmdCancelOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdCancelOrder.Location = new System.Drawing.Point(408, 307);
			this.CmdCancelOrder.Name = "CmdCancelOrder";
			this.CmdCancelOrder.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CmdCancelOrder.Size = new System.Drawing.Size(90, 28);
			this.CmdCancelOrder.TabIndex = 86;
			this.CmdCancelOrder.TabStop = false;
			this.CmdCancelOrder.Text = "Beenden";
			// 
			// DialogLizenz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 382);
			this.ControlBox = false;
			this.Controls.Add(this.TabControl_Manager);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogLizenz";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Produktaktivierung";
			((System.ComponentModel.ISupportInitialize)(this.TabControl_Manager)).EndInit();
			this.TabControl_Manager.ResumeLayout(false);
			this.TabPage_Demo.ResumeLayout(false);
			this.TabPage_Activation.ResumeLayout(false);
			this.TabPage_Activation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RegisterDatenGroup)).EndInit();
			this.RegisterDatenGroup.ResumeLayout(false);
			this.RegisterDatenGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RegNewsLetter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegOrt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegEMail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegName2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegName1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegStrasse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegPLZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegLand.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RegTelefon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LizenzNummer.Properties)).EndInit();
			this.TabPage_Order.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
