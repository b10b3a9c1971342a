/*
 * Edits one week record of the management dataset on a small-screen form. The user types a
 * four-digit year and a two-digit month, which are joined into one number such as 200703 and
 * stored in the Week field. InitDialog either prepares a fresh record, when Globals.ID_File is -1,
 * or loads the current one through Read. btEnter_Click checks the two boxes, rejects a Week value
 * already held by another record, and saves. It then stores the saved record's identity in
 * Globals.ID_File and its Week value in newWeek, which getWeek returns.
 */
using System;
using Sense;
using Sense.Db;
using Sense.Forms;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TimeManager
{
	public class FormWeek : FormDb
	{
		#region Attribute
		/// <summary>
		/// Week value of the record last saved by btEnter_Click; stays 0 until a save succeeds.
		/// </summary>
		long newWeek = 0;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbWeek;
		private System.Windows.Forms.TextBox tbWeek;
		private System.Windows.Forms.TextBox tbYear;
		private System.Windows.Forms.TextBox tbMonth;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbCaption;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton1;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton2;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton3;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton4;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton5;
		private Microsoft.WindowsCE.Forms.HardwareButton hardwareButton6;
		#endregion
		#region Eigenschaften
		#endregion
		#region Konstruktor
		public FormWeek()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lbWeek.Location			= new Point(8, 70);
			lbWeek.Size				= new Size(68, 16);
			tbWeek.Location			= new Point(74, 42);
			tbWeek.Size				= new Size(100, 19);
			tbYear.Location			= new Point(76, 68);
			tbYear.Size				= new Size(52, 19);
			tbMonth.Location		= new Point(140, 68);
			tbMonth.Size			= new Size(32, 19);
			label1.Location			= new Point(128, 68);
			label1.Size				= new Size(12, 20);
			lbCaption.Location		= new Point(0, 0);
			lbCaption.Size			= new Size(240, 16);

			Dataset					= Globals.theApp.dsManagment;
			lbWeek.Text				= Globals.theApp.GetString("WeekText") +":";
			// tbWeek is never shown; it only carries the joined year and month text from which the
			// Week value is parsed.
			tbWeek.Visible			= false;
			tbWeek.Enabled			= false;
			lbCaption.Text			= "Neue Woche";
			Page					= 1;
			Keyboard				= Keyboards.keyb_num;
		}
		#endregion
		#region Funktionen
		public override void InitDialog()
		{
			base.InitDialog();
			Globals.theApp.SetFontControls(Controls);

			Page = 1;
			ActKeyboard = Keyboards.keyb_num;
			// neue Week
			if(Globals.ID_File == -1)
			{
				// Id_File-Schlüssel bestimmen
				Dataset.MoveLast();
				// The next key is one above the last record's id_file, or 0 when the dataset has
				// no records.
				long? newID;
				if(Dataset.Eof == false)
				{
					newID = Dataset.Load("id_file").lVal + 1;
					Dataset.MoveNext();
				}
				else
					newID = 0;
				ClearFields();
				long Week = Globals.theApp.GetWeek(System.DateTime.Now);
				Dataset.Field("id_file").lVal = newID;
				Dataset.Field("Week").lVal = 0;
				Dataset.Field("DS_Typ").lVal = 1;
				// GetWeek's value is read as text: the first four digits fill the year box and the
				// next two the month box, so 200703 gives 2007 and 03; a value with fewer than six
				// digits makes Substring throw.
				tbWeek.Text		= Week.ToString();
				tbYear.Text		= tbWeek.Text.Substring(0,4);
				tbMonth.Text	= tbWeek.Text.Substring(4,2);
			}
			// Edit
			else
				Read();
			Focus();
			// Puts the cursor in the month box, whose GotFocus handler selects its text so typing
			// replaces it.
			tbMonth.Focus();
		}
		public long getWeek()
		{
			return newWeek;
		}
		#endregion
		#region Events
		public override void btClose_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm(Globals.theApp.formMainChoose);
		}
		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();

			if(tbYear.Text.Length == 0)
			{
				Globals.theApp.ShowMessageOk_withBeep("Ungültige Eingabe!");
				tbYear.Focus();
				return;
			}
			if(tbMonth.Text.Length == 0)
			{
				Globals.theApp.ShowMessageOk_withBeep("Ungültige Eingabe!");
				tbMonth.Focus();
				return;
			}
			// Joins the boxes, e.g. 2007 and 03 give 200703, the number compared and stored below.
			tbWeek.Text = tbYear.Text + tbMonth.Text;
			string sMsg;
			if(Globals.theApp.dsManagment.RecordCount > 0)
			{
				// prüfen, ob Week schon vorhanden
				Globals.theApp.dsManagment.MoveFirst();
				while(Globals.theApp.dsManagment.Eof == false)
				{
					// A match is refused only when it belongs to a record other than
					// Globals.ID_File, so an edited record saved with its own Week passes.
					if(Globals.theApp.dsManagment.Load("Week").lVal.Value == long.Parse(tbWeek.Text) && Globals.ID_File != Globals.theApp.dsManagment.Identity)
					{
						sMsg = string.Format(Globals.theApp.GetString("WeekAlreadyExists"), tbWeek.Text);
						Globals.theApp.ShowMessageOk(sMsg);
						tbMonth.Focus();
						return;
					}
					else
						Globals.theApp.dsManagment.MoveNext();
				}
		
				// The duplicate scan leaves the cursor at the end, so when editing, it is moved
				// back to the record whose Identity is ID_File before the field is written.
				if(Globals.ID_File != -1)
				{
					Globals.theApp.dsManagment.MoveFirst();
					while(Globals.theApp.dsManagment.Eof == false)
					{
						if(Globals.ID_File == Globals.theApp.dsManagment.Identity)
							break;
						else
							Globals.theApp.dsManagment.MoveNext();
					}
				}
			}
			Globals.theApp.dsManagment.Field("Week").lVal = long.Parse(tbWeek.Text);
			SaveDs();
			// With ID_File set to the saved identity, a later InitDialog takes the Read path
			// instead of creating a new record.
			Globals.ID_File = (long)Globals.theApp.dsManagment.Identity;
			newWeek = Globals.theApp.dsManagment.Load("Week").lVal.Value;
			Globals.theApp.SwitchToForm(Globals.theApp.formWeekList);
		}
		private void tbMonth_GotFocus(object o, EventArgs e)
		{
			tbMonth.SelectAll();
		}
		private void tbYear_GotFocus(object o, EventArgs e)
		{
			tbYear.SelectAll();
		}
		private void tbYear_LostFocus(object o, EventArgs e)
		{
			// Years of one to three digits get a leading 2 and zero padding to four digits: 7
			// becomes 2007, 15 becomes 2015.
			if(tbYear.Text.Length > 0 && tbYear.Text.Length < 4)
				tbYear.Text = string.Format("2{0,3:000}", long.Parse(tbYear.Text));
		}
		private void tbMonth_LostFocus(object o, EventArgs e)
		{
			// Pads to two digits, e.g. 3 becomes 03, so a one-digit month still adds two digits to
			// the joined Week value.
			if(tbMonth.Text.Length > 0)
				tbMonth.Text = string.Format("{0,2:00}", long.Parse(tbMonth.Text));
		}
		private void FormWeek_KeyUp(object sender, KeyEventArgs e)
		{
		}
		private void tbMonth_KeyDown(object sender, KeyEventArgs e)
		{
			// The F23 key submits like the enter button; btEnter_Click does not read its event
			// arguments, so passing null is harmless.
			if(e.KeyCode == Keys.F23)
				btEnter_Click(sender, null);
		}
		private void tbYear_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F23)
				btEnter_Click(sender, null);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbWeek = new System.Windows.Forms.Label();
			this.tbWeek = new System.Windows.Forms.TextBox();
			this.tbYear = new System.Windows.Forms.TextBox();
			this.tbMonth = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbCaption = new System.Windows.Forms.Label();
			this.hardwareButton1 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.hardwareButton2 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.hardwareButton3 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.hardwareButton4 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.hardwareButton5 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.hardwareButton6 = new Microsoft.WindowsCE.Forms.HardwareButton();
			this.SuspendLayout();
			// 
			// btEnter
			// 
			this.btEnter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnter.Location = new System.Drawing.Point(0, 0);
			this.btEnter.Size = new System.Drawing.Size(0, 0);
			// 
			// lbWeek
			// 
			this.lbWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lbWeek.Location = new System.Drawing.Point(8, 70);
			this.lbWeek.Name = "lbWeek";
			this.lbWeek.Size = new System.Drawing.Size(68, 16);
			this.lbWeek.Text = "Week:";
			this.lbWeek.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbWeek
			// 
			this.tbWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tbWeek.Location = new System.Drawing.Point(74, 42);
			this.tbWeek.Name = "tbWeek";
			this.tbWeek.Size = new System.Drawing.Size(100, 19);
			this.tbWeek.TabIndex = 1;
			// 
			// tbYear
			// 
			this.tbYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tbYear.Location = new System.Drawing.Point(76, 68);
			this.tbYear.Name = "tbYear";
			this.tbYear.Size = new System.Drawing.Size(52, 19);
			this.tbYear.TabIndex = 11;
			this.tbYear.Text = "2007";
			this.tbYear.GotFocus += new System.EventHandler(this.tbYear_GotFocus);
			this.tbYear.KeyDown += new KeyEventHandler(tbYear_KeyDown);
			this.tbYear.LostFocus += new System.EventHandler(this.tbYear_LostFocus);
			// 
			// tbMonth
			// 
			this.tbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tbMonth.Location = new System.Drawing.Point(140, 68);
			this.tbMonth.Name = "tbMonth";
			this.tbMonth.Size = new System.Drawing.Size(32, 19);
			this.tbMonth.TabIndex = 10;
			this.tbMonth.Text = "01";
			this.tbMonth.GotFocus += new System.EventHandler(this.tbMonth_GotFocus);
			this.tbMonth.KeyDown += new KeyEventHandler(tbMonth_KeyDown);
			this.tbMonth.LostFocus += new System.EventHandler(this.tbMonth_LostFocus);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(128, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 20);
			this.label1.Text = "-";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbCaption
			// 
			this.lbCaption.BackColor = System.Drawing.Color.Black;
			this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lbCaption.Location = new System.Drawing.Point(0, 0);
			this.lbCaption.Name = "lbCaption";
			this.lbCaption.Size = new System.Drawing.Size(240, 16);
			this.lbCaption.Text = "Neue Woche";
			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// hardwareButton1
			// 
			this.hardwareButton1.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey1;
			// 
			// hardwareButton2
			// 
			this.hardwareButton2.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey2;
			// 
			// hardwareButton3
			// 
			this.hardwareButton3.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey3;
			// 
			// hardwareButton4
			// 
			this.hardwareButton4.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey4;
			// 
			// hardwareButton5
			// 
			this.hardwareButton5.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey5;
			// 
			// hardwareButton6
			// 
			this.hardwareButton6.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey6;
			// 
			// FormWeek
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.lbCaption);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbMonth);
			this.Controls.Add(this.tbYear);
			this.Controls.Add(this.tbWeek);
			this.Controls.Add(this.lbWeek);
			this.Name = "FormWeek";
			this.Text = "Week";
			this.KeyUp += new KeyEventHandler(this.FormWeek_KeyUp);
			this.Controls.SetChildIndex(this.btEnter, 0);
			this.Controls.SetChildIndex(this.lbWeek, 0);
			this.Controls.SetChildIndex(this.tbWeek, 0);
			this.Controls.SetChildIndex(this.tbYear, 0);
			this.Controls.SetChildIndex(this.tbMonth, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lbCaption, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
