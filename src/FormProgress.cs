/*
 * A borderless status window with a title line, a message line and an animated "Processing" label.
 * Callers show or hide it with ShowWindow_Extra and change its two texts with SetLabelsText.
 * Calling updateProgressText repeatedly cycles the trailing dots. Every position is multiplied by
 * Globals.theApp.FormFactor, so the layout scales with the display.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimeManager
{
	/// <summary>
	/// Summary description for FormProgress.
	/// </summary>
	public class FormProgress : System.Windows.Forms.Form
	{
    	private const string textProgress = "Processing";
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbCaption;
		private System.Windows.Forms.Label lbCaption1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbCaption0;

		/// <summary>
		/// Dot counter for lbCaption, kept between 1 and 6; the text shows one dot fewer than this
		/// value.
		/// </summary>
		private int countProcessing = 0;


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
    		this.lbCaption1 = new System.Windows.Forms.Label();
    		this.panel1 = new System.Windows.Forms.Panel();
    		this.lbCaption0 = new System.Windows.Forms.Label();
    		this.panel1.SuspendLayout();
    		this.SuspendLayout();
    		// 
    		// lbCaption
    		// 
    		this.lbCaption.BackColor = System.Drawing.Color.Transparent;
    		this.lbCaption.Location = new System.Drawing.Point(8, 64);
    		this.lbCaption.Name = "lbCaption";
    		this.lbCaption.Size = new System.Drawing.Size(212, 20);
    		this.lbCaption.Text = "Processing...";
    		this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    		// 
    		// lbCaption1
    		// 
    		this.lbCaption1.BackColor = System.Drawing.Color.Transparent;
    		this.lbCaption1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
    		this.lbCaption1.Location = new System.Drawing.Point(3, 32);
    		this.lbCaption1.Name = "lbCaption1";
    		this.lbCaption1.Size = new System.Drawing.Size(232, 34);
    		this.lbCaption1.Text = "Warten auf Datenempfang";
    		this.lbCaption1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    		// 
    		// panel1
    		// 
    		this.panel1.BackColor = System.Drawing.Color.Transparent;
    		this.panel1.Controls.Add(this.lbCaption);
    		this.panel1.Location = new System.Drawing.Point(2, 2);
    		this.panel1.Name = "panel1";
    		this.panel1.Size = new System.Drawing.Size(236, 90);
    		// 
    		// lbCaption0
    		// 
    		this.lbCaption0.BackColor = System.Drawing.Color.Transparent;
    		this.lbCaption0.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
    		this.lbCaption0.Location = new System.Drawing.Point(10, 8);
    		this.lbCaption0.Name = "lbCaption0";
    		this.lbCaption0.Size = new System.Drawing.Size(212, 20);
    		this.lbCaption0.Text = "ActiveSync";
    		this.lbCaption0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    		// 
    		// FormProgress
    		// 
    		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    		this.BackColor = System.Drawing.Color.Silver;
    		this.ClientSize = new System.Drawing.Size(240, 294);
    		this.Controls.Add(this.lbCaption1);
    		this.Controls.Add(this.lbCaption0);
    		this.Controls.Add(this.panel1);
    		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    		this.Name = "FormProgress";
    		this.Text = "FormProgress";
    		this.panel1.ResumeLayout(false);
    		this.ResumeLayout(false);
    	}
    	#endregion


		public FormProgress()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Replaces the designer bounds with scaled ones; at FormFactor 2, for example, the
			// window sits at (10,180) with a size of 460x200.
			this.Bounds=new Rectangle((int)(5 * Globals.theApp.FormFactor),(int)(90 * Globals.theApp.FormFactor),(int)(230 * Globals.theApp.FormFactor),(int)(100 * Globals.theApp.FormFactor));

			panel1.Bounds=new System.Drawing.Rectangle((int)(1 * Globals.theApp.FormFactor),(int)(1 * Globals.theApp.FormFactor),(int)(228 * Globals.theApp.FormFactor),(int)(98 * Globals.theApp.FormFactor));
			lbCaption1.Bounds=new System.Drawing.Rectangle((int)(4 * Globals.theApp.FormFactor),(int)(32 * Globals.theApp.FormFactor),(int)(224 * Globals.theApp.FormFactor),(int)(34 * Globals.theApp.FormFactor));
		}

		public void SetLabelsText(string s1, string s2)
		{
			// An empty argument leaves that label unchanged, so either text can be updated on its
			// own.
			if (s1!=String.Empty) lbCaption0.Text=s1;
			if (s2!=String.Empty) lbCaption1.Text=s2;
			this.Update();
		}
	
		public void ShowWindow_Extra(bool show)
		{
			// lbCaption is hidden here, and updateProgressText returns at once while it is hidden.
			lbCaption.Visible=false;
			if (show)
			{
				countProcessing=1;
				updateProgressText();
				BringToFront();
			}
			else
			{
				SendToBack();
			}
			// Reapplies the same scaled bounds as the constructor to the form and to panel1 on
			// every show or hide.
			Externals.MoveWindow(Handle,(int)(5 * Globals.theApp.FormFactor),(int)(90 * Globals.theApp.FormFactor),(int)(230 * Globals.theApp.FormFactor),(int)(100 * Globals.theApp.FormFactor),1);

			Externals.MoveWindow(panel1.Handle,(int)(1 * Globals.theApp.FormFactor),(int)(1 * Globals.theApp.FormFactor),(int)(228* Globals.theApp.FormFactor),(int)(98 * Globals.theApp.FormFactor),1);
			
			Visible=show;
			this.Update();

		}

		public void updateProgressText()
		{
			if (!lbCaption.Visible) return;
			// The counter cycles 2,3,4,5,6,1. From 3 it becomes 4 and the text is "Processing..."
			// with three dots; from 6 it wraps to 1, which gives no dots.
			if (countProcessing < 6)
			{
				countProcessing++;
			}
			else
			{
				countProcessing=1;
			}
			string s = textProgress;
			for (int i=1; i< countProcessing; i++)
			{
				s+=".";
			}
			lbCaption.Text = s;
			this.Update();
		}
	}
}
