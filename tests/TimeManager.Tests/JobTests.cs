/*
 * Drives the program through one task per test, from start to quit, using the app instance and
 * helpers inherited from AppTest. Each test calls Start with master data text, or null for none.
 * It then presses buttons and sets controls looked up by name on the app's forms. Finally it
 * checks the active form, the last entry of app.Messages, dsManagment rows, registry values and
 * written files. app.YesNoAnswer is set before a press whose handler asks a yes/no question and
 * decides the reply. The transfer tests run Desktop as a separate process for the PC side and wait
 * up to 30 s for it to exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MimeKit;
using Sense.Classes;
using Sense.Db;
using Sense.Forms;
using Xunit;

namespace TimeManager.Tests
{
	/// <summary>
	/// One test for each task of the program, through the program's own forms and keys.
	/// </summary>
	public class JobTests : AppTest
	{
		/// <summary>
		/// String.Replace inserts the Neumann line ahead of every occurrence of "Z03;11;", so the
		/// worker goes in among the other Z02 lines; the loading tests then look for Neumann in
		/// listArbeiter and in the saved file.
		/// </summary>
		static readonly string NewMasterData = MasterData.Replace("Z03;11;", "Z02;7;107;Neumann\nZ03;11;");		// one worker more
		[Fact]
		public void Start_ReadsMasterDataAndShowsMainMenu()
		{
			Start(MasterData);

			// After Start the main choice form must be both the tracked active form and actually
			// visible.
			Assert.Same(app.formMainChoose, app.activeForm);
			Assert.True(app.formMainChoose.Visible);
			// bStammdatenExist is the global flag for master data being present;
			// EntryList_BothViewsDeleteAndConfigNotLoaded starts with Start(null) to test the
			// other case.
			Assert.True(Globals.bStammdatenExist);
			Assert.Equal(16, app.listLabelText.Count);
			Assert.Equal("Kostenträger", app.GetBookText("Z06"));
			Assert.Equal(6, app.listArbeiter.Count);
			Assert.Equal("Harvester", app.listMaschine[0].sName);
			Assert.Equal(2, app.listLohnart.Count);
			Assert.Equal("Datum", Find<Label>(app.formDetail, "lbDate").Text);
		}

		[Fact]
		public void NewWeek_SavedAfterChecks()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btNew");
			// The demo notice joins its two lines with "\n\r" in that order, and a fresh trial
			// reports 15 days; the licence test counts these down.
			Assert.Equal("Sie arbeiten mit einer Demoversion!\n\rDemo-Zeitraum: 15 Tag(e)", app.Messages.Last());
			Assert.Same(app.formWeek, app.activeForm);

			Find<TextBox>(app.formWeek, "tbYear").Text = "";
			Press(app.formWeek, "btEnter");
			// An empty year is rejected with a message and the week form stays active, so nothing
			// is saved.
			Assert.Equal("Ungültige Eingabe!", app.Messages.Last());
			Assert.Same(app.formWeek, app.activeForm);

			Find<TextBox>(app.formWeek, "tbYear").Text = "2026";
			Find<TextBox>(app.formWeek, "tbMonth").Text = "50";
			Press(app.formWeek, "btEnter");
			Assert.Same(app.formWeekList, app.activeForm);
			// The week is kept as year * 100 + week number: year 2026 and week 50 give 202650,
			// shown in the caption as 2026-50.
			Assert.Equal(202650, app.formWeekList.getWeek());
			Assert.EndsWith(": 2026-50", Find<Label>(app.formWeekList, "lbCaptionLabel").Text);
			// Rows with DS_Typ 1 hold the weeks and rows with DS_Typ 2 the time entries, as this
			// filter and the one in TimeEntry_ChecksThenSavesAndMovesOn show.
			app.dsManagment.Reset("DS_Typ = 1");
			Assert.Equal(1, app.dsManagment.RecordCount);
			Assert.Equal(202650, app.dsManagment.Load("Week").lVal);

			Press(app.formWeekList, "btClose");
			Press(app.formMain, "btClose");
			// Creating week 2026-50 a second time is refused with a notice about existing data,
			// and the week form stays open.
			NewWeek("2026", "50");
			Assert.StartsWith("Für die Daten der Woche liegen bereits Daten vor.", app.Messages.Last());
			Assert.Same(app.formWeek, app.activeForm);
		}

		[Fact]
		public void WeekList_OpensAndDeletesWeekWithEntries()
		{
			Start(MasterData);
			NewWeek("2026", "50");
			AddEntry(0, 0, "7.5");
			Press(app.formWeekList, "btClose");
			Assert.Same(app.formMain, app.activeForm);
			ListBox weeks = Find<ListBox>(app.formMain, "listBox1");
			// formMain lists each stored week in the year-week form, 202650 as "2026-50".
			Assert.Equal(new object[] { "2026-50" }, weeks.Items.Cast<object>().ToArray());

			Press(app.formMain, "btEnter");
			Assert.Same(app.formWeekList, app.activeForm);
			Press(app.formWeekList, "btClose");

			// With Yes as the answer, btDelete removes the week together with its entry, so the
			// unfiltered RecordCount falls to 0 and the list empties.
			app.YesNoAnswer = DialogResult.Yes;
			Press(app.formMain, "btDelete");
			Assert.Equal("Datensatz löschen", app.Messages.Last());
			Assert.Empty(weeks.Items);
			app.dsManagment.Reset(null);
			Assert.Equal(0, app.dsManagment.RecordCount);

			// Once no week is left, btNew opens the week form again.
			Press(app.formMain, "btNew");
			Assert.Same(app.formWeek, app.activeForm);
		}

		[Fact]
		public void EntryList_BothViewsDeleteAndConfigNotLoaded()
		{
			Start(null);
			NewWeek("2026", "50");
			Press(app.formWeekList, "btNew");
			Press(app.formWeekList, "btEnter");
			// Without master data, both btNew and btEnter only show ConfigNotLoaded and leave the
			// week list active; Skip picks exactly the last two messages.
			Assert.Equal(new[] { app.GetString("ConfigNotLoaded"), app.GetString("ConfigNotLoaded") }, app.Messages.Skip(app.Messages.Count - 2));
			Assert.Same(app.formWeekList, app.activeForm);

			// The master data file is written in code page 1252 and read with ReadBooks, and the
			// entry form is refreshed from it, all without restarting the app.
			File.WriteAllText(MasterDataFile, MasterData, Encoding.GetEncoding(1252));
			app.ReadBooks();
			app.formDetail.Inicialize_From_Book();
			AddEntry(0, 0, "7.5");
			AddEntry(0, 0, "2");
			ListBox entries = Find<ListBox>(app.formWeekList, "listBox1");
			// The default view merges the two entries of the same worker and day into one line:
			// 7.5 + 2 gives 9.50 hours for Müller on Wednesday 9.12.2026, shown as "Mi".
			Assert.Equal(new object[] { "Mi Müller           9.50 Std  " }, entries.Items.Cast<object>().ToArray());

			Press(app.formWeekList, "btAnsicht");
			// btAnsicht switches to one line per entry and stores the chosen view as 0 in
			// OPTIONEN/typeDisplayList; each line then starts with the day of month, 09.
			Assert.Equal(0, GetRegistry("OPTIONEN", "typeDisplayList"));
			Assert.Equal(new object[] { "09 Müller             7.50 Std  ", "09 Müller             2.00 Std  " }, entries.Items.Cast<object>().ToArray());

			entries.SelectedIndex = 0;
			// In the per-entry view, btDelete removes only the selected entry, the 7.50 one, and
			// leaves one record in dsManagment.
			Press(app.formWeekList, "btDelete");
			Assert.Equal(new object[] { "09 Müller             2.00 Std  " }, entries.Items.Cast<object>().ToArray());
			Assert.Equal(1, app.dsManagment.RecordCount);
		}

		[Fact]
		public void TimeEntry_ChecksThenSavesAndMovesOn()
		{
			Start(MasterData);
			NewWeek("2026", "50");
			Press(app.formWeekList, "btNew");
			FormDetail f = app.formDetail;
			Assert.Same(f, app.activeForm);
			DateTimePicker date = Find<DateTimePicker>(f, "tbL01");
			// 9.12.2026 is a Wednesday in week 50, so it lies inside the week opened above.
			date.Value = new DateTime(2026, 12, 9);

			Press(f, "btEnter");
			// The checks run in a fixed order: a missing worker is reported first, then a missing
			// Lohnart, and later, at 654, the empty hours field.
			Assert.Equal("Nicht alle Geräte/Arbeiter sind eingegeben.", app.Messages.Last());
			Find<TextBoxDb>(f, "tbZ02").Text = "101";
			Press(f, "btEnter");
			Assert.Equal("Die Lohnart wurde noch nicht eingegeben.", app.Messages.Last());

			Pick(f, "tbZ01", 0);
			Assert.Equal("Durchforstung", Find<Label>(f, "tbZ01_2").Text);
			Pick(f, "tbZ04", 0);
			Assert.Equal("10", Find<TextBoxDb>(f, "tbZ04").Text);
			Assert.Equal("Zeitlohn", Find<Label>(f, "tbZ04_2").Text);
			Assert.Equal("Std", Find<Label>(f, "tbL02_2").Text);
			Assert.True(Find<TextBoxDb>(f, "tbZ02").Enabled);
			Assert.False(Find<Label>(f, "lbMaschine").Visible);
			// Picking Lohnart 10 also sets the unit label to Std and prefills tbZ08 through the
			// MTM presets.
			Assert.Equal("401", Find<TextBoxDb>(f, "tbZ08").Text);
			Assert.Equal(new[] { "Lohn" }, Find<TextBoxDb>(f, "tbZ08").Keyboard.text_array);		// MTM preset Lohnart 101 -> Kostenart 31
			Assert.Equal(new[] { "Müller", "Schmidt" }, Find<TextBoxDb>(f, "tbZ02").Keyboard.text_array);	// the order's workers
			// tbZ02 stores the worker's number, 102, while tbZ03_2 shows the matching name.
			Pick(f, "tbZ02", 1);
			Assert.Equal("102", Find<TextBoxDb>(f, "tbZ02").Text);
			Assert.Equal("Schmidt", Find<Label>(f, "tbZ03_2").Text);
			// A later preset overrides an earlier one: choosing Tätigkeit 111 changes tbZ08 from
			// 401 to 402.
			Pick(f, "tbZ07", 0);
			Assert.Equal("Holzernte", Find<Label>(f, "tbZ07_2").Text);
			Assert.Equal("402", Find<TextBoxDb>(f, "tbZ08").Text);		// MTM preset Tätigkeit 111 -> Kostenart 32

			Press(f, "btEnter");
			Assert.Equal("Feld nicht eingegeben.", app.Messages.Last());
			Type(f, "tbL02", "7.5");
			// 16.12.2026 falls in week 51, so it is refused against week 202650 of this list.
			date.Value = new DateTime(2026, 12, 16);
			Press(f, "btEnter");
			Assert.Equal("Das Datum muss innerhalb der 50 ten Woche des Jahres 2026 liegen!", app.Messages.Last());
			date.Value = new DateTime(2026, 12, 9);
			// A successful save shows no message, so the message count must stay the same.
			int messages = app.Messages.Count;
			Press(f, "btEnter");
			Assert.Equal(messages, app.Messages.Count);

			// After saving, the form stays open for the next entry: the hours are reset to 0.00
			// and lbPrevRecord names the worker just saved.
			Assert.Equal("0.00", Find<TextBoxDb>(f, "tbL02").Text);
			Assert.Contains("Schmidt", Find<Label>(f, "lbPrevRecord").Text);
			app.dsManagment.Reset("DS_Typ = 2");
			Assert.Equal(1, app.dsManagment.RecordCount);
			// Hours are stored as hundredths in a long, so 7.5 becomes 750.
			Assert.Equal(750, app.dsManagment.Load("Stunden").lVal);
			Assert.Equal("Std", app.dsManagment.Load("Einheit").strVal);
			Assert.Equal("09.12.2026", app.dsManagment.Load("Datum").strVal);
			Assert.Equal(202650, app.dsManagment.Load("Week").lVal);
			Assert.Equal("5001", app.dsManagment.Load("Auftrag").strVal);
			Assert.Equal("10", app.dsManagment.Load("Lohnart").strVal);
			// The GUID is stored as 32 lower-case hex digits without dashes; the export test
			// reformats it.
			Assert.Matches("^[0-9a-f]{32}$", app.dsManagment.Load("GUID").strVal);
		}

		[Fact]
		public void SendData_ActiveSyncWritesExportDat()
		{
			Start(MasterData);
			NewWeek("2026", "50");
			AddEntry(1, 0, "7.5");
			Press(app.formWeekList, "btClose");
			Find<TabControl>(app.formMain, "tabControl1").SelectedIndex = 1;
			// A fresh folder for each run, so the Export.dat read below can only come from this
			// send.
			string desk = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid())).FullName;
			// Desktop starts the PC side as a separate process with the command "send" and the
			// target folder; the test requires it to exit with code 0 within 30 s.
			using (var desktop = Desktop("send " + desk))
			{
				Press(app.formMain, "btDU");
				Assert.True(desktop.WaitForExit(30000));
				Assert.Equal(0, desktop.ExitCode);
			}

			Assert.Equal("Daten gesendet.", app.Messages.Last());
			// Export.dat is read in code page 1252 and holds a header line naming the file, a
			// format line, and one data line for the single entry, whose 7.5 hours appear as 7.50.
			string[] lines = File.ReadAllLines(Path.Combine(desk, "Export.dat"), Encoding.GetEncoding(1252));
			Assert.Equal(3, lines.Length);
			Assert.Equal("RE0Export.dat", lines[0]);
			Assert.Equal("\"00\",\"WFP-32 V2.0\"", lines[1]);
			Assert.StartsWith("\"2p\",\"09.12.2026\",", lines[2]);
			Assert.Contains(",\"\",\"201\",\"\",20,7.50,", lines[2]);
			app.dsManagment.Reset("DS_Typ = 2");
			// The export carries the entry's GUID in dashed upper-case form: the stored 32 hex
			// digits are parsed with new Guid, printed with "D", then upper-cased.
			Assert.EndsWith(",\"" + new Guid(app.dsManagment.Load("GUID").strVal).ToString("D").ToUpper() + "\"", lines[2]);
			// After a successful send, no file may remain in /Export.
			Assert.Empty(Directory.GetFiles("/Export"));

			// the desktop answers on the last poll before the 10 s wait runs out
			Task<System.Diagnostics.Process> late = Task.Run(() => { Thread.Sleep(9500); return Desktop("send " + desk); });
			Press(app.formMain, "btDU");
			using (var desktop = late.Result)
				Assert.True(desktop.WaitForExit(30000));
			Assert.Equal("Daten gesendet.", app.Messages.Last());
		}

		[Fact]
		public void LoadMasterData_ActiveSyncHandshake()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btOpen");
			Find<TabControl>(app.formMain, "tabControl1").SelectedIndex = 1;
			string file = Path.Combine(Path.GetTempPath(), "stamm-" + Guid.NewGuid() + ".csv");
			// The new master data, including Neumann, go in code page 1252 into a temporary file
			// with a unique name, which the desktop offers with "receive".
			File.WriteAllText(file, NewMasterData, Encoding.GetEncoding(1252));
			using (var desktop = Desktop("receive " + file))
			{
				Press(app.formMain, "btStammdaten");
				Assert.True(desktop.WaitForExit(30000));
			}

			Assert.Equal("Stammdaten geladen.", app.Messages.Last());
			Assert.Contains(app.listArbeiter, b => b.sName == "Neumann");
			// Loading does more than fill listArbeiter: the received data also replace the master
			// data file on the device.
			Assert.Contains("Neumann", File.ReadAllText(MasterDataFile, Encoding.GetEncoding(1252)));

			// Both offered files are the same here, so this only shows that loading still succeeds
			// when two files are on offer.
			using (var desktop = Desktop("receive " + file + " " + file))		// two data files arrive: the first is taken
			{
				Press(app.formMain, "btStammdaten");
				Assert.True(desktop.WaitForExit(30000));
			}
			Assert.Equal("Stammdaten geladen.", app.Messages.Last());
			Assert.Contains(app.listArbeiter, b => b.sName == "Neumann");
		}

		[Fact]
		public void EMail_SendsExportAndLoadsMasterDataFromInbox()
		{
			string store = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid());
			// MAILSTORE points the mail store at a fresh temporary folder; the finally block
			// removes the variable so later tests use the default store in the program folder.
			Environment.SetEnvironmentVariable("MAILSTORE", store);
			try
			{
				Start(MasterData);
				SetRegistry("EMAIL", "Address", "buero@example.org");
				SetRegistry("EMAIL", "Subject", "Zeiterfassung");
				SetRegistry("EMAIL", "ReceivedSubject", "Stammdaten");
				// btComm then btEmail choose e-mail as the transfer way, which
				// CommunicationSettings_KeptInRegistry stores as DueMode 3; the two btClose
				// presses leave setup.
				Press(app.formMainChoose, "btSetup");
				Press(app.formSetUp, "btComm");
				Press(app.formSetUp, "btEmail");
				Press(app.formSetUp, "btClose");
				Press(app.formSetUp, "btClose");
				NewWeek("2026", "50");
				AddEntry(0, 0, "7.5");
				Press(app.formWeekList, "btClose");
				Find<TabControl>(app.formMain, "tabControl1").SelectedIndex = 1;
				Press(app.formMain, "btDU");

				// The mail store creates an ActiveSync account when it finds none, so the mail
				// lands in ActiveSync/Outbox, and Assert.Single demands exactly one .eml file
				// there.
				string[] sent = Directory.GetFiles(Path.Combine(store, "ActiveSync/Outbox"), "*.eml");
				MimeMessage mail = MimeMessage.Load(Assert.Single(sent));
				Assert.Equal("Zeiterfassung", mail.Subject);
				Assert.Equal("buero@example.org", mail.To.Mailboxes.Single().Address);
				MimePart attachment = (MimePart)mail.Attachments.Single();
				// Send keeps only the part after the last '\' or '/' of the attachment path, so
				// Export.dat arrives without its folder.
				Assert.Equal("Export.dat", attachment.FileName);
				using (var content = new MemoryStream())
				{
					attachment.Content.DecodeTo(content);
					// Unlike the file sent through ActiveSync, the mailed data begin directly with
					// the format line, without the RE0Export.dat header line.
					Assert.StartsWith("\"00\",\"WFP-32 V2.0\"", Encoding.GetEncoding(1252).GetString(content.ToArray()));
				}

				var incoming = new MimeMessage();
				// The subject matches the ReceivedSubject stored above, and the master data travel
				// as a CSV attachment in code page 1252.
				incoming.Subject = "Stammdaten";
				var body = new BodyBuilder();
				body.Attachments.Add("ZeiterfassungExport.csv", Encoding.GetEncoding(1252).GetBytes(NewMasterData));
				incoming.Body = body.ToMessageBody();
				string inbox = Path.Combine(store, "ActiveSync/Inbox/1.eml");
				incoming.WriteTo(inbox);
				Press(app.formMain, "btStammdaten");
				Assert.Equal("Stammdaten geladen.", app.Messages.Last());
				// Loading the master data deletes the message file from the Inbox.
				Assert.False(File.Exists(inbox));
				Assert.Contains(app.listArbeiter, b => b.sName == "Neumann");
			}
			finally
			{
				Environment.SetEnvironmentVariable("MAILSTORE", null);
			}
		}

		[Fact]
		public void CommunicationSettings_KeptInRegistry()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btSetup");
			Press(app.formSetUp, "btComm");
			Press(app.formSetUp, "btEmail");
			// Choosing e-mail stores the transfer way as DueMode 3 under OPTIONEN.
			Assert.Equal(3, GetRegistry("OPTIONEN", "DueMode"));

			app.ExitApp();
			// A new Start after ExitApp must read DueMode 3 back from the registry into
			// Globals.g_iDueMode.
			Start(MasterData);
			Assert.Equal(3, Globals.g_iDueMode);
			Press(app.formMainChoose, "btSetup");
			Press(app.formSetUp, "btComm");
			// The communication keyboard marks the saved choice: key 3, btEmail, carries
			// FLAG_BUTTON_SELECTED, and key 0 does not.
			ClassKey[] keys = app.formSetUp.ActKeyboard.keys;
			Assert.Equal("btEmail", keys[3].Name);
			Assert.NotEqual(0, keys[3].Flags & (int)KeyFlags.FLAG_BUTTON_SELECTED);
			Assert.Equal(0, keys[0].Flags & (int)KeyFlags.FLAG_BUTTON_SELECTED);

			Press(app.formSetUp, "btEmail_Einstellungen");
			// The e-mail settings are edited on formLizenz, and btEnter writes them under EMAIL
			// before returning to setup.
			Assert.Same(app.formLizenz, app.activeForm);
			Find<TextBoxDb>(app.formLizenz, "tbEMail").Text = "buero@example.org";
			Find<TextBoxDb>(app.formLizenz, "tbEMail_Subject").Text = "Zeiterfassung";
			Find<TextBoxDb>(app.formLizenz, "tbEMail_ReceivedText").Text = "Stammdaten";
			Press(app.formLizenz, "btEnter");
			Assert.Same(app.formSetUp, app.activeForm);
			Assert.Equal("buero@example.org", GetRegistry("EMAIL", "Address"));
			Assert.Equal("Zeiterfassung", GetRegistry("EMAIL", "Subject"));
			Assert.Equal("Stammdaten", GetRegistry("EMAIL", "ReceivedSubject"));
			// Konto is saved as ActiveSync without being entered here; ActiveSync is the account
			// the mail store creates when it has none.
			Assert.Equal("ActiveSync", GetRegistry("EMAIL", "Konto"));
		}

		[Fact]
		public void Licence_WrongNumberRefusedAndTrialCountsDays()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btSetup");
			Press(app.formSetUp, "btLizenz");
			// The licence form shows the same serial number that GetMySerialNumber returns, and a
			// demo status.
			Assert.Equal("Gerätenummer: " + app.GetMySerialNumber(), Find<Label>(app.formLizenz, "lbCaptionGeratenummer").Text);
			Assert.Equal("Lizenzstatus: Demoversion", Find<Label>(app.formLizenz, "lbCaptionLizenzstatus").Text);
			Type(app.formLizenz, "tbLizenze", "1234567890");
			Press(app.formLizenz, "btEnter");
			Assert.Equal("Falsche Lizenz!", app.Messages.Last());
			// A wrong licence number shows "Falsche Lizenz!" and writes no Lizenz100/Temp value.
			Assert.Null(GetRegistry("Lizenz100", "Temp"));
			Press(app.formSetUp, "btClose");

			Press(app.formMainChoose, "btNew");
			Assert.EndsWith("Demo-Zeitraum: 15 Tag(e)", app.Messages.Last());
			Press(app.formWeek, "btClose");
			// Day % 28 + 1 always differs from today's day of month (5 gives 6, 28 gives 1, 31
			// gives 4), so the stored date no longer matches and one more demo day is counted: 15
			// becomes 14.
			SetRegistry("Lizenz100", "Date", DateTime.Now.Day % 28 + 1);		// a day later
			Press(app.formMainChoose, "btNew");
			Assert.EndsWith("Demo-Zeitraum: 14 Tag(e)", app.Messages.Last());
			Press(app.formWeek, "btClose");

			SetRegistry("Lizenz100", "Date", DateTime.Now.Day % 28 + 1);
			// Setting Times to g_iDemo as well ends the trial: btNew is refused and the main
			// choice stays active.
			SetRegistry("Lizenz100", "Times", Globals.g_iDemo);
			Press(app.formMainChoose, "btNew");
			Assert.Equal("Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!", app.Messages.Last());
			Assert.Same(app.formMainChoose, app.activeForm);
		}

		[Fact]
		public void SystemSettings_VolumeAndBacklightComeBack()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btSetup");
			Press(app.formSetUp, "btSystem");
			Assert.Same(app.formSystem, app.activeForm);
			Find<TrackBar>(app.formSystem, "tbLautstarke").Value = 4;
			Find<TrackBar>(app.formSystem, "tbBatterievers").Value = 10;
			Find<TrackBar>(app.formSystem, "tbExterneVers").Value = 20;
			Press(app.formSystem, "btEnter");
			Assert.Same(app.formSetUp, app.activeForm);

			Press(app.formSetUp, "btSystem");
			Assert.Equal(4, Find<TrackBar>(app.formSystem, "tbLautstarke").Value);
			Assert.Equal(10, Find<TrackBar>(app.formSystem, "tbBatterievers").Value);
			Assert.Equal(20, Find<TrackBar>(app.formSystem, "tbExterneVers").Value);
			// The backlight value from tbBatterievers, 10, is also written to
			// HKEY_CURRENT_USER\ControlPanel\BackLight as DCbrightness.
			Assert.Equal(10, Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\ControlPanel\\BackLight", "DCbrightness", null));
		}

		[Fact]
		public void SystemInfo_ShowsVersionAndDeviceNumber()
		{
			Start(MasterData);
			Press(app.formMainChoose, "btInfo");
			Assert.Same(app.formSystemInfo, app.activeForm);
			// The version label must contain 1.10, and the device label the serial number from
			// GetMySerialNumber.
			Assert.Contains("1.10", Find<Label>(app.formSystemInfo, "lbVersion").Text);
			Assert.Contains(app.GetMySerialNumber(), Find<Label>(app.formSystemInfo, "lbGeratenummer").Text);
			Press(app.formSystemInfo, "btClose");
			Assert.Same(app.formMainChoose, app.activeForm);
		}

		[Fact]
		public void Quit_AsksAndEndsOnYes()
		{
			Start(MasterData);
			app.YesNoAnswer = DialogResult.No;
			Press(app.formMainChoose, "btClose");
			// With No the question is asked but the main choice form is not disposed; with Yes it
			// is.
			Assert.Equal("Anwendung wirklich beenden", app.Messages.Last());
			Assert.False(app.formMainChoose.IsDisposed);

			app.YesNoAnswer = DialogResult.Yes;
			Press(app.formMainChoose, "btClose");
			Assert.True(app.formMainChoose.IsDisposed);
			// app is set to null because the program has already ended and its main form is
			// disposed.
			app = null;
		}
	}
}
