/*
 * A form that uses the numeric keypad as its on-screen keyboard. On init it applies the
 * application's control font, and closing it switches back to the setup form.
 */
using System;
using System.Windows.Forms;

using Sense.Forms;
using Sense.Classes;

namespace TimeManager
{
    public partial class FormComm : FormKeyb
    {
        public FormComm()
        {
            InitializeComponent();

            ActKeyboard = Keyboards.keyb_num;
        }
                        
        public override void InitDialog()
        {
            base.InitDialog();

            Globals.theApp.SetFontControls(Controls);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formSetUp);
        }
    }
}
