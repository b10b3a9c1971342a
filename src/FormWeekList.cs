/*
 * Shows the time records of one week (DS_Typ 2) in a list and lets the user open, add or delete
 * them. InitDialog takes the week from the previous form and filters the shared dsManagment
 * dataset. Display then rebuilds listBox1 and listID side by side, so a list index always points
 * at the matching listID entry. Globals.g_typeDisplayList picks the view: 0 shows one line per
 * record, any other value shows grouped hour sums. Enter, New and Delete pass the chosen record to
 * formDetail through Globals.ID_File, or remove rows and refresh the dataset.
 */
using System;

namespace TimeManager
{
	using Sense.Forms;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;

	public class FormWeekList : Sense.Forms.FormKeyb
	{
		/// <summary>
		/// Week key used in every filter and query of this form. InitDialog only overwrites it when
		/// coming from formMain or formWeek, so returning from any other form keeps the previous
		/// week.
		/// </summary>
		private long uWeek;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBox1;
		private Sense.Forms.ButtonKeyb btNew;
		private Sense.Forms.ButtonKeyb btDelete;
		private Sense.Forms.ButtonKeyb btDU;
		private System.Windows.Forms.Label lbCaptionLabel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label lbCaption;
		private Sense.Forms.ButtonKeyb btAnsicht;

		/// <summary>
		/// One list row. Identity is only filled in the per-record view and sEinheit only in the
		/// grouped view. uArbeiter and uMaschine keep the raw keys for later SQL, while sArbeiter
		/// and sMaschine hold the text returned by GetBookText.
		/// </summary>
		private struct _listID
		{
			public long Identity;
			public double dStunden;
			public string sEinheit;
			public string sDatum;
			public string sArbeiter;
			public string uArbeiter;
            public string sMaschine;
            public string uMaschine;
			public string sLine;
		}

		/// <summary>
		/// Parallel to listBox1.Items: entry i describes list line i. btEnter_Click and
		/// btDelete_Click index both by listBox1.SelectedIndex, so the two must be changed
		/// together.
		/// </summary>
		private System.Collections.ObjectModel.Collection<_listID> listID = new System.Collections.ObjectModel.Collection<_listID>();

		public FormWeekList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// constructor code after initializecomponent
			listBox1.Bounds = new Rectangle(0,32,240,176);
			// These bounds replace the designer values; the list ends up 176 pixels high instead
			// of 182.
			lbCaptionLabel.Bounds = new Rectangle( 0, 16, 240, 16 );
			tabControl1.Bounds = new Rectangle( 1, 200, 238, 24 );
			tabPage1.Bounds = new Rectangle( 0, 0, 238, 1 );
			lbCaption.Bounds = new Rectangle( 0, 0, 240, 16 );
			// Left-aligned padding to 13 and 40 characters lines up the heading with the columns;
			// InitDialog later replaces this text with the week caption.
			lbCaptionLabel.Text = string.Format("{0,-13} {1,-40}", "Datum", "Arbeiter/Maschine");
			lbCaption.Text = "Erfassung - Übersicht";

			ActKeyboard = Keyboards.keyb_WeekList;

			Globals.theApp.SetFontControls( this.Controls );
		}

		public long getWeek()
		{
			return uWeek;
		}

		public override void InitDialog()
		{
			base.InitDialog();

			if( Globals.theApp.oldForm == Globals.theApp.formMain)	//show form_main with selected week
			{
				uWeek = Globals.theApp.formMain.getWeek() ;
			}
			else if( Globals.theApp.oldForm == Globals.theApp.formWeek)// show form_week with previous set week
			{
				uWeek = Globals.theApp.formWeek.getWeek();
			}


			// The dataset must be filtered before Display, because the per-record view reads
			// dsManagment directly.
			Globals.theApp.dsManagment.Reset(string.Format("DS_Typ = 2 and Week = {0}", uWeek));
			lbCaptionLabel.Text = Globals.theApp.GetString("WeekText") + ": "+GlobalFunctions.getFormattedWeek( uWeek );
			Display();

			tabControl1.SelectedIndex = 0;
			listBox1.Focus();
		}

