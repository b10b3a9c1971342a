/*
 * Start screen: four hidden ButtonKeyb buttons are reached through keys of keyb_main with the same
 * names, and each opens another form of Globals.theApp through SwitchToForm. Closing asks for
 * confirmation before ExitApp.
 */
using System;
using System.Windows.Forms;

using Sense.Forms;

namespace TimeManager
{
    public class FormMainChoose : FormKeyb
    {
        private System.Windows.Forms.Label lbCaption;
        private Sense.Forms.ButtonKeyb btNew;
        private Sense.Forms.ButtonKeyb btOpen;
        private Sense.Forms.ButtonKeyb btInfo;
        private Sense.Forms.ButtonKeyb btSetup;

        public FormMainChoose()
        {
            InitializeComponent();
            ActKeyboard = Keyboards.keyb_main;
        }

        public override void InitDialog()
        {
            base.InitDialog();

            // Runs after the base repaint of the keyboard; since SwitchToForm calls InitDialog on
            // every showing, fonts are set each time.
            Globals.theApp.SetFontControls(Controls);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetString("QuitApp")) == DialogResult.Yes)
            {
                Globals.theApp.ExitApp();
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // A result other than 999 runs ShowDemo first and then checks again; above
            // Globals.g_iDemo no new week is started.
            if (Globals.theApp.IsLicensed() != 999)
            {
                Globals.theApp.ShowDemo();
                if (Globals.theApp.IsLicensed() > Globals.g_iDemo)
                {
                    return;
                }
            }

            // Set before SwitchToForm, which runs formWeek's InitDialog at once, so that call
            // already sees -1.
            Globals.ID_File = -1;
            Globals.theApp.SwitchToForm(Globals.theApp.formWeek);
        }

        private void btOpen_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        private void btInfo_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formSystemInfo);
        }

        private void btSetup_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
        }

        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.btNew = new Sense.Forms.ButtonKeyb();
            this.btOpen = new Sense.Forms.ButtonKeyb();
            this.btInfo = new Sense.Forms.ButtonKeyb();
            this.btSetup = new Sense.Forms.ButtonKeyb();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(240, 16);
            this.lbCaption.Text = "MobileForst Zeiterfassung";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btNew
            // 
            this.btNew.Location = new System.Drawing.Point(8, 252);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(72, 20);
            this.btNew.TabIndex = 1;
            this.btNew.Text = "Neue Woche";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btOpen
            // 
            this.btOpen.Location = new System.Drawing.Point(84, 252);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(72, 20);
            this.btOpen.TabIndex = 2;
            this.btOpen.Text = "Wochenauswahl";
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btInfo
            // 
            this.btInfo.Location = new System.Drawing.Point(8, 228);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(72, 20);
            this.btInfo.TabIndex = 3;
            this.btInfo.Text = "System-Info";
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // btSetup
            // 
            this.btSetup.Location = new System.Drawing.Point(84, 228);
            this.btSetup.Name = "btSetup";
            this.btSetup.Size = new System.Drawing.Size(72, 20);
            this.btSetup.TabIndex = 4;
            this.btSetup.Text = "Funktionen/Einstellungen";
            this.btSetup.Click += new System.EventHandler(this.btSetup_Click);
            // 
            // FormMainChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btSetup);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.lbCaption);
            this.Name = "FormMainChoose";
            this.Text = "MobileForst Zeiterfassung";
            this.Controls.SetChildIndex(this.lbCaption, 0);
            this.Controls.SetChildIndex(this.btNew, 0);
            this.Controls.SetChildIndex(this.btOpen, 0);
            this.Controls.SetChildIndex(this.btInfo, 0);
            this.Controls.SetChildIndex(this.btSetup, 0);
            this.ResumeLayout(false);

        }
    }
}
