/*
 * Shows a system-info screen: a black caption bar and two labels whose placeholder texts
 * InitDialog replaces with the program's version string and the device's serial number.
 */
using System;

using Sense.Forms;

namespace TimeManager
{
    public class FormSystemInfo : FormKeyb
    {
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbGeratenummer;

        public FormSystemInfo()
        {
            InitializeComponent();
            ActKeyboard = Keyboards.keyb_navigation;
        }

        public override void InitDialog()
        {
            base.InitDialog();

            Globals.theApp.SetFontControls(Controls);

            lbVersion.Text = "Version: " + Globals.g_sVersionNumber;
            lbGeratenummer.Text = "Gerätenummer: " + Globals.theApp.GetMySerialNumber();
        }

        /// <summary>
        /// Always switches back to formMainChoose, whichever form opened this screen.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formMainChoose);
        }

        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbGeratenummer = new System.Windows.Forms.Label();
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
            this.lbCaption.Text = "System-Info";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(4, 48);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(232, 20);
            this.lbVersion.Text = "Version:";
            // 
            // lbGeratenummer
            // 
            this.lbGeratenummer.Location = new System.Drawing.Point(4, 72);
            this.lbGeratenummer.Name = "lbGeratenummer";
            this.lbGeratenummer.Size = new System.Drawing.Size(232, 20);
            this.lbGeratenummer.Text = "Gerätenummer:";
            // 
            // FormSystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.lbGeratenummer);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbCaption);
            this.Name = "FormSystemInfo";
            this.Text = "System-Info";
            this.Controls.SetChildIndex(this.lbCaption, 0);
            this.Controls.SetChildIndex(this.lbVersion, 0);
            this.Controls.SetChildIndex(this.lbGeratenummer, 0);
            this.ResumeLayout(false);

        }
    }
}