		private void setFontSize_listBox()
		{
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
		/// becomes a''b; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Rebuilds both listID and listBox1 from scratch and then sets the selection.
		/// </summary>
		private void Display()
		{
			this.setFontSize_listBox();
			listBox1.Items.Clear();
			listID.Clear();

			long ID_File = 0;
			int iSelect = -1;

			_listID tmpListID = new _listID();
			string sStunden;

            if (Globals.g_typeDisplayList == 0) // unser
            {
                Globals.theApp.dsManagment.MoveFirst();
                while (!Globals.theApp.dsManagment.Eof)
                {
                    // Checks the same type and week as the Reset filter before a record is turned
                    // into a row.
                    if (Globals.theApp.dsManagment.Load("DS_Typ").lVal == 2 && Globals.theApp.dsManagment.Load("Week").lVal == uWeek)
                    {
                        tmpListID = new _listID();
                        tmpListID.Identity = Globals.theApp.dsManagment.Identity.Value;
                        tmpListID.sDatum = Globals.theApp.dsManagment.Load("Datum").strVal;
                        tmpListID.dStunden = Globals.theApp.dsManagment.Load("Stunden").lVal.Value / 100;

                        tmpListID.sArbeiter = string.Empty;
                        tmpListID.sMaschine = string.Empty;
                        tmpListID.uArbeiter = Globals.theApp.dsManagment.Load("Arbeiter").strVal;
                        tmpListID.uMaschine = Globals.theApp.dsManagment.Load("Maschine").strVal;
                        
                        // A worker key wins; the machine text is looked up only when the worker
                        // key is null or empty.
                        if (Globals.theApp.dsManagment.Load("Arbeiter").strVal != null && Globals.theApp.dsManagment.Load("Arbeiter").strVal.Length > 0)
                            tmpListID.sArbeiter = Globals.theApp.GetBookText(ref ID_File, Globals.theApp.dsManagment.Load("Arbeiter").strVal, Globals.theApp.listArbeiter);
                        else 
                            tmpListID.sMaschine = Globals.theApp.GetBookText(ref ID_File, Globals.theApp.dsManagment.Load("Maschine").strVal, Globals.theApp.listMaschine);

                        // Hours are stored times 100: a stored 250 gives "   2.50". The Replace
                        // forces a dot where the culture writes a decimal comma.
                        sStunden = string.Format("{0,7:F2}", (Globals.theApp.dsManagment.Load("Stunden").lVal.Value / 100.0));
                        sStunden = sStunden.Replace(",", ".");
                        // Columns: first two characters of the date, name padded to 15, hours in
                        // 7, unit padded to 5.
                        tmpListID.sLine = string.Format("{0} {1,-15:G} {2,7:G} {3,-5:G}",
                                                        tmpListID.sDatum.Substring(0, 2),
                                                        (tmpListID.sArbeiter.Length > 0) ? tmpListID.sArbeiter : tmpListID.sMaschine,
                                                        sStunden,
                                                        Globals.theApp.dsManagment.Load("Einheit").strVal.Trim()
                                                        );
                        listID.Add(tmpListID);

                        // Count is read after Add, so iSelect is 1-based; the selection step
                        // subtracts 1.
                        if (Globals.theApp.dsManagment.Identity == Globals.ID_File)
                            iSelect = listID.Count;
                    }
                    Globals.theApp.dsManagment.MoveNext();
                }
            }
            else
            {
                // Grouped view: one row per date, worker, machine and unit, with Stunden summed.
                // The group has no single identity, so Identity stays 0.
                string sSelect = "select Datum, Arbeiter, Maschine, Einheit, sum(Stunden) as Sum from Weeks w where w.DS_Typ = 2 and w.Week = " + uWeek + " group by w.Datum, w.Arbeiter, w.Maschine, w.Einheit";

                Globals.theApp.dsTemp.ExecSql(sSelect);
                Globals.theApp.dsTemp.MoveFirst();
                while (!Globals.theApp.dsTemp.Eof)
                {
                    tmpListID = new _listID();
                    tmpListID.sDatum = Globals.theApp.dsTemp.Load("Datum").strVal;
                    tmpListID.dStunden = Globals.theApp.dsTemp.Load("Sum").lVal.Value / 100.0;
                    tmpListID.sEinheit = Globals.theApp.dsTemp.Load("Einheit").strVal.Trim();

                    tmpListID.sArbeiter = string.Empty;
                    tmpListID.sMaschine = string.Empty;
                    tmpListID.uArbeiter = Globals.theApp.dsTemp.Load("Arbeiter").strVal;
                    tmpListID.uMaschine = Globals.theApp.dsTemp.Load("Maschine").strVal;

                    if (Globals.theApp.dsTemp.Load("Arbeiter").strVal != null && Globals.theApp.dsTemp.Load("Arbeiter").strVal.Length > 0)
                        tmpListID.sArbeiter = Globals.theApp.GetBookText(ref ID_File, Globals.theApp.dsTemp.Load("Arbeiter").strVal, Globals.theApp.listArbeiter);
                    else
                        tmpListID.sMaschine = Globals.theApp.GetBookText(ref ID_File, Globals.theApp.dsTemp.Load("Maschine").strVal, Globals.theApp.listMaschine);

                    string s1 = tmpListID.sArbeiter.Length > 0 ? tmpListID.sArbeiter.Trim() : tmpListID.sMaschine.Trim();
                    tmpListID.sLine = GlobalFunctions.getFormattedData(13, tmpListID.sDatum, s1, tmpListID.dStunden, tmpListID.sEinheit);
                    listID.Add(tmpListID);

                    Globals.theApp.dsTemp.MoveNext();
                }
            }
			// Items are appended in listID order, which keeps the two collections index-aligned.
			for(int i=0;i<listID.Count;i++)
				listBox1.Items.Insert( listBox1.Items.Count, listID[i].sLine );


			// With no match the last row is selected; on an empty list Count-1 is -1, which clears
			// the selection.
			if(iSelect != -1)			//select found day
				listBox1.SelectedIndex = iSelect-1;
			else						// select last day
				listBox1.SelectedIndex = listID.Count-1;
		}

		public override void btClose_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.SwitchToForm( Globals.theApp.formMain );
		}

