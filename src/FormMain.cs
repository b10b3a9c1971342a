/*
 * Lists the stored weeks (records with DS_Typ 1) and lets the user open, create or delete a week,
 * export one week's entries and load master data. Display walks the shared dsManagment record set
 * and fills listID and listBox1 in step, so a list index is also an index into listID; every
 * handler that reads the selection relies on this. uSelectedWeek carries the chosen week across
 * form switches: handlers store it before SwitchToForm, InitDialog takes it back from
 * formWeekList, and Display reselects it. Methods that change the record set filter set it back to
 * "DS_Typ = 1" afterward.
 */
namespace TimeManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Text;
    using Microsoft.Win32;
    using Microsoft.WindowsMobile.PocketOutlook;
    using System.Collections.ObjectModel;
    using MAPIdotnet;
    using Sense.Forms;

    /// <summary>
    /// Builds on FormKeyb, which supplies btEnter, InitDialog, the close and enter handlers and the
    /// keyboard handling overridden or used here.
    /// </summary>
    public class FormMain : FormKeyb
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBox1;
        private ButtonKeyb btNew;
        private ButtonKeyb btDelete;
        private Label lbCaptionLabel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ButtonKeyb btDU;
        private Label lbCaption;
        private ButtonKeyb btStammdaten;

        /// <summary>
        /// Runs parallel to listBox1.Items: entry i holds the identity and week shown at list index
        /// i, so both must be added and removed together.
        /// </summary>
        Collection<_listID> listID = new Collection<_listID>();
        /// <summary>
        /// -1 means no week chosen. Handlers set it from the selection before leaving the form, and
        /// other forms read it through getWeek.
        /// </summary>
        Int64 uSelectedWeek = -1;

        /// <summary>
        /// Pairs a record's Identity, handed on through Globals.ID_File, with its Week value, used
        /// for display, deletion and export.
        /// </summary>
        private struct _listID
        {
            public Int64 Identity;
            public Int64 uWeek;
        };

        /// <summary>
        /// The Bounds set here replace the designer layout, and the caption texts replace the
        /// designer texts. Fonts are applied through SetFontControls after the texts are set.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            listBox1.Bounds        = new Rectangle(0, 32, 240, 176);
            lbCaptionLabel.Bounds  = new Rectangle(0, 16, 240, 16);
            tabControl1.Bounds     = new Rectangle(1, 200, 238, 24);
            tabPage1.Bounds        = new Rectangle(0, 0, 238, 1);
            tabPage2.Bounds        = new Rectangle(0, 0, 230, 0);
            lbCaption.Bounds       = new Rectangle(0, 0, 240, 16);
            lbCaptionLabel.Text    = Globals.theApp.GetString("WeekText");
            lbCaption.Text         = "Wochenübersicht";
            Globals.theApp.SetFontControls(this.Controls);
            ActKeyboard = Keyboards.keyb_edit;
        }

        /// <summary>
        /// Returns the week stored when a handler last left this form, or -1.
        /// </summary>
        public Int64 getWeek()
        {
            return uSelectedWeek;
        }

        public override void InitDialog()
        {
            base.InitDialog();
            // Filters the shared record set to week rows before Display walks it, since other
            // forms and methods may leave a different filter in place.
            Globals.theApp.dsManagment.Reset("DS_Typ = 1");

            // uSelectedWeek auslesen
            if (Globals.theApp.activeForm == Globals.theApp.formWeekList)
            {
                // The week is taken over only when coming back from the week list, so arriving
                // from any other form keeps the previous value.
                uSelectedWeek = Globals.theApp.formWeekList.getWeek();
            }

            tabControl1.SelectedIndex = 0;
            Display();
            listBox1.Focus();
        }

        private void DisplayError()
        {
            Globals.theApp.ShowMessageOk(Globals.theApp.GetString("NotSelectedRecord"));
            return;
        }

        /// <summary>
        /// Rebuilds the list from the filtered record set. It reselects uSelectedWeek if that week
        /// is present, and otherwise selects the last entry.
        /// </summary>
        private void Display()
        {
            listBox1.Items.Clear();
            listID.Clear();

            // Holds a 1-based position: it is set to listID.Count right after the Add, so a match
            // on the first row gives 1. It stays -1 when no row matches.
            int iCurrentWeek = -1;

            if (Globals.theApp.dsManagment.RecordCount > 0)
            {
                Globals.theApp.dsManagment.MoveFirst();
                while (Globals.theApp.dsManagment.Eof == false)
                {
                    // Rows whose DS_Typ is null or not 1 are skipped; the lifted nullable
                    // comparison is false for null.
                    if ((Globals.theApp.dsManagment.Load("DS_Typ").lVal == 1) && (Globals.theApp.dsManagment.Load("DS_Typ").lVal.HasValue))
                    {
                        _listID _ListID = new _listID();
                        _ListID.Identity = Globals.theApp.dsManagment.Identity.Value;
                        // The explicit cast throws if the row's Week is null.
                        _ListID.uWeek = (Int64)Globals.theApp.dsManagment.Load("Week").lVal;

                        listID.Add(_ListID);
                        // If several rows carry the same week, the position of the last one is
                        // kept.
                        if (uSelectedWeek == _ListID.uWeek)
                            iCurrentWeek = listID.Count;
                    }
                    Globals.theApp.dsManagment.MoveNext();
                }
            }

            for (int i = 0; i < listID.Count; i++)
            {
                // Inserting at Items.Count appends, which keeps list index i aligned with
                // listID[i].
                listBox1.Items.Insert(listBox1.Items.Count, GlobalFunctions.getFormattedWeek(listID[i].uWeek));
            }

            if (iCurrentWeek != -1)
            {
                // Example: the week matched on the third row gives iCurrentWeek 3 and selection
                // index 2.
                listBox1.SelectedIndex = iCurrentWeek - 1;
            }
            else
            {
                // With no rows, Count - 1 is -1 and the selection is cleared; otherwise the last
                // row is selected.
                listBox1.SelectedIndex = listID.Count - 1;
            }
        }

		public override void btClose_Click(object sender, System.EventArgs e)
		{
            // Stores the chosen week so that InitDialog and Display can restore it when this form
            // is shown again.
            uSelectedWeek = (listBox1.SelectedIndex != -1) ? listID[listBox1.SelectedIndex].uWeek : -1;
			Globals.theApp.SwitchToForm(Globals.theApp.formMainChoose);
		}

        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                // Any result other than 999 shows the demo notice. The handler then goes on only
                // while IsLicensed is at or below g_iDemo.
                if (Globals.theApp.IsLicensed() != 999)
                {
                    Globals.theApp.ShowDemo();
                    if (Globals.theApp.IsLicensed() > Globals.g_iDemo)
					{
					    return;
					}
                }
                // Passes the record identity of the chosen week to the week list form.
                Globals.ID_File = listID[listBox1.SelectedIndex].Identity;
                // The index is known to be non-negative here, so the week is always taken from
                // listID.
                uSelectedWeek   = (listBox1.SelectedIndex != -1) ? listID[listBox1.SelectedIndex].uWeek : -1;
                Globals.theApp.SwitchToForm(Globals.theApp.formWeekList);
            }
            else
            {
                DisplayError();
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.IsLicensed() != 999)
            {
                Globals.theApp.ShowDemo();
                // Uses the same licence check as btEnter_Click.
                if (Globals.theApp.IsLicensed() > Globals.g_iDemo)
                {
                    return;
                }
            }
            
            // Sets ID_File to -1 instead of a record identity, unlike btEnter_Click. The current
            // selection is still stored as the week to return to.
            Globals.ID_File = -1;
            uSelectedWeek   = (listBox1.SelectedIndex != -1) ? listID[listBox1.SelectedIndex].uWeek : -1;
            Globals.theApp.SwitchToForm(Globals.theApp.formWeek);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                if (DialogResult.Yes == Globals.theApp.ShowMessageYesNo(Globals.theApp.GetString("DeleteText")))
                {
                    // Deletes every Weeks row with this week number. The Int64 week is formatted
                    // straight into the SQL text.
                    Globals.theApp.dsManagment.ExecSql(string.Format("delete from Weeks where Week = {0}", listID[listBox1.SelectedIndex].uWeek));
                    // Reapplies the week filter so the record set drops the deleted rows. The list
                    // is then patched in place rather than rebuilt through Display.
                    Globals.theApp.dsManagment.Reset("DS_Typ = 1");
                    int index = listBox1.SelectedIndex;
                    listID.RemoveAt(index);
                    listBox1.Items.RemoveAt(index);
                    // Example: deleting index 4 of 5 items leaves indices 0 to 3, so the selection
                    // moves to 3. Deleting index 1 keeps index 1, which now shows the next week.
                    if (listBox1.Items.Count > 0)
                    {
                        if (index <= (listBox1.Items.Count - 1))
                        {
                            listBox1.SelectedIndex = index;
                        }
                        else
                        {
                            listBox1.SelectedIndex = listBox1.Items.Count - 1;
                        }
                    }
                    // When the list is now empty, SelectedIndex stays -1 and the stored week
                    // becomes -1.
                    uSelectedWeek = (listBox1.SelectedIndex != -1) ? listID[listBox1.SelectedIndex].uWeek : -1;
                }
            }
            else
            {
                DisplayError();
            }
        }

        private void btDU_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                if (DialogResult.Yes != Globals.theApp.ShowMessageYesNo("Daten senden ?"))
                {
                    return;
                }
                // Update repaints the form so the closed question box is gone before the longer
                // transfer starts.
                Update();

                // Mode 3 mails the export file and needs a recipient address in the registry.
                // Every other mode hands the file to WinSend.
                if (Globals.g_iDueMode == 3)
                {
                    String sMailAddress = (String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Address", "");
                    if (sMailAddress.Length > 0)
                    {
                        // MakeReport writes the Export.dat that SendDataByEmail then attaches.
                        if (MakeReport())
                        {
                            SendDataByEmail();
                        }
                    }
                    else
                    {
                        Globals.theApp.ShowMessageOk("E-Mail Adresse in Funktionen eingeben!");
                    }
                }
                else
                {
                    if (MakeReport())
                    {
                        if (Globals.theApp.WinSend())
                        {
                            Globals.theApp.ShowMessageOk("Daten gesendet.");
                        }
                    }
                }
                listBox1.Focus();
            }
            else
            {
                DisplayError();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 uses the edit keyboard; any other tab uses the data transfer keyboard.
            if (tabControl1.SelectedIndex == 0)
            {
                SetKeyboard(Keyboards.keyb_edit);
            }
            else
            {
                SetKeyboard(Keyboards.keyb_sendData);
            }
        }

        /// <summary>
        /// Writes every DS_Typ 2 row of the selected week into Export.dat, one quoted
        /// comma-separated line per row after the header lines. It needs a selected list entry,
        /// because listID is indexed with SelectedIndex.
        /// </summary>
        private bool MakeReport()
        {
            string sPathandFilename = Globals.WINSEND_DIRECTORY_NAME + "\\" + "Export.dat";

            // Emptying the directory first lets FileMode.CreateNew succeed, since CreateNew throws
            // if the file already exists.
            Globals.theApp.DeleteAllFiles(Globals.WINSEND_DIRECTORY_NAME);

            // The file is opened before the try, so the finally runs only once the writer exists.
            // The writer uses code page 1252.
            FileStream fsEXPDatei = new FileStream(sPathandFilename, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            StreamWriter srEXPDatei = new StreamWriter(fsEXPDatei, Globals.codePage1252);

            try
            {
                if (Globals.g_iDueMode == 3)
                {
                    Globals.theApp.formProgress.SetLabelsText("E-Mail", "Datenübertragung wird");
                }
                else
                {
                    Globals.theApp.formProgress.SetLabelsText("ActiveSync", "Datenübertragung wird");
                }

                Globals.theApp.formProgress.ShowWindow_Extra(true);

                // The extra first line naming the file is written only in the non-e-mail modes.
                if (Globals.g_iDueMode != 3)
                {
                    srEXPDatei.WriteLine("RE0Export.dat");
                }

                srEXPDatei.WriteLine("\"00\",\"WFP-32 V2.0\"");

                // Narrows the record set to this week's detail rows. The finally restores the week
                // filter.
                Globals.theApp.dsManagment.Reset(string.Format("DS_Typ = 2 and Week = {0}", listID[listBox1.SelectedIndex].uWeek));
                Globals.theApp.dsManagment.MoveFirst();

                while (Globals.theApp.dsManagment.Eof == false)
                {
                    // Each row is checked again for type and week, so only rows of the selected
                    // week are written even though the filter already selects them.
                    if ((Globals.theApp.dsManagment.Load("DS_Typ").lVal == 2) &&
                        (Globals.theApp.dsManagment.Load("DS_Typ").lVal.HasValue))
                    {
                        if (Globals.theApp.dsManagment.Load("Week").lVal == listID[listBox1.SelectedIndex].uWeek &&
                            Globals.theApp.dsManagment.Load("Week").lVal.HasValue)
                        {
                            // ProgressBar-Text updaten
                            Globals.theApp.formProgress.updateProgressText();
						
                            string sExportText;
                            // Stunden is stored times 100: 750 becomes "7.50". The Replace turns a
                            // decimal comma from the current culture into a point, so "7,50" is
                            // also written as 7.50. A null value throws on the cast.
                            string sTempFieldText = String.Format("{0:F2}", (double)Globals.theApp.dsManagment.Load("Stunden").lVal / 100.0);
                            sTempFieldText = sTempFieldText.Replace(",", ".");
                            // Placeholders 9 and 10 get minimum widths of 2 and 5. Their arguments
                            // are strings, and a string ignores the numeric format part, so
                            // Projekt "7" is written as " 7", padded with a space.
                            sExportText = "\"2p\",\"{0}\",{1},{2},{3},\"{4}\",\"{5}\",\"{6}\",{7},{8},{9,2:00},{10,5:00000},{11},{12},\"{13}\",\"\",\"\",\"\",\"\",\"\",,{14},{15},\"{16}\",\"\",\"{17}\"";

                            // Arguments follow the placeholder order 0 to 17. The GUID string is
                            // parsed and written in hyphenated upper-case form; a malformed value
                            // throws, and the finally still closes the file.
                            string sAusgabeText = String.Format(sExportText,
                                                                Globals.theApp.dsManagment.Load("Datum").strVal,
                                                                Globals.theApp.dsManagment.Load("Kostentrager").strVal,
                                                                Globals.theApp.dsManagment.Load("Tatigkeiten").strVal,
                                                                Globals.theApp.dsManagment.Load("Kostenart").strVal,
                                                                Globals.theApp.dsManagment.Load("Arbeiter").strVal,
                                                                Globals.theApp.dsManagment.Load("Maschine").strVal,
                                                                Globals.theApp.dsManagment.Load("Bezogen_auf").strVal,
                                                                Globals.theApp.dsManagment.Load("Lohnart").strVal,
                                                                sTempFieldText,
                                                                Globals.theApp.dsManagment.Load("Projekt").strVal,
                                                                Globals.theApp.dsManagment.Load("Auftrag").strVal,
                                                                Globals.theApp.dsManagment.Load("Verfahren").strVal,
                                                                Globals.theApp.dsManagment.Load("Betriebsnummer").strVal,
                                                                Globals.theApp.dsManagment.Load("Waldort").strVal,
                                                                Globals.theApp.dsManagment.Load("Flache").lVal,
                                                                Globals.theApp.dsManagment.Load("Menge").lVal,
                                                                Globals.theApp.dsManagment.Load("Bemerkung").strVal,
                                                                new Guid(Globals.theApp.dsManagment.Load("GUID").strVal).ToString("D").ToUpper()
                                                                );

                            srEXPDatei.WriteLine(sAusgabeText);
						}
                    }
                    Globals.theApp.dsManagment.MoveNext();
                }
            }
            finally
            {
                // Restores the week filter that Display and the other handlers expect.
                Globals.theApp.dsManagment.Reset("DS_Typ = 1");

                Globals.theApp.formProgress.ShowWindow_Extra(false);

                srEXPDatei.Flush();
                srEXPDatei.Close();
            }

            return true;
        }

        private void btStammdaten_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != Globals.theApp.ShowMessageYesNo(
                                                "Stammdaten laden ?"))
            {
                return;
            }

            Update();

            Boolean bResult = true;

            // Mode 3 fetches the master data file from the mail store. Otherwise WinRec receives
            // it, and the file is moved from the Import folder into the application directory.
            if (Globals.g_iDueMode == 3)
            {
                bResult = StammdatenReceiveByEmail();
            }
            else
            {
                bResult = Globals.theApp.WinRec();
                if (bResult)
                {
                    // Importdatei ins Programmverzeichnis verschieben
                    DirectoryInfo di = new DirectoryInfo("Import\\");
                    foreach (FileInfo fi in di.GetFiles(Globals.STAMMDATEN_NAME))
                    {
                        DirectoryInfo diPE = new DirectoryInfo(Globals.APPLICATION_DIRECTORY_NAME + "\\");
                        // The old copy is deleted first because FileInfo.MoveTo fails when the
                        // target file exists.
                        foreach (FileInfo fiPE in diPE.GetFiles(Globals.STAMMDATEN_NAME))
                        {
                            fiPE.Delete();
                        }
                        fi.MoveTo(Globals.APPLICATION_DIRECTORY_NAME + "\\" + Globals.STAMMDATEN_NAME);
                    }
                }
            }

            if (bResult)
            {
                if (Globals.g_iDueMode == 3)
                {
                    Globals.theApp.formProgress.SetLabelsText("E-Mail", "Stammdaten laden...");
                }
                else
                {
                    Globals.theApp.formProgress.SetLabelsText("ActiveSync", "Stammdaten laden...");
                }
                Globals.theApp.formProgress.ShowWindow_Extra(true);

                Boolean bResult2 = true;

                // Both load steps run even when the first one fails; a failure in either one leads
                // to the error message.
                if (!Globals.theApp.ReadBooks())
				{
                    bResult2 = false;
				}

                if (!Globals.theApp.formDetail.Inicialize_From_Book())
                {
                    bResult2 = false;
                }

                Globals.theApp.formProgress.ShowWindow_Extra(false);

                if (bResult2)
				{
					Globals.theApp.ShowMessageOk("Stammdaten geladen.");					
				}
				else
				{
					Globals.theApp.ShowMessageOk("Es traten Fehler auf!\nSiehe Log.txt");					
				}

               return;
            }
        }

        private void SendDataByEmail()
        {
            OutlookSession session;
            EmailAccount emailAccount = null;

            session = new OutlookSession();
            // Picks the account whose name contains the registry Konto value. When several
            // accounts match, the last one found is used.
            foreach (EmailAccount account in session.EmailAccounts)
            {
                if (account.Name.IndexOf((String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Konto", "ActiveSync")) >= 0)
                {
                    emailAccount = account;
                }
            }
            if (emailAccount == null)
            {
                Cursor.Current = Cursors.Default;
                Globals.theApp.ShowMessageOk("E-Mail Konto nicht verfügbar!");
            }
            else
            {
                EmailMessage message = new EmailMessage();
                message.Subject = (String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Subject", "");

                Recipient recipient = new Recipient((String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Address", ""));
                message.To.Add(recipient);

                String sPathandFilename = Globals.WINSEND_DIRECTORY_NAME + "\\" + "Export.dat";
                // Attaches the Export.dat written by MakeReport.
                Attachment attachment = new Attachment(sPathandFilename);
                message.Attachments.Add(attachment);

                message.Send(emailAccount);
            }
            // The session is disposed after both branches.
            session.Dispose();
        }

        /// <summary>
        /// Finds the message store whose name matches the registry Konto value, ignoring case. It
        /// then scans the receive folder for messages whose subject matches ReceivedSubject, saves
        /// the first attachment named STAMMDATEN_NAME into the application directory and deletes
        /// that message. It returns true only in that case.
        /// </summary>
        private Boolean StammdatenReceiveByEmail()
        {
            // Holds the message shown when nothing was saved. It starts as "account missing",
            // becomes "no master data" once the store is found, and becomes the update error if
            // reading a message's attachments throws.
            String sResult = "E-Mail Konto nicht verfügbar!"; 
            try
            {
                MAPI mapi = new MAPI();
                IMAPIMsgStore[] msgStores = mapi.MessageStores;
                for (int i = 0; i < msgStores.Length; i++)
                {
                    if (msgStores[i].DisplayName.ToUpper() == ((String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "Konto", "ActiveSync")).ToUpper())
                    {
                        sResult = "Keine Stammdaten gefunden!"; 
                        // Get the root ReceiveFolder for the IMAPMsgStore
                        IMAPIFolderID recFolderInbox = msgStores[i].ReceiveFolder;
                        // Open the folder and all associated messages
                        IMAPIFolder folderInbox = recFolderInbox.OpenFolder();

                        // Fetches as many messages as NumSubItems reports, in one call.
                        IMAPIMessage[] messages = folderInbox.GetNextMessages(folderInbox.NumSubItems);
                        for (int j = 0; j < messages.Length; j++)
                        {
                            IMAPIMessage message = messages[j];
                            if (message.Subject.ToUpper() == ((String)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\EMAIL", "ReceivedSubject", "")).ToUpper())
                            {
                                try
                                {
                                    IMAPIAttachment[] attachments;
                                    attachments = message.Attachments;
                                    for (int k = 0; k < attachments.Length; k++)
                                    {
                                        IStreamWrapper.IStream st = attachments[k].OpenAttachmentNative(false);
                                        if (attachments[k].FileName.ToUpper() == Globals.STAMMDATEN_NAME.ToUpper())
                                        {
                                            // The buffer is sized from the attachment's Size. The
                                            // null pointer passed to Read means the number of
                                            // bytes actually read is not returned.
                                            byte[] bBytesBuffer = new byte[attachments[k].Size];
                                            System.IntPtr ptr = System.IntPtr.Zero;
                                            st.Read(bBytesBuffer, attachments[k].Size, ptr);

                                            // Datei überschreiben
                                            string sCSVDatei = Globals.APPLICATION_DIRECTORY_NAME + "\\" + Globals.STAMMDATEN_NAME;
                                            // File.Delete does nothing when the file is missing,
                                            // so the first import works too.
                                            File.Delete(sCSVDatei);

                                            // write bytes to new file
                                            FileStream fsFile = new FileStream(sCSVDatei, FileMode.Create);
                                            fsFile.Write(bBytesBuffer, 0, attachments[k].Size);
                                            fsFile.Close();
                                            // Deleting the message stops the same file from being
                                            // imported again on the next run.
                                            folderInbox.DeleteMessage(message.MessageID);
                                            return true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    sResult = "Fehler beim Programmupdate! Bitte überprüfen Sie die Synchronisierungsoptionen E-Mail.";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors outside the per-message handling, such as in opening MAPI or a folder,
                // show this message and return false straight away.
                Globals.theApp.ShowMessageOk("Fehler beim Programmupdate! Bitte überprüfen Sie die Synchronisierungsoptionen E-Mail.");
                return false;
            }

            Globals.theApp.ShowMessageOk(sResult);
            return false;
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F23:
                    e.Handled = true;
					// F23 acts like the enter button. All other keys go to the base OnKeyDown.
					btEnter_Click(sender,e);
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor later replaces several bounds and texts, so changes
        /// here to listBox1, the labels or the tabs may not show at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btNew = new Sense.Forms.ButtonKeyb();
            this.btDelete = new Sense.Forms.ButtonKeyb();
            this.lbCaptionLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbCaption = new System.Windows.Forms.Label();
            this.btDU = new Sense.Forms.ButtonKeyb();
            this.btStammdaten = new Sense.Forms.ButtonKeyb();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.btEnter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnter.Location = new System.Drawing.Point(0, 0);
            this.btEnter.Size = new System.Drawing.Size(0, 0);
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.listBox1.Location = new System.Drawing.Point(0, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(240, 182);
            this.listBox1.TabIndex = 2;
            this.listBox1.KeyDown += new KeyEventHandler(listBox1_KeyDown);
            this.btNew.Location = new System.Drawing.Point(8, 252);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(72, 20);
            this.btNew.TabIndex = 3;
            this.btNew.Text = "Neue";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            this.btDelete.Location = new System.Drawing.Point(84, 252);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(72, 20);
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Delete";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            this.lbCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lbCaptionLabel.Location = new System.Drawing.Point(0, 16);
            this.lbCaptionLabel.Name = "lbCaptionLabel";
            this.lbCaptionLabel.Size = new System.Drawing.Size(238, 16);
            this.lbCaptionLabel.Text = "Wochen";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(1, 200);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(238, 24);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(238, 1);
            this.tabPage1.Text = "Zeiterfassung";
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(230, 0);
            this.tabPage2.Text = "DÜ";

            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(240, 16);
            this.lbCaption.Text = "Wochen - auswahl";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btDU.Location = new System.Drawing.Point(160, 252);
            this.btDU.Name = "btDU";
            this.btDU.Size = new System.Drawing.Size(72, 20);
            this.btDU.TabIndex = 5;
            this.btDU.Text = "DU";
            this.btDU.Click += new System.EventHandler(this.btDU_Click);

            this.btStammdaten.Location = new System.Drawing.Point(158, 228);
            this.btStammdaten.Name = "btStammdaten";
            this.btStammdaten.Size = new System.Drawing.Size(76, 20);
            this.btStammdaten.TabIndex = 11;
            this.btStammdaten.Text = "Stammdaten";
            this.btStammdaten.Click += new System.EventHandler(this.btStammdaten_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize       = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btStammdaten);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btDU);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.lbCaptionLabel);
            this.Controls.Add(this.tabControl1);
            this.Name             = "FormMain";
            this.Tag              = "Activ";
            this.Text             = "List of weeks";
            this.Controls.SetChildIndex(this.btEnter, 0);     
            this.Controls.SetChildIndex(this.tabControl1, 0);     
            this.Controls.SetChildIndex(this.lbCaptionLabel, 0);     
            this.Controls.SetChildIndex(this.lbCaption, 0);     
            this.Controls.SetChildIndex(this.btDU, 0);     
            this.Controls.SetChildIndex(this.btDelete, 0);     
            this.Controls.SetChildIndex(this.btNew, 0);     
            this.Controls.SetChildIndex(this.listBox1, 0);     
            this.Controls.SetChildIndex(this.btStammdaten, 0);     
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
