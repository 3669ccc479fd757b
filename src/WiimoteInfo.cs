using System;
using System.Windows.Forms;
using WiimoteLib;

namespace WiiLabTest
{
    /// <summary>
    /// This control shows the live data of one Wiimote: its buttons, accelerometer, IR dots,
    /// battery, LEDs and extension. The MultipleWiimoteForm puts one on each Wiimote's tab.
    /// </summary>
    public partial class WiimoteInfo : UserControl
    {
        private Wiimote mWiimote;

        public WiimoteInfo(Wiimote wm)
        {
            InitializeComponent();
            mWiimote = wm;
        }

        /// <summary>
        /// The Wiimote raises its events on its own thread, so the data is shown on the UI thread.
        /// BeginInvoke does not wait for it: the UI thread may be waiting for the Wiimote to disconnect.
        /// </summary>
        /// <param name="args"></param>
        public void UpdateState(WiimoteChangedEventArgs args)
        {
            // BeginInvoke throws if the control's handle has not been created yet or has been
            // destroyed, so reports must not arrive before the control is shown or after it is
            // disposed.
            BeginInvoke(new Action<WiimoteState>(UpdateWiimoteState), args.WiimoteState);
        }

        public void UpdateExtension(WiimoteExtensionChangedEventArgs args)
        {
            BeginInvoke(new Action<ExtensionType>(UpdateExtensionType), args.ExtensionType);
        }

        private void UpdateWiimoteState(WiimoteState ws)
        {
            // An empty list still leaves the trailing space, giving "Buttons: ".
            lblButtons.Text = "Buttons: " + String.Join(" ", ws.Buttons);
            lblAccel.Text = String.Format("Accelerometer: X {0:0.00}  Y {1:0.00}  Z {2:0.00}", ws.Accel.X, ws.Accel.Y, ws.Accel.Z);

            int found = 0;
            string dots = "";
            // Only dots marked Found are counted. For example, two found dots give "IR: 2 dot(s)
            // found  (512, 384)  (600, 380)".
            foreach (IRSensor ir in ws.IRSensors)
            {
                if (!ir.Found) continue;
                found++;
                dots += String.Format("  ({0}, {1})", ir.X, ir.Y);
            }
            lblIR.Text = String.Format("IR: {0} dot(s) found{1}", found, dots);
            lblBattery.Text = String.Format("Battery: {0}%", ws.Battery);

            // LEDs must hold at least four entries.
            chkLED1.Checked = ws.LEDs[0];
            chkLED2.Checked = ws.LEDs[1];
            chkLED3.Checked = ws.LEDs[2];
            chkLED4.Checked = ws.LEDs[3];

            NunchukState ns = ws.NunchukState;
            // The Nunchuk line follows this state's extension type and is cleared for any other
            // type.
            if (ws.ExtensionType == ExtensionType.Nunchuk)
                lblNunchuk.Text = String.Format("Nunchuk: joystick X {0:0.00}  Y {1:0.00}  buttons:{2}{3}", ns.JoystickX, ns.JoystickY, ns.C ? " C" : "", ns.Z ? " Z" : "");
            else
                lblNunchuk.Text = "";
        }

        private void UpdateExtensionType(ExtensionType type)
        {
            // The enum's name is shown, e.g. "Extension: Nunchuk".
            lblExtension.Text = "Extension: " + type;
        }
    }
}
