/*
 * Settings form with four modes chosen by uEinstellungen: licence entry, FTP connection, e-mail
 * transfer and a file path. The constructor lays out every control, binds each input box to a
 * field of the shared settings dataset together with a page number, and fills the account list
 * from Pocket Outlook. The caller sets uEinstellungen before InitDialog runs; InitDialog then
 * shows the matching page, loads the current values from the registry under HKEY_CURRENT_USER and
 * focuses the first field. btEnter_Click writes the edited values back to the same registry values
 * and returns to the setup form; btClose_Click returns there without saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sense.Db;
using Sense.Forms;


namespace TimeManager
{
    /// <summary>
    /// Lizenz
    /// </summary>
    public class FormLizenz : FormDb
    {
        /// <summary>
        /// Set by bt123_Click to the first child control of the form held in
        /// Globals.theApp.formLizenz that has focus when the numeric keyboard is switched on.
        /// </summary>
        private Control focusedControl;
        /// <summary>
        /// Chooses the mode: 1 licence, 2 FTP, 3 e-mail, 4 file path. Any other value matches no
        /// case in InitDialog or btEnter_Click, so nothing is loaded or saved and Enter just
        /// returns to the setup form.
        /// </summary>
        public UInt32 uEinstellungen = 0;
        private System.ComponentModel.IContainer components;
        private Sense.Db.TextBoxDb tbEMail;
        private Sense.Db.TextBoxDb tbEMail_Subject;
        private Sense.Db.TextBoxDb tbDateiPath;
        private System.Windows.Forms.Label lbServer;
        private Sense.Db.TextBoxDb tbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbDirectory;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbCaptionGeratenummer;
        private System.Windows.Forms.Label lbCaptionLizenzstatus;
        private Sense.Db.TextBoxDb tbLizenze;
        private System.Windows.Forms.Label lbCaptionLizenze;
        private Sense.Db.TextBoxDb tbServer;
        private System.Windows.Forms.ComboBox cbKonto;
        private System.Windows.Forms.Label lbEMail;
        private System.Windows.Forms.Label lbEMail_Subject;
        private System.Windows.Forms.Label lbKonto;
        private System.Windows.Forms.Label lbDateiPath;
        private Sense.Db.TextBoxDb tbPassword;
        private Sense.Db.TextBoxDb tbDirectory;
        private Sense.Forms.ButtonKeyb btABC;
        private Sense.Forms.ButtonKeyb btChars;
        private Sense.Db.TextBoxDb tbEMail_ReceivedText;
        private System.Windows.Forms.Label lbEMail_ReceivedText;

        public FormLizenz()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // These coordinates replace the designer's positions. For example, tbEMail moves from
            // (54,176) to (54,18), so the e-mail page starts at the top of the 240-pixel-wide
            // client area.
            lbCaption.Location = new Point(0, 0);
            lbCaption.Size = new Size(240, 16);

            lbEMail.Location = new Point(0, 20);
            lbEMail.Size = new Size(44, 20);
            this.tbEMail.Location = new Point(54, 18);
            this.tbEMail.Size = new Size(186, 21);
             lbEMail_Subject.Location = new Point(0, 42);
            lbEMail_Subject.Size = new Size(200, 20);
            this.tbEMail_Subject.Location = new Point(0, 62);
            this.tbEMail_Subject.Size = new Size(240, 21);
            lbEMail_ReceivedText.Location = new Point(0, 89);
            lbEMail_ReceivedText.Size = new Size(200, 20);
            this.tbEMail_ReceivedText.Location = new Point(0, 109);
            this.tbEMail_ReceivedText.Size = new Size(240, 21);
            lbKonto.Location = new Point(0, 136);
            lbKonto.Size = new Size(44, 20);           
            this.cbKonto.Location = new Point(54, 134);
            this.cbKonto.Size = new Size(186, 22);
            this.tbDateiPath.Location = new Point(44, 248);
            this.tbDateiPath.Size = new Size(192, 21);

            lbServer.Location = new Point(0, 24);
            lbServer.Size = new Size(94, 20);
            this.tbName.Location = new Point(96, 42);
            this.tbName.Size = new Size(138, 21);
            lbName.Location = new Point(0, 46);
            lbName.Size = new Size(94, 20);
            lbPassword.Location = new Point(0, 70);
            lbPassword.Size = new Size(94, 20);
            lbDirectory.Location = new Point(0, 94);
            lbDirectory.Size = new Size(94, 20);

            lbCaptionGeratenummer.Location = new Point(0, 112);
            lbCaptionGeratenummer.Size = new Size(238, 16);
            lbCaptionLizenzstatus.Location = new Point(0, 154);
            lbCaptionLizenzstatus.Size = new Size(226, 16);
            this.tbLizenze.Location = new Point(104, 132);
            this.tbLizenze.Size = new Size(106, 21);
            lbCaptionLizenze.Location = new Point(0, 132);
            lbCaptionLizenze.Size = new Size(98, 20);
            this.tbServer.Location = new Point(96, 20);
            this.tbServer.Size = new Size(138, 21);

            lbDateiPath.Location = new Point(0, 250);
            lbDateiPath.Size = new Size(46, 20);

               this.tbPassword.Location = new Point(96, 66);
            this.tbPassword.Size = new Size(138, 21);
                this.tbDirectory.Location = new Point(96, 90);
            this.tbDirectory.Size = new Size(138, 21);

            // The settings dataset must be assigned before the SetProperties calls below, because
            // each of them reads its field through Dataset.Field.
            Dataset = Globals.theApp.dsSettings;

            // These calls run after the fixed coordinates above, so whatever they change overrides
            // those values.
            Globals.theApp.SetLocation(lbServer, lbCaptionGeratenummer, 0, 0);
            Globals.theApp.SetLocation(lbPassword, lbCaptionLizenze, 0, 0);
            Globals.theApp.SetLocation(lbDirectory, lbCaptionLizenzstatus, 0, 0);

            Globals.theApp.SetLocation(tbPassword, tbLizenze, 0, 5);
            Globals.theApp.SetLocation(lbServer, lbDateiPath, 0, 0);
            Globals.theApp.SetLocation(tbServer, tbDateiPath, 0, -50);

            // The second argument groups fields by page: 1 licence, 2 FTP, 4 e-mail, 8 file path.
            // InitDialog sets Page to the same numbers, for example Page = 4 when uEinstellungen
            // is 3.
            tbLizenze.SetProperties(Dataset.Field("LIZENZ"), 1u, Keyboards.keyb_num, lbCaptionLizenze, null);
            tbServer.SetProperties(Dataset.Field("FTP_SERVER"), 2u, Keyboards.keyb_alpha, lbServer, null);
            tbName.SetProperties(Dataset.Field("FTP_NAME"), 2u, Keyboards.keyb_alpha, lbName, null);
            tbPassword.SetProperties(Dataset.Field("FTP_PASSWORD"), 2u, Keyboards.keyb_alpha, lbPassword, null);
            tbDirectory.SetProperties(Dataset.Field("FTP_DIRECTORY"), 2u, Keyboards.keyb_alpha, lbDirectory, null);
            tbEMail.SetProperties(Dataset.Field("EMAIL"), 4u, Keyboards.keyb_alpha, lbEMail, null);
            tbEMail_Subject.SetProperties(Dataset.Field("EMAIL_SUBJECT"), 4u, Keyboards.keyb_alpha, lbEMail_Subject, null);
            tbEMail_ReceivedText.SetProperties(Dataset.Field("EMAIL_RECEIVED_TEXT"), 4u, Keyboards.keyb_alpha, lbEMail_ReceivedText, null);
            
            // The designer has already put "ActiveSync" into cbKonto. The list is replaced only
            // when Pocket Outlook reports more than one account. Either way it has at least one
            // item, so SelectedIndex = 0 below is in range.
            Microsoft.WindowsMobile.PocketOutlook.OutlookSession sessionPocket = new Microsoft.WindowsMobile.PocketOutlook.OutlookSession();
            if (sessionPocket.EmailAccounts.Count > 1)
            {
                this.cbKonto.Items.Clear();
                foreach (Microsoft.WindowsMobile.PocketOutlook.EmailAccount emailAccount in sessionPocket.EmailAccounts)
                {
                    cbKonto.Items.Add(emailAccount.Name);
                }
            }
            // The Outlook session is needed only to read the account names, so it is released
            // before the combo box is used further.
            sessionPocket.Dispose();
            cbKonto.SelectedIndex = 0;
            tbDateiPath.SetProperties(Dataset.Field("DATEI_PATH"), 8u, Keyboards.keyb_alpha, lbDateiPath, null);

            // These label texts are set after SetProperties and replace the designer's texts, for
            // example the designer's name label.
            lbServer.Text = "Server:";
            lbName.Text = "Benutzername:";
            lbPassword.Text = "Passwort:";
            lbDirectory.Text = "Verzeichnis:";
            lbEMail.Text = "E-Mail:";
            lbEMail_Subject.Text = "Betreff - Daten senden:";
            lbEMail_ReceivedText.Text = "Betreff - Stammdaten laden:";
            lbDateiPath.Text = "Pfad:";

            // Navigation is the default keyboard. The licence page switches to the numeric
            // keyboard in InitDialog.
            Keyboard = Keyboards.keyb_navigation;
        }

        /// <summary>
        /// Shows only the controls for the current mode, loads the stored values and makes the page
        /// visible. uEinstellungen must be set before this runs. Registry.GetValue returns the
        /// given default when the value name is missing, and null when the key itself does not
        /// exist yet.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            Globals.theApp.SetFontControls(Controls);
            // The device number, licence status and editable licence box apply only to mode 1. The
            // account selector applies only to mode 3.
            lbCaptionGeratenummer.Visible = uEinstellungen == 1;
            tbLizenze.Enabled = uEinstellungen == 1;
            lbCaptionLizenzstatus.Visible = uEinstellungen == 1;
            lbKonto.Visible = uEinstellungen == 3;
            cbKonto.Visible = uEinstellungen == 3;
            cbKonto.Enabled = uEinstellungen == 3;
            switch (uEinstellungen)
            {
                case 1:
                    Page = 1;
                    CentralField = tbLizenze;
                    lbCaption.Text = "Lizenznummer eingeben";
                    lbCaptionGeratenummer.Text = "Gerätenummer: ";
                    lbCaptionLizenzstatus.Text = "Lizenzstatus: ";

                    // The return value of this call is not used here; the serial number that is
                    // displayed comes from GetMySerialNumber on the next line.
                    Globals.theApp.GetULONGSerialnumber();

                    string serial = Globals.theApp.GetMySerialNumber();
                    lbCaptionGeratenummer.Text = lbCaptionGeratenummer.Text + serial;

                    // When IsLicensed returns 999, the licence box becomes read-only and shows the
                    // number stored in the registry. Otherwise it is cleared so a number can be
                    // typed. The (string) cast expects a string value, which is how btEnter_Click
                    // stores "Nummer".
                    if (Globals.theApp.IsLicensed() == 999)
                    {

                        tbLizenze.ReadOnly = true;


                        tbLizenze.SetValue((string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Nummer",
                            "0"));

                        lbCaptionLizenzstatus.Text = lbCaptionLizenzstatus.Text + "Vollversion";

                    }
                    else
                    {
                        tbLizenze.ReadOnly = false;
                        tbLizenze.SetValue("");
                        lbCaptionLizenzstatus.Text = lbCaptionLizenzstatus.Text + "Demoversion";
                    }
                    tbLizenze.Focus();
                    // Licence numbers are entered on the numeric keyboard, matching the keyb_num
                    // given to tbLizenze in SetProperties.
                    ActKeyboard = Keyboards.keyb_num;
                    break;

                // FTP values are read straight into the Text properties rather than through
                // SetValue. The defaults fill the boxes on first use, before anything has been
                // saved.
                case 2:
                    Page = 2;
                    CentralField = tbServer;
                    lbCaption.Text = "Einstellungen - FTP";
                    tbServer.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP", "Server",
                            "ftp.vendor.example");
                    tbName.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP", "Name",
                            "ftpuser");
                    tbPassword.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP", "Password",
                            "<FTP_PASSWORD>");
                    tbDirectory.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP", "Directory",
                            "data");
                    tbServer.Focus();
                    break;
                // Mode 3 maps to page 4. The combo text comes from the "Konto" registry value and
                // defaults to the designer's "ActiveSync" item.
                case 3:
                    Page = 4;
                    CentralField = tbEMail;
                    lbCaption.Text = "Einstellungen - E-Mail";
                    tbEMail.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Address",
                            "");
                    tbEMail_Subject.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Subject",
                            "");
                    tbEMail_ReceivedText.Text = (string)
                          Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "ReceivedSubject",
                          "");
                    cbKonto.Text = (string)
                          Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Konto",
                          "ActiveSync");
                    tbEMail.Focus();
                    break;
                // The file path is kept under the EMAIL key as value "Path", with a default of a
                // single backslash. btEnter_Click writes it back to the same place.
                case 4:
                    Page = 8;
                    CentralField = tbDateiPath;
                    lbCaption.Text = "Einstellungen - Datei";
                    this.tbDateiPath.Text = (string)
                            Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Path",
                            "\\");
                    tbDateiPath.Focus();
                    break;
            }
            // ShowPage runs after Page has been set by the switch. For an unknown mode, Page keeps
            // whatever value it had before.
            ShowPage();
        }

        /// <summary>
        /// Leaves without writing anything, so edits made on this form are discarded.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
        }

        /// <summary>
        /// Saves the current mode's values, then always returns to the setup form, even after a
        /// rejected licence.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Focus moves to the form itself before any field value is read.
            this.Focus();
            switch (uEinstellungen)
            {
                case 1: //Einstellungen - Lizenz

                    // The entry is accepted only when its formatted value equals the string from
                    // CalcLicence exactly. In that case the number is stored as "Nummer" and the
                    // integer 999 as "Temp".
                    string strLiz = Globals.theApp.CalcLicence();
                    if (Dataset.Field("LIZENZ").GetFormatedValue() == strLiz)
                    {
                        Globals.theApp.ShowMessageOk("Lizenznummer gültig.");
                        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100",
                          "Nummer", Dataset.Field("LIZENZ").GetFormatedValue());
                        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100",
                                           "Temp", 999);

                    }
                    else if (Dataset.Field("LIZENZ").GetFormatedValue() == "47380     ")
                    {
                        Globals.theApp.ShowMessageOk("Demo-Hinweis wird bis Ablauf nicht angezeigt!");
                        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100",
                          "Nummer", Dataset.Field("LIZENZ").GetFormatedValue());

                    }
                    else
                    {
                        Globals.theApp.ShowMessageOk("Falsche Lizenz!");
                    }
                    break;
                // FTP values are stored exactly as typed. In the e-mail case below, leading and
                // trailing blanks are trimmed first.
                case 2:
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP",
                    "Server", tbServer.Text);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP",
                   "Name", tbName.Text);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP",
                   "Password", tbPassword.Text);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\FTP",
                   "Directory", tbDirectory.Text);
                    break;
                case 3:
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL",
                     "Address", tbEMail.Text.Trim());
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL",
                   "Subject", tbEMail_Subject.Text.Trim());
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL",
                   "ReceivedSubject", tbEMail_ReceivedText.Text.Trim());
                    // The account is saved by its displayed name, which InitDialog later assigns
                    // back to cbKonto.Text.
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL",
                   "Konto", cbKonto.Text);
                    break;
                case 4:

                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL",
                   "Path", this.tbDateiPath.Text);
                    break;
            }
            Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
        }
        /// <summary>
        /// Does nothing when the numeric keyboard is already active. Otherwise it switches to it
        /// and remembers the control that currently has focus.
        /// </summary>
        public override void bt123_Click(object sender, EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_num)
            {
                SetKeyboard(Keyboards.keyb_num);

                foreach (Control c in Globals.theApp.formLizenz.Controls)
                    if (c.Focused)
                    {
                        focusedControl = c;
                        break;
                    }
            }
        }

        /// <summary>
        /// Switches to the alphabetic keyboard only when it is not already the active one.
        /// </summary>
        private void btABC_Click(object sender, EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_alpha)
            {
                SetKeyboard(Keyboards.keyb_alpha);
            } 
        }
        /// <summary>
        /// Switches to the special-character keyboard only when it is not already the active one.
        /// </summary>
        private void btChars_Click(object sender, EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_chars)
            {
                SetKeyboard(Keyboards.keyb_chars);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only when called from Dispose, not from a
            // finalizer, and then lets FormDb release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.tbEMail = new Sense.Db.TextBoxDb();
            this.tbEMail_Subject = new Sense.Db.TextBoxDb();
            this.tbDateiPath = new Sense.Db.TextBoxDb();
            this.lbServer = new System.Windows.Forms.Label();
            this.tbName = new Sense.Db.TextBoxDb();
            this.lbName = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbDirectory = new System.Windows.Forms.Label();
            this.lbCaptionGeratenummer = new System.Windows.Forms.Label();
            this.lbCaptionLizenzstatus = new System.Windows.Forms.Label();
            this.tbLizenze = new Sense.Db.TextBoxDb();
            this.lbCaptionLizenze = new System.Windows.Forms.Label();
            this.tbServer = new Sense.Db.TextBoxDb();
            this.cbKonto = new System.Windows.Forms.ComboBox();
            this.lbEMail = new System.Windows.Forms.Label();
            this.lbEMail_Subject = new System.Windows.Forms.Label();
            this.lbKonto = new System.Windows.Forms.Label();
            this.lbDateiPath = new System.Windows.Forms.Label();
            this.tbPassword = new Sense.Db.TextBoxDb();
            this.tbDirectory = new Sense.Db.TextBoxDb();
            this.btABC = new Sense.Forms.ButtonKeyb();
            this.btChars = new Sense.Forms.ButtonKeyb();
            this.tbEMail_ReceivedText = new Sense.Db.TextBoxDb();
            this.lbEMail_ReceivedText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btEnter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(240, 16);
            this.lbCaption.Text = "Lizenznummer eingeben";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;             
            // 
            // tbEMail
            // 
            this.tbEMail.AfterInputField = null;
            this.tbEMail.Caret = 0;
            this.tbEMail.DbField = null;
            this.tbEMail.DecimalPlaces = 0;
            this.tbEMail.Keyboard = null;
            this.tbEMail.Label = null;
            this.tbEMail.Location = new System.Drawing.Point(54, 176);
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Page = ((uint)(0u));
            this.tbEMail.Size = new System.Drawing.Size(182, 21);
            this.tbEMail.TabIndex = 10;
            this.tbEMail.TabStop = false;
            this.tbEMail.Text = "email";
            this.tbEMail.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // tbEMail_Subject
            // 
            this.tbEMail_Subject.AfterInputField = null;
            this.tbEMail_Subject.Caret = 0;
            this.tbEMail_Subject.DbField = null;
            this.tbEMail_Subject.DecimalPlaces = 0;
            this.tbEMail_Subject.Keyboard = null;
            this.tbEMail_Subject.Label = null;
            this.tbEMail_Subject.Location = new System.Drawing.Point(54, 200);
            this.tbEMail_Subject.Name = "tbEMail_Subject";
            this.tbEMail_Subject.Page = ((uint)(0u));
            this.tbEMail_Subject.Size = new System.Drawing.Size(182, 21);
            this.tbEMail_Subject.TabIndex = 11;
            this.tbEMail_Subject.TabStop = false;
            this.tbEMail_Subject.Text = "betreff";
            this.tbEMail_Subject.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // tbDateiPath
            // 
            this.tbDateiPath.AfterInputField = null;
            this.tbDateiPath.Caret = 0;
            this.tbDateiPath.DbField = null;
            this.tbDateiPath.DecimalPlaces = 0;
            this.tbDateiPath.Keyboard = null;
            this.tbDateiPath.Label = null;
            this.tbDateiPath.Location = new System.Drawing.Point(42, 282);
            this.tbDateiPath.Name = "tbDateiPath";
            this.tbDateiPath.Page = ((uint)(0u));
            this.tbDateiPath.Size = new System.Drawing.Size(192, 21);
            this.tbDateiPath.TabIndex = 12;
            this.tbDateiPath.TabStop = false;
            this.tbDateiPath.Text = "Datei path";
            this.tbDateiPath.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // lbServer
            // 
            this.lbServer.Location = new System.Drawing.Point(0, 24);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(94, 20);
            this.lbServer.Text = "Server:";
            // 
            // tbName
            // 
            this.tbName.AfterInputField = null;
            this.tbName.Caret = 0;
            this.tbName.DbField = null;
            this.tbName.DecimalPlaces = 0;
            this.tbName.Keyboard = null;
            this.tbName.Label = null;
            this.tbName.Location = new System.Drawing.Point(96, 42);
            this.tbName.Name = "tbName";
            this.tbName.Page = ((uint)(0u));
            this.tbName.Size = new System.Drawing.Size(138, 21);
            this.tbName.TabIndex = 14;
            this.tbName.TabStop = false;
            this.tbName.Text = "name";
            this.tbName.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(0, 46);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(94, 20);
            this.lbName.Text = "Benetzername:";
            // 
            // lbPassword
            // 
            this.lbPassword.Location = new System.Drawing.Point(0, 70);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(94, 20);
            this.lbPassword.Text = "Passwort:";
            // 
            // lbDirectory
            // 
            this.lbDirectory.Location = new System.Drawing.Point(0, 94);
            this.lbDirectory.Name = "lbDirectory";
            this.lbDirectory.Size = new System.Drawing.Size(94, 20);
            this.lbDirectory.Text = "Verzeichnis:";
            // 
            // lbCaptionGeratenummer
            // 
            this.lbCaptionGeratenummer.Location = new System.Drawing.Point(0, 112);
            this.lbCaptionGeratenummer.Name = "lbCaptionGeratenummer";
            this.lbCaptionGeratenummer.Size = new System.Drawing.Size(238, 16);
            this.lbCaptionGeratenummer.Text = "Geratenummer";
            // 
            // lbCaptionLizenzstatus
            // 
            this.lbCaptionLizenzstatus.Location = new System.Drawing.Point(0, 154);
            this.lbCaptionLizenzstatus.Name = "lbCaptionLizenzstatus";
            this.lbCaptionLizenzstatus.Size = new System.Drawing.Size(226, 16);
            this.lbCaptionLizenzstatus.Text = "Lizenzstatus";
            // 
            // tbLizenze
            // 
            this.tbLizenze.AfterInputField = null;
            this.tbLizenze.Caret = 0;
            this.tbLizenze.DbField = null;
            this.tbLizenze.DecimalPlaces = 0;
            this.tbLizenze.Keyboard = null;
            this.tbLizenze.Label = null;
            this.tbLizenze.Location = new System.Drawing.Point(104, 132);
            this.tbLizenze.Name = "tbLizenze";
            this.tbLizenze.Page = ((uint)(0u));
            this.tbLizenze.ReadOnly = true;
            this.tbLizenze.Size = new System.Drawing.Size(106, 21);
            this.tbLizenze.TabIndex = 18;
            this.tbLizenze.TabStop = false;
            this.tbLizenze.Text = "Lizenze";
            this.tbLizenze.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // lbCaptionLizenze
            // 
            this.lbCaptionLizenze.Location = new System.Drawing.Point(0, 132);
            this.lbCaptionLizenze.Name = "lbCaptionLizenze";
            this.lbCaptionLizenze.Size = new System.Drawing.Size(98, 20);
            this.lbCaptionLizenze.Text = "Lizenzenummer:";
            // 
            // tbServer
            // 
            this.tbServer.AfterInputField = null;
            this.tbServer.Caret = 0;
            this.tbServer.DbField = null;
            this.tbServer.DecimalPlaces = 0;
            this.tbServer.Keyboard = null;
            this.tbServer.Label = null;
            this.tbServer.Location = new System.Drawing.Point(96, 20);
            this.tbServer.Name = "tbServer";
            this.tbServer.Page = ((uint)(0u));
            this.tbServer.Size = new System.Drawing.Size(138, 21);
            this.tbServer.TabIndex = 20;
            this.tbServer.TabStop = false;
            this.tbServer.Text = "server";
            this.tbServer.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // cbKonto
            // 
            this.cbKonto.Items.Add("ActiveSync");
            this.cbKonto.Location = new System.Drawing.Point(54, 244);
            this.cbKonto.Name = "cbKonto";
            this.cbKonto.Size = new System.Drawing.Size(166, 22);
            this.cbKonto.TabIndex = 21;
            // 
            // lbEMail
            // 
            this.lbEMail.Location = new System.Drawing.Point(0, 178);
            this.lbEMail.Name = "lbEMail";
            this.lbEMail.Size = new System.Drawing.Size(44, 20);
            this.lbEMail.Text = "E-Mail:";
            // 
            // lbEMail_Subject
            // 
            this.lbEMail_Subject.Location = new System.Drawing.Point(0, 202);
            this.lbEMail_Subject.Name = "lbEMail_Subject";
            this.lbEMail_Subject.Size = new System.Drawing.Size(48, 20);
            this.lbEMail_Subject.Text = "Betreff:";
            // 
            // lbKonto
            // 
            this.lbKonto.Location = new System.Drawing.Point(0, 246);
            this.lbKonto.Name = "lbKonto";
            this.lbKonto.Size = new System.Drawing.Size(44, 20);
            this.lbKonto.Text = "Konto:";
            // 
            // lbDateiPath
            // 
            this.lbDateiPath.Location = new System.Drawing.Point(0, 282);
            this.lbDateiPath.Name = "lbDateiPath";
            this.lbDateiPath.Size = new System.Drawing.Size(46, 20);
            this.lbDateiPath.Text = "Pfad:"; 
            // 
            // tbPassword
            // 
            this.tbPassword.AfterInputField = null;
            this.tbPassword.Caret = 0;
            this.tbPassword.DbField = null;
            this.tbPassword.DecimalPlaces = 0;
            this.tbPassword.Keyboard = null;
            this.tbPassword.Label = null;
            this.tbPassword.Location = new System.Drawing.Point(96, 66);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Page = ((uint)(0u));
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(138, 21);
            this.tbPassword.TabIndex = 26;
            this.tbPassword.TabStop = false;
            this.tbPassword.Text = "passwort";
            this.tbPassword.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // tbDirectory
            // 
            this.tbDirectory.AfterInputField = null;
            this.tbDirectory.Caret = 0;
            this.tbDirectory.DbField = null;
            this.tbDirectory.DecimalPlaces = 0;
            this.tbDirectory.Keyboard = null;
            this.tbDirectory.Label = null;
            this.tbDirectory.Location = new System.Drawing.Point(96, 90);
            this.tbDirectory.Name = "tbDirectory";
            this.tbDirectory.Page = ((uint)(0u));
            this.tbDirectory.Size = new System.Drawing.Size(138, 21);
            this.tbDirectory.TabIndex = 27;
            this.tbDirectory.TabStop = false;
            this.tbDirectory.Text = "directory";
            this.tbDirectory.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // btABC
            // 
            this.btABC.Location = new System.Drawing.Point(18, 292);
            this.btABC.Name = "btABC";
            this.btABC.Size = new System.Drawing.Size(60, 20);
            this.btABC.TabIndex = 40;
            this.btABC.Text = "ABC";
            this.btABC.Click += new System.EventHandler(this.btABC_Click);
            // 
            // btChars
            // 
            this.btChars.Location = new System.Drawing.Point(82, 292);
            this.btChars.Name = "btChars";
            this.btChars.Size = new System.Drawing.Size(52, 20);
            this.btChars.TabIndex = 41;
            this.btChars.Text = "Chars";
            this.btChars.Click += new System.EventHandler(this.btChars_Click);
            // 
            // tbEMail_ReceivedText
            // 
            this.tbEMail_ReceivedText.Caret = 0;
            this.tbEMail_ReceivedText.DecimalPlaces = 0;
            this.tbEMail_ReceivedText.Location = new System.Drawing.Point(54, 222);
            this.tbEMail_ReceivedText.Name = "tbEMail_ReceivedText";
            this.tbEMail_ReceivedText.Size = new System.Drawing.Size(142, 21);
            this.tbEMail_ReceivedText.TabIndex = 54;
            this.tbEMail_ReceivedText.Text = "email text receive";
            this.tbEMail_ReceivedText.ValidateFor = Sense.Forms.ValidationType.None;
            // 
            // lbEMail_ReceivedText
            // 
            this.lbEMail_ReceivedText.Location = new System.Drawing.Point(-2, 222);
            this.lbEMail_ReceivedText.Name = "lbEMail_ReceivedText";
            this.lbEMail_ReceivedText.Size = new System.Drawing.Size(50, 20);
            this.lbEMail_ReceivedText.Text = "Betreff:";            
            // 
            // FormLizenz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.lbEMail_ReceivedText);
            this.Controls.Add(this.tbEMail_ReceivedText);
            this.Controls.Add(this.btChars);
            this.Controls.Add(this.btABC);
            this.Controls.Add(this.tbDirectory);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbDateiPath);
            this.Controls.Add(this.lbKonto);
            this.Controls.Add(this.lbEMail_Subject);
            this.Controls.Add(this.lbEMail);
            this.Controls.Add(this.cbKonto);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.lbCaptionLizenze);
            this.Controls.Add(this.tbLizenze);
            this.Controls.Add(this.lbCaptionLizenzstatus);
            this.Controls.Add(this.lbCaptionGeratenummer);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.lbServer);
            this.Controls.Add(this.tbDateiPath);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbEMail);
            this.Controls.Add(this.tbEMail_Subject);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.lbDirectory);
            this.Name = "FormLizenz";
            this.Text = "FormLizenz";
            this.Controls.SetChildIndex(this.btEnter, 0);
            this.Controls.SetChildIndex(this.lbDirectory, 0);
            this.Controls.SetChildIndex(this.lbPassword, 0);
            this.Controls.SetChildIndex(this.lbName, 0);
            this.Controls.SetChildIndex(this.tbEMail_Subject, 0);
            this.Controls.SetChildIndex(this.tbEMail, 0);
            this.Controls.SetChildIndex(this.tbName, 0);
            this.Controls.SetChildIndex(this.tbDateiPath, 0);
            this.Controls.SetChildIndex(this.lbServer, 0);
            this.Controls.SetChildIndex(this.lbCaption, 0);
            this.Controls.SetChildIndex(this.lbCaptionGeratenummer, 0);
            this.Controls.SetChildIndex(this.lbCaptionLizenzstatus, 0);
            this.Controls.SetChildIndex(this.tbLizenze, 0);
            this.Controls.SetChildIndex(this.lbCaptionLizenze, 0);
            this.Controls.SetChildIndex(this.tbServer, 0);
            this.Controls.SetChildIndex(this.cbKonto, 0);
            this.Controls.SetChildIndex(this.lbEMail, 0);
            this.Controls.SetChildIndex(this.lbEMail_Subject, 0);
            this.Controls.SetChildIndex(this.lbKonto, 0);
            this.Controls.SetChildIndex(this.lbDateiPath, 0);
            this.Controls.SetChildIndex(this.tbPassword, 0);
            this.Controls.SetChildIndex(this.tbDirectory, 0);
            this.Controls.SetChildIndex(this.btABC, 0);
            this.Controls.SetChildIndex(this.btChars, 0);
            this.Controls.SetChildIndex(this.tbEMail_ReceivedText, 0);
            this.Controls.SetChildIndex(this.lbEMail_ReceivedText, 0);
            this.ResumeLayout(false);
 
        }

		#endregion

	}
}