		private void DisplayError()
		{
			Globals.theApp.ShowMessageOk( Globals.theApp.GetString("NotSelectedRecord"));
		}

		private void StammdatenError()
		{
			Globals.theApp.ShowMessageOk( Globals.theApp.GetString("ConfigNotLoaded"));
		}

		/// <summary>
		/// Needs master data and a selected row; otherwise it shows a message and stays on this
		/// form.
		/// </summary>
		public override void btEnter_Click(object sender, System.EventArgs e)
		{
			if( !Globals.bStammdatenExist )
			{
				StammdatenError();
				return;
			}

			if(listBox1.SelectedIndex >= 0)
			{
                if (Globals.g_typeDisplayList == 0)
                {
                    Globals.ID_File = listID[listBox1.SelectedIndex].Identity;
                }
                else
                {
                    // A grouped row has no identity, so the lowest identity_id with the same date,
                    // unit and worker or machine is looked up. If nothing matches, ID_File keeps
                    // its previous value.
                    string sSelect = "select identity_id from Weeks where DS_Typ = 2 and datum = '" + EscapeSql(listID[listBox1.SelectedIndex].sDatum) + 
                        "' and Einheit = '" + EscapeSql(listID[listBox1.SelectedIndex].sEinheit) + "'";

                    if (listID[listBox1.SelectedIndex].uArbeiter.Length > 0)
                        sSelect += " and Arbeiter = '" + EscapeSql(listID[listBox1.SelectedIndex].uArbeiter) + "' order by identity_id";
                    else
                        sSelect += " and Maschine = '" + EscapeSql(listID[listBox1.SelectedIndex].uMaschine) + "' order by identity_id";

                    Temp1Dataset myDataset = new Temp1Dataset();
                    myDataset.Reset(null);
                    myDataset.ExecSql(sSelect);
                    myDataset.MoveFirst();
                    if (!myDataset.Eof)
                        Globals.ID_File = myDataset.Identity.Value;
                }
				// formDetail is opened once a row is selected, whether or not the lookup found a
				// record.
				Globals.theApp.SwitchToForm( Globals.theApp.formDetail );
			}
			else
			{
				DisplayError();
			}
		}

