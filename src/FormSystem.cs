/*
 * A settings screen, built on FormKeyb, for date, time, speaker volume and two backlight levels.
 * InitDialog fills the controls from the current clock, the wave-out volume and the backlight
 * registry values. Moving the volume trackbar sets the volume immediately. Moving a backlight
 * trackbar writes its registry value and then opens the named BackLightChangeEvent and calls
 * EventModify on it. Enter copies the chosen date and time into a SYSTEMTIME and sets the local
 * clock; both Enter and Close then switch back to formSetUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Sense.Forms;

namespace TimeManager
{

	/// <summary>
	/// Summary description for FormSystem.
	/// </summary>
	public class FormSystem :  Sense.Forms.FormKeyb
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lbCaption;
		private System.Windows.Forms.Label lbDatum;
		private System.Windows.Forms.Label lbUhrzeit;
		private System.Windows.Forms.Label lbLautstarke;

		private System.Windows.Forms.Label lbSubCaption;

		private System.Windows.Forms.Label lbBatterievers;
		private System.Windows.Forms.Label lbExterneVers;

		private System.Windows.Forms.TrackBar tbLautstarke;

		private System.Windows.Forms.DateTimePicker dtPDatum;
		private System.Windows.Forms.DateTimePicker dtPTime;

		// Backlight registry
		const string userRoot = "HKEY_CURRENT_USER";
		const string subkey = "ControlPanel\\BackLight";
		/// <summary>
		/// The registry path has the form that Registry.GetValue and Registry.SetValue take: the
		/// hive name, then the subkey.
		/// </summary>
		const string keyName = userRoot + "\\" + subkey;



		private System.Windows.Forms.TrackBar tbBatterievers;
		private System.Windows.Forms.TrackBar tbExterneVers;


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

        #region Designer 
        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbDatum = new System.Windows.Forms.Label();
            this.lbUhrzeit = new System.Windows.Forms.Label();
            this.lbLautstarke = new System.Windows.Forms.Label();
            this.lbSubCaption = new System.Windows.Forms.Label();
            this.lbBatterievers = new System.Windows.Forms.Label();
            this.lbExterneVers = new System.Windows.Forms.Label();
            this.tbLautstarke = new System.Windows.Forms.TrackBar();
            this.dtPDatum = new System.Windows.Forms.DateTimePicker();
            this.dtPTime = new System.Windows.Forms.DateTimePicker();
            this.tbBatterievers = new System.Windows.Forms.TrackBar();
            this.tbExterneVers = new System.Windows.Forms.TrackBar();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(240, 16);
            this.lbCaption.Text = "System";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbDatum
            // 
            this.lbDatum.Location = new System.Drawing.Point(4, 48);
            this.lbDatum.Name = "lbDatum";
            this.lbDatum.Size = new System.Drawing.Size(100, 20);
            this.lbDatum.Text = "Datum:";
            // 
            // lbUhrzeit
            // 
            this.lbUhrzeit.Location = new System.Drawing.Point(4, 72);
            this.lbUhrzeit.Name = "lbUhrzeit";
            this.lbUhrzeit.Size = new System.Drawing.Size(100, 20);
            this.lbUhrzeit.Text = "Uhrzeit:";
            // 
            // lbLautstarke
            // 
            this.lbLautstarke.Location = new System.Drawing.Point(4, 114);
            this.lbLautstarke.Name = "lbLautstarke";
            this.lbLautstarke.Size = new System.Drawing.Size(100, 20);
            this.lbLautstarke.Text = "Lautstärke:";
            // 
            // lbSubCaption
            // 
            this.lbSubCaption.Location = new System.Drawing.Point(4, 166);
            this.lbSubCaption.Name = "lbSubCaption";
            this.lbSubCaption.Size = new System.Drawing.Size(100, 20);
            this.lbSubCaption.Text = "Beleuchtung";
            // 
            // lbBatterievers
            // 
            this.lbBatterievers.Location = new System.Drawing.Point(4, 196);
            this.lbBatterievers.Name = "lbBatterievers";
            this.lbBatterievers.Size = new System.Drawing.Size(100, 20);
            this.lbBatterievers.Text = "Batterievers.:";
            // 
            // lbExterneVers
            // 
            this.lbExterneVers.Location = new System.Drawing.Point(4, 228);
            this.lbExterneVers.Name = "lbExterneVers";
            this.lbExterneVers.Size = new System.Drawing.Size(100, 20);
            this.lbExterneVers.Text = "externe Vers.:";
            // 
            // tbLautstarke
            // 
            this.tbLautstarke.LargeChange = 6;
            this.tbLautstarke.Location = new System.Drawing.Point(110, 112);
            this.tbLautstarke.Maximum = 6;
            this.tbLautstarke.Minimum = 1;
            this.tbLautstarke.Name = "tbLautstarke";
            this.tbLautstarke.Size = new System.Drawing.Size(112, 26);
            this.tbLautstarke.TabIndex = 16;
            this.tbLautstarke.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbLautstarke.Value = 1;
            this.tbLautstarke.ValueChanged += new System.EventHandler(this.tbLautstarke_ValueChanged);
            // 
            // dtPDatum
            // 
            this.dtPDatum.CustomFormat = "dd.MM.yyyy";
            this.dtPDatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPDatum.Location = new System.Drawing.Point(112, 46);
            this.dtPDatum.Name = "dtPDatum";
            this.dtPDatum.Size = new System.Drawing.Size(112, 22);
            this.dtPDatum.TabIndex = 17;
            // 
            // dtPTime
            // 
            this.dtPTime.CustomFormat = "HH:mm:ss";
            this.dtPTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPTime.Location = new System.Drawing.Point(112, 70);
            this.dtPTime.Name = "dtPTime";
            this.dtPTime.ShowUpDown = true;
            this.dtPTime.Size = new System.Drawing.Size(112, 22);
            this.dtPTime.TabIndex = 18;
            // 
            // tbBatterievers
            // 
            this.tbBatterievers.LargeChange = 20;
            this.tbBatterievers.Location = new System.Drawing.Point(110, 194);
            this.tbBatterievers.Maximum = 100;
            this.tbBatterievers.Name = "tbBatterievers";
            this.tbBatterievers.Size = new System.Drawing.Size(112, 26);
            this.tbBatterievers.SmallChange = 20;
            this.tbBatterievers.TabIndex = 19;
            this.tbBatterievers.TickFrequency = 20;
            this.tbBatterievers.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBatterievers.Value = 40;
            this.tbBatterievers.ValueChanged += new System.EventHandler(this.tbBatterievers_ValueChanged);
            // 
            // tbExterneVers
            // 
            this.tbExterneVers.LargeChange = 20;
            this.tbExterneVers.Location = new System.Drawing.Point(110, 226);
            this.tbExterneVers.Maximum = 100;
            this.tbExterneVers.Name = "tbExterneVers";
            this.tbExterneVers.Size = new System.Drawing.Size(112, 26);
            this.tbExterneVers.SmallChange = 20;
            this.tbExterneVers.TabIndex = 20;
            this.tbExterneVers.TickFrequency = 20;
            this.tbExterneVers.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbExterneVers.Value = 60;
            this.tbExterneVers.ValueChanged += new System.EventHandler(this.tbExterneVers_ValueChanged);
            // 
            // FormSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.tbExterneVers);
            this.Controls.Add(this.tbBatterievers);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.lbDatum);
            this.Controls.Add(this.lbSubCaption);
            this.Controls.Add(this.lbBatterievers);
            this.Controls.Add(this.lbExterneVers);
            this.Controls.Add(this.lbLautstarke);
            this.Controls.Add(this.dtPDatum);
            this.Controls.Add(this.lbUhrzeit);
            this.Controls.Add(this.dtPTime);
            this.Controls.Add(this.tbLautstarke);
            this.Name = "FormSystem";
            this.Text = "FormSystem ";
            this.Controls.SetChildIndex(this.tbLautstarke, 0);
            this.Controls.SetChildIndex(this.dtPTime, 0);
            this.Controls.SetChildIndex(this.lbUhrzeit, 0);
            this.Controls.SetChildIndex(this.dtPDatum, 0);
            this.Controls.SetChildIndex(this.lbLautstarke, 0);
            this.Controls.SetChildIndex(this.lbExterneVers, 0);
            this.Controls.SetChildIndex(this.lbBatterievers, 0);
            this.Controls.SetChildIndex(this.lbSubCaption, 0);
            this.Controls.SetChildIndex(this.lbDatum, 0);
            this.Controls.SetChildIndex(this.lbCaption, 0);
            this.Controls.SetChildIndex(this.tbBatterievers, 0);
            this.Controls.SetChildIndex(this.tbExterneVers, 0);
            this.ResumeLayout(false);

        }
        #endregion
 

		

		public FormSystem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// The constructor repeats the designer layout and then narrows the trackbar ranges;
			// the values set here replace those from InitializeComponent.
			lbCaption.Location = new Point(0,0);
			lbCaption.Size = new Size(240 ,16);

			lbDatum.Location = new Point(4 , 48);
			lbDatum.Size = new Size(100 ,20);

			lbUhrzeit.Location = new Point(4 , 72);
			lbUhrzeit.Size = new Size(100 ,20);

			lbLautstarke.Location = new Point(4 , 114);
			lbLautstarke.Size = new Size(100 ,20);

			lbSubCaption.Location = new Point(4 , 166);
			lbSubCaption.Size = new Size(100 ,20);

			lbBatterievers.Location = new Point(4 , 196);
			lbBatterievers.Size = new Size(100 ,20);

			lbExterneVers.Location = new Point(4 , 228);
			lbExterneVers.Size = new Size(100 ,20);

			tbLautstarke.Location = new Point(110 , 112);
			tbLautstarke.Size = new Size(112 ,26);

			dtPDatum.Location = new Point(112 , 46);
			dtPDatum.Size = new Size(112 ,22);

			dtPTime.Location = new Point(112 , 70);
			dtPTime.Size = new Size(112 ,22);

			tbBatterievers.Location = new Point(110 , 194);
			tbBatterievers.Size = new Size(112 ,26);

			tbExterneVers.Location = new Point(110 , 226);
			tbExterneVers.Size = new Size(112 ,26);



			dtPDatum.Format = DateTimePickerFormat.Custom;
			dtPTime.Format = DateTimePickerFormat.Custom;
			dtPDatum.CustomFormat="dd.MM.yyyy";
			dtPTime.CustomFormat="HH:mm:ss";

			tbLautstarke.Minimum = 1;
			tbLautstarke.Maximum = 6;
			tbLautstarke.SmallChange = 1;
			tbLautstarke.LargeChange = 1;



			// The backlight trackbars are limited to 0..31 here, replacing the designer's 0..100.
			// A registry value outside 0..31 makes the Value assignment in InitDialog throw, and
			// its catch then sets both to 0.
			tbExterneVers.Minimum = 0;
			tbExterneVers.Maximum = 31;
			tbExterneVers.SmallChange = 1;
			tbExterneVers.LargeChange = 4;


			tbBatterievers.Minimum = 0;
			tbBatterievers.Maximum = 31;
			tbBatterievers.SmallChange = 1;
			tbBatterievers.LargeChange = 4;

			// Selects the navigation keyboard layout provided by the FormKeyb base.
			ActKeyboard = Keyboards.keyb_navigation;

		}

		public override void InitDialog()
		{
			// Base initialisation runs first; fonts are then applied to every child control before
			// any values are loaded.
			base.InitDialog ();
			Globals.theApp.SetFontControls(this.Controls);

			DateTime theDate = DateTime.Now;
			dtPDatum.Value = theDate;
			dtPTime.Value = theDate;


			uint theVolume=0;
			// Reads device 0. The switch matches only the six exact values that
			// tbLautstarke_ValueChanged writes, so any other reading leaves the trackbar where it
			// was.
			CoredllLib.waveOutGetVolume(0, ref theVolume);
			switch (theVolume)
			{
				case 0:
					// Assigning a different Value fires tbLautstarke_ValueChanged, which writes
					// the matching volume straight back to the device.
					tbLautstarke.Value = 1;
					break;
				case 858993459:
					tbLautstarke.Value = 2;
					break;
				case 1717986918:
					tbLautstarke.Value = 3;
					break;
				case 2576980377:
					tbLautstarke.Value = 4;
					break;
				case 3435973836:
					tbLautstarke.Value =5;
					break;
				case 4294967295:
					tbLautstarke.Value =6;
					break;
			}
			// These assignments also fire the backlight ValueChanged handlers when the value
			// differs, so the level read is written back to the registry and the event call is
			// made again.
			try
			{
				// GetValue returns the default 0 when the value name is missing. When the key
				// itself is missing it returns null, and the int cast throws; a non-integer value
				// also throws.
				tbExterneVers.Value=(int)Registry.GetValue(keyName,"ACbrightness",0);
				tbBatterievers.Value=(int)Registry.GetValue(keyName,"DCbrightness",0);
			}
			catch(Exception ex)
			{
				// Any failure resets both trackbars, even when the first read succeeded; through
				// the handlers this can write 0 back to both registry values.
				tbExterneVers.Value=0;
				tbBatterievers.Value=0;
			}
		}





	
		public override void btClose_Click(object sender, System.EventArgs e)
		{
			// Leaves without applying the date or time; volume and backlight changes were already
			// applied while the trackbars moved.
			Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
		}


		public override void btEnter_Click(object sender, System.EventArgs e)
		{
            SYSTEMTIME systemTime;
            systemTime = new SYSTEMTIME();
			systemTime.wYear=(short)dtPDatum.Value.Year;
			systemTime.wMonth=(short)dtPDatum.Value.Month;
			// DayOfWeek casts to 0 for Sunday through 6 for Saturday, which matches the SYSTEMTIME
			// numbering.
			systemTime.wDayOfWeek=(short)dtPDatum.Value.DayOfWeek;
			systemTime.wDay=(short)dtPDatum.Value.Day;
			// The date parts come from dtPDatum and the time parts from dtPTime, because each
			// picker edits only one half.
			systemTime.wHour=(short)dtPTime.Value.Hour;
			systemTime.wMinute=(short)dtPTime.Value.Minute;
			systemTime.wSecond=(short)dtPTime.Value.Second;
			systemTime.wMilliseconds=(short)dtPTime.Value.Millisecond;
			// The form switches back to formSetUp whatever SetLocalTime returns.
			CoredllLib.SetLocalTime(ref systemTime);
			Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
		}

		private void tbLautstarke_ValueChanged(object sender, System.EventArgs e)
		{

			uint v=(uint)tbLautstarke.Value;
			// Maps positions 1..6 to fixed 32-bit volume words; position 4, for example, writes
			// 2576980377.
			switch (tbLautstarke.Value)
			{
				case 1:
					v=0;
					break;
				case 2:
					v=858993459;
					break;
				case 3:
					v=1717986918;
					break;
				case 4:
					v=2576980377;
					break;
				case 5:
					v=3435973836;
					break;
				case 6:
					v=4294967295;
					break;
			}
			// Writes to device 0, the same device InitDialog reads, so each value round-trips
			// through the switch there.
			CoredllLib.waveOutSetVolume(0,v);

		}

		private void tbBatterievers_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A registry write error is swallowed, and the event call below still runs.
				Registry.SetValue(keyName,"DCbrightness",tbBatterievers.Value);
			}
			catch(Exception ex)
			{
			}
			// Nun lösen wir das Reparse Event aus
			try
			{
				// Opens or creates the named event, calls EventModify with 3 on it, and closes
				// this handle again.
				IntPtr ReparseE = CoredllLib.CreateEvent(IntPtr.Zero, false, false, "BackLightChangeEvent");
				CoredllLib.EventModify(ReparseE, 3);
				CoredllLib.CloseHandle(ReparseE);
			}
			catch(Exception ex)
			{
				// A failed native call shows only the exception type, for example
				// DllNotFoundException when coredll.dll cannot be loaded.
				Globals.theApp.ShowMessageOk("CoredllLib - " + ex.GetType().FullName);
			}
		}

		private void tbExterneVers_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same sequence as the battery handler, but for the ACbrightness value.
				Registry.SetValue(keyName,"ACbrightness",tbExterneVers.Value);
			}
			catch(Exception ex)
			{
			}
			// Nun lösen wir das Reparse Event aus
			try
			{
				IntPtr ReparseE = CoredllLib.CreateEvent(IntPtr.Zero, false, false, "BackLightChangeEvent");
				CoredllLib.EventModify(ReparseE, 3);
				CoredllLib.CloseHandle(ReparseE);
			}
			catch(Exception ex)
			{
				Globals.theApp.ShowMessageOk("CoredllLib - " + ex.GetType().FullName);
			}
		}


	}
}
