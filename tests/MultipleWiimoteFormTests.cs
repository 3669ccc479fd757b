/*
 * Tests the application's main form end to end against the file-backed Wiimote stub. Each test
 * writes Wiimote files into its own temporary folder, starts the form, clicks its buttons through
 * reflection and reads its controls' text back. A Windows Forms timer answers every other open
 * form as a message box and records it, so clicks that open modal boxes can return. Updates from a
 * connected Wiimote arrive on the Wiimote's thread and reach the labels through BeginInvoke, so
 * assertions on them poll with WaitFor, which pumps messages until the text matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WiimoteLib;
using Xunit;

namespace WiiLabTest
{
    /// <summary>
    /// Drives the real MultipleWiimoteForm on Wiimote files written into a temporary folder.
    /// Every message box is answered with its accept button (OK, Yes) and kept as "caption: text".
    /// </summary>
    public class MultipleWiimoteFormTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, since xUnit builds a new instance for each test, so no
        /// test sees another's Wiimote files.
        /// </summary>
        private readonly string mDevices = Path.Combine(Path.GetTempPath(), "wiimotes-" + Guid.NewGuid());
        private readonly List<string> mBoxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// inside a modal dialog's own message loop, which lets it answer a box while a click is
        /// still blocked in it.
        /// </summary>
        private readonly System.Windows.Forms.Timer mAnswer = new System.Windows.Forms.Timer { Interval = 50 };
        private MultipleWiimoteForm mForm;

        public MultipleWiimoteFormTests()
        {
            Directory.CreateDirectory(mDevices);
            Environment.SetEnvironmentVariable("WIIMOTE_DEVICES", mDevices);
            mAnswer.Tick += delegate
            {
                // Every open form other than mForm is taken for a message box; the list is copied
                // with ToList because clicking a box's button can close it and change OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != mForm).ToList())
                {
                    // Caption and text are joined as "caption: text", so a box with an empty
                    // caption is recorded as a line starting with ": ".
                    mBoxes.Add(box.Text + ": " + Field<string>(box, "msgbox_text"));
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            mAnswer.Start();
        }

        public void Dispose()
        {
            if (mForm != null) mForm.Close();
            mAnswer.Dispose();
            Directory.Delete(mDevices, true);
        }

        private void Device(string name, string state)
        {
            // Overwrites the whole file; a connected stub Wiimote rereads it about every 100 ms,
            // so a later WaitFor sees the new state.
            File.WriteAllText(Path.Combine(mDevices, name), state);
        }

        private void Start()
        {
            mForm = new MultipleWiimoteForm();
            mForm.Show();
            Application.DoEvents();
        }

        private void Click(string button)
        {
            Field<Button>(mForm, button).PerformClick();
        }

        private string Text(object control, string name)
        {
            return Field<Control>(control, name).Text;
        }

        private WiimoteInfo Tab(string name)
        {
            TabControl tabs = Field<TabControl>(mForm, "tabWiimotes");
            // Single throws unless exactly one tab page has this text; the WiimoteInfo is taken as
            // that page's first control.
            return (WiimoteInfo)tabs.TabPages.Cast<TabPage>().Single(tp => tp.Text == name).Controls[0];
        }

        private static T Field<T>(object o, string name)
        {
            // Reads an instance field, private or not, declared on the object's runtime type; a
            // wrong name gives a null FieldInfo and so a NullReferenceException, and a wrong T an
            // InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls every 20 ms for up to 10 s, pumping messages each round so the BeginInvoke'd
            // label updates get to run; past the deadline the assertion fails with "timed out".
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void Load_FindsTheWiimoteFiles()
        {
            Device("a", "buttons=A");
            Device("b", "buttons=B");
            Start();

            Assert.Equal("There are 2 Wiimote(s) connected to this computer.", Text(mForm, "lblNumWMAttached"));
            Assert.True(Field<Button>(mForm, "btnConnectWM2").Visible);
            Assert.False(Field<Button>(mForm, "btnConnectWM3").Visible);
            Assert.Empty(mBoxes);
        }

        [Fact]
        public void Load_WithoutWiimotes_ShowsNotFoundErrorAndNoButton()
        {
            Start();

            // The folder is empty, so the stub's FindAllWiimotes throws WiimoteNotFoundException;
            // the caption is the text before the first colon of the single recorded box.
            Assert.Equal("Wiimote not found error", mBoxes.Single().Split(':')[0]);
            Assert.Equal("There are 0 Wiimote(s) connected to this computer.", Text(mForm, "lblNumWMAttached"));
            Assert.False(Field<Button>(mForm, "btnConnectWM1").Visible);
        }

        [Fact]
        public void Connect_OpensTheWiimotesTab_Disconnect_ClosesIt()
        {
            Device("a", "buttons=A");
            Start();

            Click("btnConnectWM1");
            Assert.NotNull(Tab("Wiimote 1"));
            Assert.Equal("Disconnect", Text(mForm, "btnConnectWM1"));

            Click("btnConnectWM1");
            Assert.Empty(Field<TabControl>(mForm, "tabWiimotes").TabPages);
            Assert.Equal("Connect", Text(mForm, "btnConnectWM1"));
        }

        [Fact]
        public void ConnectedWiimote_ShowsItsDataAndFollowsItsFile()
        {
            // File a sorts before b, so b becomes the second Wiimote and its tab is "Wiimote 2".
            Device("a", "");
            Device("b", "buttons=A Home\naccel=0.1 -0.2 1.0\nir=512,384 600,380\nbattery=80\n");
            Start();
            Click("btnConnectWM2");
            WiimoteInfo info = Tab("Wiimote 2");

            WaitFor(() => Text(info, "lblButtons") == "Buttons: A Home");
            Assert.Equal("Accelerometer: X 0.10  Y -0.20  Z 1.00", Text(info, "lblAccel"));
            Assert.Equal("IR: 2 dot(s) found  (512, 384)  (600, 380)", Text(info, "lblIR"));
            Assert.Equal("Battery: 80%", Text(info, "lblBattery"));
            // The LEDs are not in the file: the stub copies them from SetLEDs, which lights only
            // the LED its argument numbers, so this checks that the second Wiimote got SetLEDs(2).
            Assert.True(info.chkLED2.Checked);
            Assert.False(info.chkLED1.Checked);

            Device("b", "buttons=B\n");
            WaitFor(() => Text(info, "lblButtons") == "Buttons: B");
        }

        [Fact]
        public void Nunchuk_PluggedInAndOut_ShowsInItsTab()
        {
            Device("a", "extension=Nunchuk\nnunchuk.buttons=C Z\nnunchuk.joystick=0.3 -0.5\n");
            Start();
            Click("btnConnectWM1");
            WiimoteInfo info = Tab("Wiimote 1");

            // The joystick values reach the label only while the report type is IRExtensionAccel,
            // since the stub blanks the Nunchuk state otherwise; 0.3 shows as 0.30 through the
            // 0.00 format.
            WaitFor(() => Text(info, "lblNunchuk") == "Nunchuk: joystick X 0.30  Y -0.50  buttons: C Z");
            Assert.Equal("Extension: Nunchuk", Text(info, "lblExtension"));

            Device("a", "extension=None\n");
            WaitFor(() => Text(info, "lblExtension") == "Extension: None");
            Assert.Equal("", Text(info, "lblNunchuk"));
        }

        [Fact]
        public void FindAllWiimotes_DisconnectsThemAndFindsAgain()
        {
            Device("a", "buttons=A");
            Start();
            Click("btnConnectWM1");
            Device("b", "buttons=B");

            Click("btnFindWiimotes");

            Assert.StartsWith(": This will disconnect any Wiimotes", mBoxes.Single());
            Assert.Equal("There are 2 Wiimote(s) connected to this computer.", Text(mForm, "lblNumWMAttached"));
            Assert.Empty(Field<TabControl>(mForm, "tabWiimotes").TabPages);
            Assert.Equal("Connect", Text(mForm, "btnConnectWM1"));
            Assert.True(Field<Button>(mForm, "btnConnectWM2").Visible);
        }

        [Fact]
        public void Closing_DisconnectsEveryWiimote()
        {
            Device("a", "buttons=A");
            Start();
            int changes = 0;
            // The handler runs on the Wiimote's reading thread, hence Interlocked.
            Field<WiimoteCollection>(mForm, "wc")[0].WiimoteChanged += delegate { Interlocked.Increment(ref changes); };
            Click("btnConnectWM1");
            WaitFor(() => changes > 0);

            mForm.Close();
            // Reset after Close, so only events raised in the next 300 ms, about three of the
            // stub's 100 ms polling rounds, are counted; any would mean the reading thread still
            // runs.
            changes = 0;
            Thread.Sleep(300);

            Assert.Equal(0, changes);
        }

        [Fact]
        public void TestMatlab_ShowsTheAnswerOfTheFormsScript()
        {
            Device("a", "buttons=A");
            Start();

            Click("btnTestMatlabConnection");

            Assert.Equal(new[] { "Running Matlab Test.: This may take a minute.", "Matlab Connection Test Results: Matlab was unable to connect to the WiiLab." }, mBoxes);
        }
    }
}
