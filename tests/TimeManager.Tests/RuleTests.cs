/*
 * Checks the lower-level rules the job tests rest on: dataset navigation and updates, on-screen
 * keyboard typing and paging, and master-data parsing. RuleTests starts the app through AppTest
 * and builds its state with the same form helpers as the job tests. CalendarAndFormatRules needs
 * no running app: it constructs a bare AppClass for GetWeek and calls GlobalFunctions directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sense.Db;
using Sense.Forms;
using Xunit;

namespace TimeManager.Tests
{
	/// <summary>
	/// The rules the jobs rest on: datasets, the on-screen keyboard, the master data file.
	/// </summary>
	public class RuleTests : AppTest
	{
		[Fact]
		public void Dataset_FilterEdgesUpdateSqlAndDecimals()
		{
			Start(MasterData);
			NewWeek("2026", "50");
			AddEntry(0, 0, "7.5");
			AddEntry(1, 0, "2.25");
			ClassDbDataset ds = app.dsManagment;

			ds.Reset("DS_Typ = 2");
			Assert.Equal(2, ds.RecordCount);
			// Reset places the dataset on its first record with Bof set; MovePrev there does not
			// move, so Identity keeps the first id.
			Assert.True(ds.Bof);
			long first = ds.Identity.Value;
			ds.MovePrev();
			Assert.Equal(first, ds.Identity);
			ds.MoveLast();
			// The first MoveNext after MoveLast passes the end: Eof is set, Bof stays false and
			// Identity becomes null; the second MoveNext changes nothing.
			ds.MoveNext();
			ds.MoveNext();
			Assert.True(ds.Eof);
			Assert.False(ds.Bof);
			Assert.Null(ds.Identity);
			// MovePrev from Eof returns to the last record, the 2.25-hour entry, stored as 225.
			ds.MovePrev();
			Assert.Equal(225, ds.Load("Stunden").lVal);
			ds.Reset("DS_Typ = 3");
			// A filter with no rows sets Eof and Bof together.
			Assert.True(ds.Eof && ds.Bof);

			ds.Reset("DS_Typ = 2");
			Press(app.formWeekList, "btAnsicht");
			Find<ListBox>(app.formWeekList, "listBox1").SelectedIndex = 0;
			Press(app.formWeekList, "btEnter");
			FormDetail f = app.formDetail;
			Assert.Equal("7.50", Find<TextBoxDb>(f, "tbL02").Text);
			Type(f, "tbL02", "8");
			// Editing through the detail form updates the record in place: still 2 records, the
			// first id is kept, and the hours become 800.
			Press(f, "btEnter");
			ds.Reset("DS_Typ = 2");
			Assert.Equal(2, ds.RecordCount);
			Assert.Equal(first, ds.Identity);
			Assert.Equal(800, ds.Load("Stunden").lVal);

			app.dsTemp.ExecSql("select Datum, sum(Stunden) as Sum from Weeks w where w.DS_Typ = 2 group by w.Datum");
			Assert.Equal(1, app.dsTemp.RecordCount);
			// Both entries share one date, so the grouped sum is a single row: 800 + 225 = 1025.
			Assert.Equal(1025, app.dsTemp.Load("Sum").lVal);
			// A Temp1Dataset can run SQL against another table; deleting the DS_Typ 2 rows leaves
			// only the week row.
			new Temp1Dataset().ExecSql("delete from Weeks where DS_Typ = 2");
			ds.Reset(null);
			Assert.Equal(1, ds.RecordCount);
		}

		[Fact]
		public void Keyboard_TypingDispatchPagingAndBookSelection()
		{
			Start(MasterData);
			NewWeek("2026", "50");
			Press(app.formWeekList, "btNew");
			FormDetail f = app.formDetail;

			TextBoxDb remark = Find<TextBoxDb>(f, "tbBemerkung");
			remark.Focus();
			// Focusing the remark field switches the form to page 8, where lbStunden is hidden.
			Assert.Equal(8u, f.Page);
			Assert.False(Find<Label>(f, "lbStunden").Visible);
			Press(f, "a");
			Press(f, "btShift");
			Press(f, "b");
			Press(f, "btShift");
			Press(f, "c");
			// btShift toggles: it turns capitals on for b and off again for c; the typed text also
			// goes straight into the dataset field Bemerkung.
			Assert.Equal("aBc", remark.Text);
			Assert.Equal("aBc", app.dsManagment.Field("Bemerkung").strVal);
			Press(f, "btLeft");
			remark.Select(0, 0);
			Press(f, "btDel");
			Assert.Equal("B", remark.Text);
			Press(f, "btShift");
			Press(f, "btChars");
			// Shift followed by btChars brings up the symbol keys, and a key typed there is
			// inserted at the caret, giving "[B".
			Assert.Contains(f.ActKeyboard.keys, k => k.Text == "@");
			Press(f, "[");
			Assert.Equal("[B", remark.Text);
			Press(f, "btABC");
			Assert.Contains(f.ActKeyboard.keys, k => k.Text == "ß");
			TabControl tabs = Find<TabControl>(f, "tabControl1");
			tabs.SelectedIndex = 3;
			tabs.SelectedIndex = 0;
			// Moving to tab 3 and back to tab 0 returns the form to page 1 with lbStunden visible
			// again.
			Assert.Equal(1u, f.Page);
			Assert.True(Find<Label>(f, "lbStunden").Visible);

			Pick(f, "tbZ04", 0);
			Find<TextBoxDb>(f, "tbZ02").Focus();
			ClassKeyboard book = f.ActKeyboard;
			Assert.Equal(2, book.tot_pages);
			Press(f, "page_up");
			// page_up on page 1 stays on page 1, and page_down stops at the last page, 2.
			Assert.Equal(1, book.act_page);
			Assert.Equal("Wagner", book.text_array[book.RowIndex(4)]);
			Press(f, "page_down");
			Press(f, "page_down");
			Assert.Equal(2, book.act_page);
			Assert.Equal("Wagner", book.text_array[book.RowIndex(0)]);
			// RowIndex maps a visible row to an index into text_array: Wagner shows as row 4 of
			// page 1 and row 0 of page 2, and the empty row 2 of page 2 gives -1.
			Assert.Equal(-1, book.RowIndex(2));
			// Index 1 on page 2 selects Becker, number 106.
			Pick(f, "tbZ02", 1);
			Assert.Equal("106", Find<TextBoxDb>(f, "tbZ02").Text);
			Assert.Equal("Becker", Find<Label>(f, "tbZ03_2").Text);
		}

		[Fact]
		public void ReadBooks_OrdersPresetsAndBadLines()
		{
			string log = Path.Combine(ProgramFolder, "Log.txt");
			// The log is deleted first, so the check below can only match what this run wrote.
			File.Delete(log);
			// Adds a comment line starting with ';' and a Z02 line whose second field, x, is not a
			// number.
			Start(MasterData.Replace("Z03;11;", ";Kommentar\nZ02;x;999;Kaputt\nZ03;11;"));

			// The bad line makes ReadBooks return false and is logged; the 6 good workers still
			// load, and neither added line becomes a worker.
			Assert.False(app.ReadBooks());
			Assert.Contains("ReadBooks() : input = Z02;x;999;Kaputt", File.ReadAllText(log));
			Assert.Equal(6, app.listArbeiter.Count);
			Assert.Equal(new[] { "Z02:1", "Z02:2" }, app.listAuftrag[0].List.Select(l => l.sDS + ":" + l.uID));
			Assert.Empty(app.listAuftrag[1].List);
			Assert.Equal(new[] { "Z04 Z08 101 31", "Z07 Z08 111 32" }, app.listMTM_Presets.Select(p => p.sKey1 + " " + p.sKey2 + " " + p.uID1 + " " + p.uID2));
			Assert.Equal(1, app.listLohnart[1].uZ03);
			Assert.Equal(92, app.listLohnart[1].uZ15);
		}
	}

	public class CalendarAndFormatRules
	{
		[Fact]
		public void GetWeek_TurnOfTheYear()
		{
			AppClass app = new AppClass();
			Assert.Equal(202650, app.GetWeek(new DateTime(2026, 12, 9)));
			Assert.Equal(202653, app.GetWeek(new DateTime(2026, 12, 31)));
			// 31.12.2026 and 1.1.2027 both give 202653, counted in 2026, while 1.1.2026 already
			// gives 202601.
			Assert.Equal(202653, app.GetWeek(new DateTime(2027, 1, 1)));
			Assert.Equal(202601, app.GetWeek(new DateTime(2026, 1, 1)));
		}

		[Fact]
		public void GlobalFunctions_Formatting()
		{
			Assert.Equal("2026-01", GlobalFunctions.getFormattedWeek(202601));
			Assert.Equal("So", GlobalFunctions.getDayOfWeek("13.12.2026"));
			// 13.12.2026 is a Sunday ("So"); with 5 as the first argument, the name Müllermann is
			// cut to Mülle and the hours are printed with two decimals.
			Assert.Equal("Mi Mülle    7.50 Std  ", GlobalFunctions.getFormattedData(5, "09.12.2026", "Müllermann", 7.5, "Std"));
		}
	}
}
