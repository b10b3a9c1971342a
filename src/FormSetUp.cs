/*
 * Setup screen that leads to the system, license and reset actions and can swap in a second
 * on-screen keyboard for choosing the data transfer mode. Each mode button stores a value from 1
 * to 4 in Globals.g_iDueMode and writes it to the registry. It then marks one of keys 0, 1, 3 and
 * 5 of keyb_due as selected and invalidates those keys so they redraw. InitDialog rebuilds the
 * same selection from the stored mode.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using Sense.Classes;
using Sense.Forms;

namespace TimeManager
{
    public partial class FormSetUp : FormKeyb
    {
        /// <summary>
        /// Inputs to CTL_CODE for building the I/O control code that ResetPocketPC sends.
        /// </summary>
        public const uint FILE_DEVICE_HAL = 0x00000101;
        public const uint METHOD_BUFFERED = 0x00000000;
        public const uint FILE_ANY_ACCESS = 0x00000000;

        public FormSetUp()
        {
            InitializeComponent();
            // Places the caption at the top-left corner as a 240 by 16 strip, replacing whatever
            // InitializeComponent set.
            lbCaption.Location = new System.Drawing.Point(0, 0);
            lbCaption.Size = new System.Drawing.Size(240, 16);
            ActKeyboard = Keyboards.keyb_setup;
        }

        public override void InitDialog()
        {
            base.InitDialog();

            Globals.theApp.SetFontControls(Controls);

            // Mirrors the stored mode onto the mode keyboard: 1 selects key 0, 2 key 1, 3 key 3
            // and 4 key 5, clearing the other three; any other value leaves the flags as they
            // were.
            switch (Globals.g_iDueMode)
            {
                case 1:
                    Keyboards.keyb_due.keys[0].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    break;
                case 2:
                    Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[1].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    break;
                case 3:
                    Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[3].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    break;
                case 4:
                    Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
                    Keyboards.keyb_due.keys[5].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
                    break;
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {

            // While the mode keyboard is showing, closing returns to the setup keyboard on this
            // form instead of leaving it.
            if (ActKeyboard == Keyboards.keyb_due)
            {
                SetKeyboard(Keyboards.keyb_setup);
                return;
            }

            Globals.theApp.SwitchToForm(Globals.theApp.formMainChoose);
        }

        private void btSystem_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formSystem);
        }

        private void btComm_Click(object sender, EventArgs e)
        {
            // Only swaps in the mode keyboard; the mode itself changes when one of its mode
            // buttons is pressed.
            SetKeyboard(Keyboards.keyb_due);
            return;
        }

        private void btLizenz_Click(object sender, EventArgs e)
        {
            // uEinstellungen is set to 1 here, while the FTP, email and file settings buttons set
            // 2, 3 and 4 before switching to the same form.
            Globals.theApp.formLizenz.uEinstellungen = 1;
            Globals.theApp.SwitchToForm(Globals.theApp.formLizenz);
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // The reset runs only after an explicit Yes; any other answer returns without touching
            // the device.
            if(Globals.theApp.ShowMessageYesNo("Wollen Sie den Reset durchführen?") != DialogResult.Yes)
                return;

            ResetPocketPC();
        }

        /// <summary>
        /// Packs the fields as the Windows CTL_CODE macro does: device type from bit 16, access
        /// from bit 14, function from bit 2, method in the low bits. For FILE_DEVICE_HAL, function
        /// 15 and zero access and method: 0x101 &lt;&lt; 16 = 0x01010000, 15 &lt;&lt; 2 = 0x3C,
        /// result 0x0101003C.
        /// </summary>
        private uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
        {
            return ((DeviceType << 16) | (Access << 14) | (Function << 2) | Method);
        }

        //Triggers a hardware reboot of the device.
        uint ResetPocketPC()
        {
            uint n = 0;

            uint dwIoControlCode = CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS);

            // No input or output buffers are passed, n receives the byte count by reference, and
            // KernelIoControl's result is returned unchanged.
            return (Externals.KernelIoControl(dwIoControlCode, IntPtr.Zero, 0, IntPtr.Zero, 0, ref n));
        }

        /// <summary>
        /// Invalidates the area of one mode key so its new selected state is drawn. Key values are
        /// scaled by FormFactor and offset by the keyboard's Left and Top; the origin moves in one
        /// pixel, and the size values are the offset plus the scaled key size, less one.
        /// </summary>
        private void SwitchButton(int iButton)
        {
            System.Drawing.Rectangle invRect;

            invRect = new System.Drawing.Rectangle(
                Keyboards.keyb_due.Left + (int)(Keyboards.keyb_due.keys[iButton].Left * Globals.theApp.FormFactor) + 1, 
                Keyboards.keyb_due.Top + (int)(Keyboards.keyb_due.keys[iButton].Top * Globals.theApp.FormFactor) + 1, 
                Keyboards.keyb_due.Left + (int)(Keyboards.keyb_due.keys[iButton].Width * Globals.theApp.FormFactor) - 1, 
                Keyboards.keyb_due.Top + (int)(Keyboards.keyb_due.keys[iButton].Height * Globals.theApp.FormFactor) - 1);

            Invalidate(invRect);
        }

        private void btActiveSync_Click(object sender, EventArgs e)
        {
            // The mode is kept in the global and also written as DueMode under the OPTIONEN
            // registry key.
            Globals.g_iDueMode = 1;

            Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "DueMode", Globals.g_iDueMode);

            // Selects key 0 and clears keys 1, 3 and 5; this must match the mapping in InitDialog,
            // or the selection would change when InitDialog runs.
            Keyboards.keyb_due.keys[0].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;

            // All four keys are redrawn because any of them may have held the previous selection.
            SwitchButton(0);
            SwitchButton(1);
            SwitchButton(3);
            SwitchButton(5);
        }

        private void btFTP_Click(object sender, EventArgs e)
        {
            // Same sequence as btActiveSync_Click, with mode 2 and key 1 selected.
            Globals.g_iDueMode = 2;

            Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "DueMode", Globals.g_iDueMode);

            Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[1].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;

            SwitchButton(0);
            SwitchButton(1);
            SwitchButton(3);
            SwitchButton(5);
        }

        private void btFTP_Einstellungen_Click(object sender, EventArgs e)
        {
            Globals.theApp.formLizenz.uEinstellungen = 2;
            Globals.theApp.SwitchToForm(Globals.theApp.formLizenz);
        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            // Same sequence with mode 3 and key 3 selected.
            Globals.g_iDueMode = 3;

            Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "DueMode", Globals.g_iDueMode);

            Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[3].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[5].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;

            SwitchButton(0);
            SwitchButton(1);
            SwitchButton(3);
            SwitchButton(5);
        }

        private void btEmail_Einstellungen_Click(object sender, EventArgs e)
        {
            Globals.theApp.formLizenz.uEinstellungen = 3;
            Globals.theApp.SwitchToForm(Globals.theApp.formLizenz);
        }

        private void btDatei_Click(object sender, EventArgs e)
        {
            // Same sequence with mode 4 and key 5 selected.
            Globals.g_iDueMode = 4;

            Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "DueMode", Globals.g_iDueMode);

            Keyboards.keyb_due.keys[0].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[1].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[3].Flags &= ~(int)KeyFlags.FLAG_BUTTON_SELECTED;
            Keyboards.keyb_due.keys[5].Flags |= (int)KeyFlags.FLAG_BUTTON_SELECTED;

            SwitchButton(0);
            SwitchButton(1);
            SwitchButton(3);
            SwitchButton(5);
        }

        private void btDatei_Einstellungen_Click(object sender, EventArgs e)
        {
            Globals.theApp.formLizenz.uEinstellungen = 4;
            Globals.theApp.SwitchToForm(Globals.theApp.formLizenz);
        }
    }
}
