using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Sense.Db;
using Sense.Forms;
using TimeManager;
using Xunit;

namespace TimeManager.Tests
{
	/// <summary>
	/// AppClass as Program.Main joins it; only its message boxes are answered by the test.
	/// </summary>
	public class TestApp : AppClass
	{
		public List<string> Messages = new List<string>();
		public DialogResult YesNoAnswer = DialogResult.Yes;

		protected override DialogResult ShowMessage(string text, MessageBoxButtons buttons)
		{
			Messages.Add(text);
			// Only YesNo boxes take the set answer. Every other box is answered with OK.
			return buttons == MessageBoxButtons.YesNo ? YesNoAnswer : DialogResult.OK;
		}
	}

	/// <summary>
	/// Each test starts as a new installation: fresh database, /Export, /Import and registry (the test host has a home of its own).
	/// </summary>
	[Collection("App")]
	public abstract class AppTest : IDisposable
	{
		public static readonly string ProgramFolder = Path.GetDirectoryName(typeof(AppClass).Assembly.Location);
		public static readonly string MasterDataFile = Path.Combine(ProgramFolder, "ZeiterfassungExport.csv");

		public const string MasterData =
			"MobileForst Stammdaten\n" +
			"x;L01;Datum\nx;Z01;Auftrag\nx;Z02;Arbeiter\nx;Z03;Maschine\nx;Z04;Lohnart\nx;L02;Stunden\nx;Z06;Kostenträger\nx;Z07;Tätigkeit\n" +
			"x;Z08;Kostenart\nx;Z09;Projekt\nx;Z10;Verfahren\nx;Z11;Betriebsnr.\nx;Z12;Bezogen auf\nx;Z13;Waldort\nx;L03;Fläche\nx;Z14;Menge\n" +
			"Z02;1;101;Müller\nZ02;2;102;Schmidt\nZ02;3;103;Weber\nZ02;4;104;Fischer\nZ02;5;105;Wagner\nZ02;6;106;Becker\n" +
			"Z03;11;201;Harvester\nZ08;31;401;Lohn\nZ08;32;402;Maschinenkosten\nZ13;81;Abt. 12\nZ15;91;Std\nZ15;92;MStd\n" +
			"Z04;101;10;Zeitlohn;91;31;0\nZ04;102;20;Maschine;92;32;1\n" +
			"Z07;111;1;Holzernte;91;1;0;21\n" +
			"MTM;Z04;Z08;101;31\nMTM;Z07;Z08;111;32\n" +
			"Z01;121;5001;Durchforstung\nZ02;1\nZ02;2\n" +
			"Z01;122;5002;Pflanzung\n";

		protected TestApp app;

		/// <summary>
		/// Runs before every test. The shared "App" collection keeps these tests from running at
		/// the same time, because they share the registry, the database and the folders.
		/// </summary>
		protected AppTest()
		{
			// Relative paths of the app now resolve against the root, where /Export and /Import
			// are cleared below.
			Directory.SetCurrentDirectory("/");
			// false: a missing key is no error on the first run.
			Registry.CurrentUser.DeleteSubKeyTree("Software\\SENSE", false);
			// Without the file, InitApp creates the database anew.
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Sense.Db.ClassDbAppBase.DatabaseName));
			// Start(null) then runs with no master data file.
			File.Delete(MasterDataFile);
			foreach (string dir in new string[] { "/Export", "/Import" })
			{
				if (Directory.Exists(dir))
					Directory.Delete(dir, true);
			}
		}

		protected void Start(string masterData)
		{
			if (masterData != null)
				File.WriteAllText(MasterDataFile, masterData, Encoding.GetEncoding(1252));
			app = new TestApp();
			app.InitApp();
		}

		public void Dispose()
		{
			if (app != null)
				app.ExitApp();
		}

		/// <summary>Touches the key of that name (or text) on the form's keyboard.</summary>
		protected static void Press(FormKeyb form, string name)
		{
			// The active keyboard is searched first, then its chain of sub-keyboards. The first
			// key matching by name or text is pressed.
			for (ClassKeyboard k = form.ActKeyboard; k != null; k = k.SubKeyboard)
			{
				foreach (ClassKey key in k.keys)
				{
					if (key.Name == name || key.Text == name)
					{
						form.PressKey(k, key);
						return;
					}
				}
			}
			// An unknown key throws, so a renamed key fails the test instead of being skipped.
			throw new ArgumentException("no key " + name);
		}

		/// <summary>Main menu "Neue Woche": the week year-month through FormWeek.</summary>
		protected void NewWeek(string year, string month)
		{
			Press(app.formMainChoose, "btNew");
			Find<TextBox>(app.formWeek, "tbYear").Text = year;
			Find<TextBox>(app.formWeek, "tbMonth").Text = month;
			Press(app.formWeek, "btEnter");
		}

		/// <summary>FormWeekList "Neu": an entry of 2026-12-09 with a Lohnart, a worker or machine and hours, then back.</summary>
		protected void AddEntry(int lohnartRow, int bookRow, string hours)
		{
			Press(app.formWeekList, "btNew");
			FormDetail f = app.formDetail;
			Find<DateTimePicker>(f, "tbL01").Value = new DateTime(2026, 12, 9);
			Pick(f, "tbZ04", lohnartRow);
			// Lohnart row 0 books a worker (tbZ02). The others book a machine (tbZ03).
			Pick(f, lohnartRow == 0 ? "tbZ02" : "tbZ03", bookRow);
			Type(f, "tbL02", hours);
			Press(f, "btEnter");
			Press(f, "btClose");
		}

		/// <summary>Touches a row of the book keyboard of that box.</summary>
		protected static void Pick(FormKeyb form, string box, int row)
		{
			Find<TextBoxDb>(form, box).Focus();
			ClassKeyboard k = form.ActKeyboard;
			form.PressKey(k, Array.Find(k.keys, key => key.Row == row));
		}

		/// <summary>Types into the box with the keys of its keyboard.</summary>
		protected static void Type(FormKeyb form, string box, string text)
		{
			Find<TextBoxDb>(form, box).Focus();
			// Each character is pressed as a key, so only characters on the box's keyboard can be
			// typed.
			foreach (char c in text)
				Press(form, c.ToString());
		}

		protected static void SetRegistry(string key, string name, object value)
		{
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\" + key, name, value);
		}

		protected static object GetRegistry(string key, string name)
		{
			return Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\" + key, name, null);
		}

		/// <summary>Runs stubs/activesync-desktop.sh, the office PC's side of the handshake.</summary>
		protected static Process Desktop(string args)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder until the stubs folder is found.
			while (!File.Exists(Path.Combine(dir, "stubs/activesync-desktop.sh")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			ProcessStartInfo info = new ProcessStartInfo("bash", Path.Combine(dir, "stubs/activesync-desktop.sh") + " " + args);
			info.UseShellExecute = false;
			info.EnvironmentVariables["WAIT"] = "30";
			return Process.Start(info);
		}

		protected static T Find<T>(Control form, string name) where T : Control
		{
			// Searches child controls at every depth and takes the first match. It throws if there
			// is none.
			return (T)form.Controls.Find(name, true)[0];
		}
	}
}
