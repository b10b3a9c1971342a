using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Sense.Forms;

namespace Sense.Db
{
	/// <summary>
	/// Base of the application: its database, its screens and its message boxes.
	/// </summary>
	public class ClassDbAppBase
	{
		public const string DatabaseName = "Zeiterfassung.db";

		internal static ClassDbAppBase App;
		internal static SqliteConnection Connection;

		public int Format;
		public double FormFactor = 1;
		public FormKeyb activeForm;
		public FormKeyb oldForm;

		public ClassDbAppBase()
		{
			App = this;
		}

		/// <summary>Opens the database in the program's folder.</summary>
		public virtual void InitApp()
		{
			if (Connection != null)
				Connection.Close();
			Connection = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DatabaseName));
			Connection.Open();
		}

		/// <summary>Closes the database and ends the program.</summary>
		public virtual void ExitApp()
		{
			Connection.Close();
			Connection = null;
			Application.Exit();
		}

		/// <summary>
		/// Shows the form full-screen in front and runs its InitDialog; then it is the active form and the one before is hidden.
		/// </summary>
		public void SwitchToForm(FormKeyb form)
		{
			oldForm = activeForm;
			form.Bounds = Screen.PrimaryScreen.Bounds;
			form.Show();
			form.BringToFront();
			form.InitDialog();
			activeForm = form;
			if (oldForm != null && oldForm != form)
				oldForm.Hide();
		}

		public DialogResult ShowMessageOk(string text)
		{
			return ShowMessage(text, MessageBoxButtons.OK);
		}

		public DialogResult ShowMessageYesNo(string text)
		{
			return ShowMessage(text, MessageBoxButtons.YesNo);
		}

		protected virtual DialogResult ShowMessage(string text, MessageBoxButtons buttons)
		{
			return MessageBox.Show(text, "MobileForst", buttons);
		}
	}
}