		private void btNew_Click(object sender, System.EventArgs e)
		{
			if( !Globals.bStammdatenExist )
			{
				StammdatenError();
				return;
			}

			// Hands -1 to formDetail through ID_File instead of a record identity.
			Globals.ID_File = -1;
			Globals.theApp.SwitchToForm( Globals.theApp.formDetail );

		}

		/// <summary>
		/// The designer hides this button, but the handler stays wired to its Click event.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			int oldSelected = 0;
			if(listBox1.SelectedIndex >= 0)
			{
				DialogResult dr = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetString("DeleteText"));
				if( dr == DialogResult.Yes )
				{
                    Temp1Dataset tempDataset = new Temp1Dataset();
                    tempDataset.Reset(null);

                    if (Globals.g_typeDisplayList == 0)
                    {
                        // In the per-record view only the selected record is deleted; the grouped
                        // branch deletes every record in the group.
                        tempDataset.ExecSql(String.Format("delete from Weeks where identity_id = {0}", listID[listBox1.SelectedIndex].Identity));
                        // Refreshes the shared dataset so the next per-record Display sees the
                        // deletion; the list itself is updated in place below.
                        Globals.theApp.dsManagment.Reset(string.Format("DS_Typ = 2 and Week = {0}", uWeek));
                    }
                    else
                    {
                        string sSelect = "delete from Weeks where DS_Typ = 2 and datum = '" + EscapeSql(listID[listBox1.SelectedIndex].sDatum) +
                            "' and Einheit = '" + EscapeSql(listID[listBox1.SelectedIndex].sEinheit) + "'";
                        if (listID[listBox1.SelectedIndex].uArbeiter.Length > 0)
                            sSelect += " and Arbeiter = '" + EscapeSql(listID[listBox1.SelectedIndex].uArbeiter) + "'";
                        else
                            sSelect += " and Maschine = '" + EscapeSql(listID[listBox1.SelectedIndex].uMaschine) + "'";
                        tempDataset.ExecSql(sSelect);
                        Globals.theApp.dsManagment.Reset(string.Format("DS_Typ = 2 and Week = {0}", uWeek));
                    }
					oldSelected = listBox1.SelectedIndex;
					listID.RemoveAt(oldSelected);
					listBox1.Items.RemoveAt(oldSelected);

					// Keeps the same index or moves to the new last row: deleting index 4 of 5
					// rows leaves 4 rows and selects index 3.
					if( listBox1.Items.Count > 0)
					{
						if( oldSelected <= listBox1.Items.Count-1 )
						{
							listBox1.SelectedIndex = oldSelected;
						}
						else
						{
							listBox1.SelectedIndex = listBox1.Items.Count-1;
						}
					}
				}
			}
			else
			{
				DisplayError();
			}
		}


		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only page 0 exists, so only that case restores the week-list keyboard.
			switch(tabControl1.SelectedIndex)
			{
				case 0:
					SetKeyboard( Keyboards.keyb_WeekList);
					break;
			}
		}


		private void btAnsicht_Click(object sender, System.EventArgs e)
		{
            // Toggles between the two views; any value other than 1 becomes 1.
            if (Globals.g_typeDisplayList == 1)
                Globals.g_typeDisplayList = 0;
            else
                Globals.g_typeDisplayList = 1;

            // The choice is saved under the current user's registry key before the list is redrawn
            // in the new view.
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "typeDisplayList", Globals.g_typeDisplayList);
            Display();
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F23 is treated as Enter and runs the same path as the Enter button; every other
                // key goes to the base handler.
                case Keys.F23: //ENTER Trimble
                    e.Handled = true;
                    btEnter_Click(sender, e);
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// btEnter belongs to the base form and is shrunk to zero size here. The constructor later
		/// overrides several of the bounds set below.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.btNew = new Sense.Forms.ButtonKeyb();
			this.btDelete = new Sense.Forms.ButtonKeyb();
			this.btDU = new Sense.Forms.ButtonKeyb();
			this.lbCaptionLabel = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lbCaption = new System.Windows.Forms.Label();
			this.btAnsicht = new Sense.Forms.ButtonKeyb();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btEnter
			// 
			this.btEnter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnter.Location = new System.Drawing.Point(0, 0);
			this.btEnter.Size = new System.Drawing.Size(0, 0);
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.listBox1.Location = new System.Drawing.Point(0, 32);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(240, 182);
			this.listBox1.TabIndex = 2;
			this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(4, 256);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(72, 20);
			this.btNew.TabIndex = 3;
			this.btNew.Text = "Neue";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(80, 256);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(72, 20);
			this.btDelete.TabIndex = 4;
			this.btDelete.Text = "Delete";
			this.btDelete.Visible = false;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btDU
			// 
			this.btDU.Location = new System.Drawing.Point(156, 256);
			this.btDU.Name = "btDU";
			this.btDU.Size = new System.Drawing.Size(72, 20);
			this.btDU.TabIndex = 11;
			this.btDU.Text = "DU";
			// 
			// lbCaptionLabel
			// 
			this.lbCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lbCaptionLabel.Location = new System.Drawing.Point(0, 16);
			this.lbCaptionLabel.Name = "lbCaptionLabel";
			this.lbCaptionLabel.Size = new System.Drawing.Size(240, 16);
			this.lbCaptionLabel.Text = "Workers";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.tabControl1.Location = new System.Drawing.Point(1, 200);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(238, 24);
			this.tabControl1.TabIndex = 10;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(238, 1);
			this.tabPage1.Text = "Zeiterfassung";
			// 
			// lbCaption
			// 
			this.lbCaption.BackColor = System.Drawing.Color.Black;
			this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lbCaption.Location = new System.Drawing.Point(0, 0);
			this.lbCaption.Name = "lbCaption";
			this.lbCaption.Size = new System.Drawing.Size(240, 16);
			this.lbCaption.Text = "Datum - auswahl";
			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btAnsicht
			// 
			this.btAnsicht.Location = new System.Drawing.Point(156, 230);
			this.btAnsicht.Name = "btAnsicht";
			this.btAnsicht.Size = new System.Drawing.Size(72, 20);
			this.btAnsicht.TabIndex = 12;
			this.btAnsicht.Text = "Ansicht";
			this.btAnsicht.Click += new System.EventHandler(this.btAnsicht_Click);
			// 
			// FormWeekList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.btAnsicht);
			this.Controls.Add(this.lbCaption);
			this.Controls.Add(this.lbCaptionLabel);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.btDU);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btNew);
			this.Controls.Add(this.tabControl1);
			this.Name = "FormWeekList";
			this.Text = "Week-list";
			this.Controls.SetChildIndex(this.btEnter, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.btNew, 0);
			this.Controls.SetChildIndex(this.btDelete, 0);
			this.Controls.SetChildIndex(this.btDU, 0);
			this.Controls.SetChildIndex(this.listBox1, 0);
			this.Controls.SetChildIndex(this.lbCaptionLabel, 0);
			this.Controls.SetChildIndex(this.lbCaption, 0);
			this.Controls.SetChildIndex(this.btAnsicht, 0);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
