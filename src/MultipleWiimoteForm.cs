using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WiimoteLib;
using MLApp;

namespace WiiLabTest
{
    /// <summary>
    /// This form allows control and data capture of up to 4 Wiimote Controllers. 
    /// It is an example of how to write our own software that allows a multple Wiimotes
    /// to transmit data to the computer.
    /// </summary>
    public partial class MultipleWiimoteForm : Form
    {

        private WiimoteCollection wc;
        
        /// <summary>
        /// This maps each Wiimote's ID to the WiimoteInfo panel shown on that Wiimote's tab.
        /// </summary>
        private Dictionary<Guid, WiimoteInfo> mWiimoteMap = new Dictionary<Guid, WiimoteInfo>();

        //This boolean array is only need to assist with redrawing the form.
        private bool[] isWiimoteConnected;


        public MultipleWiimoteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form loading allows us to create an instance of the Wiimote Collection and then 
        /// in that collection find available Wiimotes. Available Wiimotes will be displayed in the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultipleWiimoteForm_Load(object sender, EventArgs e)
        {
            // There is one flag per slot, and slot n uses index n - 1. Only four slots exist.
            isWiimoteConnected = new bool[4] { false, false, false, false };
            wc = new WiimoteCollection();
            FindAllWiimotes();
        }

        private void MultipleWiimoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every Wiimote in the current collection is disconnected on close, whether or not its
            // slot was connected.
            foreach (Wiimote wm in wc)
            {
                wm.Disconnect();
            }
        }

        // the WiimoteChanged event is being routed to the correct Wiimote tab
        void wm_WiimoteChanged(object sender, WiimoteChangedEventArgs e)
        {
            // The lookup expects the sender's ID to have been added by CreateNewTab; an event from
            // a Wiimote without an entry would throw KeyNotFoundException.
            WiimoteInfo control = mWiimoteMap[((Wiimote)sender).ID];
            control.UpdateState(e);
        }
        
        /// <summary>
        /// This button will allow users to search for new Wiimotes a second time.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFindWiimotes_Click(object sender, EventArgs e)
        {
            // FindAllWiimotes disconnects every connected slot before searching, so the user
            // confirms first.
            DialogResult result1 = MessageBox.Show("This will disconnect any Wiimotes that are being used. Are you sure you want to continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result1.Equals(DialogResult.Yes)) FindAllWiimotes();
        }

        /// <summary>
        /// This function can be used to connect or disconnect a Wiimote.
        /// The toggle is accomplished by checking the visual name on the 
        /// button control. If the button shows "Disconnect", that implies
        /// that the device must be disconnected. If the button displays
        /// "Connect", that implies that the device must be connected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectWM1_Click(object sender, EventArgs e)
        {
            
            ConnectWiimote(1);

            // The button text is set from the flag after the toggle, so the text always matches
            // isWiimoteConnected[0].
            if (isWiimoteConnected[0]) btnConnectWM1.Text = "Disconnect";
            else btnConnectWM1.Text = "Connect";
        }

        /// <summary>
        /// This function can be used to connect or disconnect a Wiimote.
        /// The toggle is accomplished by checking the visual name on the 
        /// button control. If the button shows "Disconnect", that implies
        /// that the device must be disconnected. If the button displays
        /// "Connect", that implies that the device must be connected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectWM2_Click(object sender, EventArgs e)
        {
            
            ConnectWiimote(2);

            if (isWiimoteConnected[1]) btnConnectWM2.Text = "Disconnect";
            else btnConnectWM2.Text = "Connect";
        }

        /// <summary>
        /// This function can be used to connect or disconnect a Wiimote.
        /// The toggle is accomplished by checking the visual name on the 
        /// button control. If the button shows "Disconnect", that implies
        /// that the device must be disconnected. If the button displays
        /// "Connect", that implies that the device must be connected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectWM3_Click(object sender, EventArgs e)
        {
            
            ConnectWiimote(3);

            if (isWiimoteConnected[2]) btnConnectWM3.Text = "Disconnect";
            else btnConnectWM3.Text = "Connect";
        }

        /// <summary>
        /// This function can be used to connect or disconnect a Wiimote.
        /// The toggle is accomplished by checking the visual name on the 
        /// button control. If the button shows "Disconnect", that implies
        /// that the device must be disconnected. If the button displays
        /// "Connect", that implies that the device must be connected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectWM4_Click(object sender, EventArgs e)
        {
            
            ConnectWiimote(4);

            if (isWiimoteConnected[3]) btnConnectWM4.Text = "Disconnect";
            else btnConnectWM4.Text = "Connect";
        }

        private void FindAllWiimotes()
        {
            int i;
            string message;
            
            //Disconnect ALL before searching for new Wiimotes
            if (wc != null)
            {
                i = 1;
                // The slots are disconnected by clicking their buttons, so ConnectWiimote clears
                // each flag and the button text goes back to "Connect" before wc is replaced.
                foreach (Wiimote wm in wc)
                {
                    if (isWiimoteConnected[i - 1])
                    {
                        switch (i)
                        {
                            case 1: { btnConnectWM1.PerformClick(); break; }
                            case 2: { btnConnectWM2.PerformClick(); break; }
                            case 3: { btnConnectWM3.PerformClick(); break; }
                            case 4: { btnConnectWM4.PerformClick(); break; }
                        }
                    }
                    i++;
                }
            }


            // After the old slots are disconnected, a fresh collection is searched, so slot
            // positions come from this new search.
            wc = new WiimoteCollection();
            try
            {
                // On any failure the error is only shown, and the count and buttons below still
                // follow whatever the new collection holds.
                wc.FindAllWiimotes();
            }
            catch (WiimoteNotFoundException exc)
            {
                MessageBox.Show(exc.Message, "Wiimote not found error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WiimoteException exc)
            {
                MessageBox.Show(exc.Message, "Wiimote error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Unknown error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This counts the Wiimotes found, not the ones connected.
            message = String.Format("There are {0} Wiimote(s) connected to this computer.", wc.Count);
            this.lblNumWMAttached.Text = message;

            // Only the first wc.Count slot rows are shown and enabled. With more than four found,
            // all four rows are shown and the rest have no button.
            switch (wc.Count)
            {
                case 0:
                    {
                        btnConnectWM1.Enabled = false;
                        btnConnectWM1.Visible = false;
                        lblConnectWM1.Visible = false;
                        
                        btnConnectWM2.Enabled = false;
                        btnConnectWM2.Visible = false;
                        lblConnectWM2.Visible = false;
                        
                        btnConnectWM3.Enabled = false;
                        btnConnectWM3.Visible = false;
                        lblConnectWM3.Visible = false;

                        btnConnectWM4.Enabled = false;
                        btnConnectWM4.Visible = false;
                        lblConnectWM4.Visible = false;
                        break;
                    }
                case 1:
                    {
                        btnConnectWM1.Enabled = true;
                        btnConnectWM1.Visible = true;
                        lblConnectWM1.Visible = true;

                        btnConnectWM2.Enabled = false;
                        btnConnectWM2.Visible = false;
                        lblConnectWM2.Visible = false;

                        btnConnectWM3.Enabled = false;
                        btnConnectWM3.Visible = false;
                        lblConnectWM3.Visible = false;

                        btnConnectWM4.Enabled = false;
                        btnConnectWM4.Visible = false;
                        lblConnectWM4.Visible = false;
                        break;
                    }
                case 2:
                    {
                        btnConnectWM1.Enabled = true;
                        btnConnectWM1.Visible = true;
                        lblConnectWM1.Visible = true;

                        btnConnectWM2.Enabled = true;
                        btnConnectWM2.Visible = true;
                        lblConnectWM2.Visible = true;

                        btnConnectWM3.Enabled = false;
                        btnConnectWM3.Visible = false;
                        lblConnectWM3.Visible = false;

                        btnConnectWM4.Enabled = false;
                        btnConnectWM4.Visible = false;
                        lblConnectWM4.Visible = false;
                        break;
                    }
                case 3:
                    {
                        btnConnectWM1.Enabled = true;
                        btnConnectWM1.Visible = true;
                        lblConnectWM1.Visible = true;

                        btnConnectWM2.Enabled = true;
                        btnConnectWM2.Visible = true;
                        lblConnectWM2.Visible = true;

                        btnConnectWM3.Enabled = true;
                        btnConnectWM3.Visible = true;
                        lblConnectWM3.Visible = true;

                        btnConnectWM4.Enabled = false;
                        btnConnectWM4.Visible = false;
                        lblConnectWM4.Visible = false;
                        break;
                    }
                case 4:
                    {
                        btnConnectWM1.Enabled = true;
                        btnConnectWM1.Visible = true;
                        lblConnectWM1.Visible = true;

                        btnConnectWM2.Enabled = true;
                        btnConnectWM2.Visible = true;
                        lblConnectWM2.Visible = true;

                        btnConnectWM3.Enabled = true;
                        btnConnectWM3.Visible = true;
                        lblConnectWM3.Visible = true;

                        btnConnectWM4.Enabled = true;
                        btnConnectWM4.Visible = true;
                        lblConnectWM4.Visible = true;
                        break;
                    }
                default:
                    {
                        btnConnectWM1.Enabled = true;
                        btnConnectWM1.Visible = true;
                        lblConnectWM1.Visible = true;

                        btnConnectWM2.Enabled = true;
                        btnConnectWM2.Visible = true;
                        lblConnectWM2.Visible = true;

                        btnConnectWM3.Enabled = true;
                        btnConnectWM3.Visible = true;
                        lblConnectWM3.Visible = true;

                        btnConnectWM4.Enabled = true;
                        btnConnectWM4.Visible = true;
                        lblConnectWM4.Visible = true;
                        break;
                    }
            }
        }

        private void CreateNewTab(Wiimote wm, int num)
        {
        
            //Create a separate tab for each Wiimote
            TabPage tpWiimote = new TabPage("Wiimote " + num);
            // The tab name is the slot number as a string, and ConnectWiimote finds the tab to
            // remove by comparing against wmNum.ToString(), so both must keep this format.
            tpWiimote.Name = num.ToString();
            tabWiimotes.TabPages.Add(tpWiimote);

            // handle WiimoteChanged events
            //creating a WiimoteInfo object allow use to pass a single Wiimote instance into the 
            //ctor and let the ctor do all the work of creating the GUI elements
            WiimoteInfo w = new WiimoteInfo(wm);
            tpWiimote.Controls.Add(w);
            // The indexer overwrites any earlier entry for the same ID instead of throwing, so
            // reconnecting a slot replaces the panel that events are routed to. This entry must
            // exist before the handlers are attached below, because wm_WiimoteChanged and
            // wm_WiimoteExtensionChanged look it up by ID.
            mWiimoteMap[wm.ID] = w;

            // The LED checkbox that matches the slot number is checked, so the panel agrees with
            // SetLEDs(num) below.
            switch (num)
            {
                case 1: { w.chkLED1.Checked = true; break; }
                case 2: { w.chkLED2.Checked = true; break; }
                case 3: { w.chkLED3.Checked = true; break; }
                case 4: { w.chkLED4.Checked = true; break; }
            }
            //list to the events of the Wiimote device so that we can retrieve device information.
            wm.WiimoteChanged += wm_WiimoteChanged;
            wm.WiimoteExtensionChanged += wm_WiimoteExtensionChanged;

            //connect to the Wiimote
            wm.Connect();
            // The report type is set only after Connect. Without an extension, IR and
            // accelerometer data are requested, and wm_WiimoteExtensionChanged switches this when
            // an extension is plugged in or removed.
            wm.SetReportType(InputReport.IRAccel, true);
            wm.SetLEDs(num);
        }

        /// <summary>
        /// A slot number is the 1-based position of a Wiimote in the enumeration order of wc. If wc
        /// holds fewer than wmNum Wiimotes, nothing changes. The connect-or-disconnect decision
        /// comes from isWiimoteConnected, not from the button text.
        /// </summary>
        private void ConnectWiimote(int wmNum)
        {
            int i = 1;
            foreach (Wiimote wm in wc)
            {
                if (i == wmNum)
                {
                    if (isWiimoteConnected[i - 1])
                    {
                        wm.Disconnect();

                        foreach (TabPage tp in tabWiimotes.TabPages)
                        {
                            if (tp.Name == wmNum.ToString())
                            {

                                WiimoteInfo w = new WiimoteInfo(wm);
                                tp.Controls.Remove(w);
                                tabWiimotes.TabPages.Remove(tp);
                                break;
                            }
                        }

                        isWiimoteConnected[i - 1] = false;
                    }
                    else
                    {
                        CreateNewTab(wm, wmNum);
                        isWiimoteConnected[i - 1] = true;
                    }
                    break;
                }
                i++;
            }
        }

        // update the corresponding WiimoteInfo object so the data is shown under the correct Wiimote tab
        void wm_WiimoteExtensionChanged(object sender, WiimoteExtensionChangedEventArgs e)
        {
            WiimoteInfo control = mWiimoteMap[((Wiimote)sender).ID];
            control.UpdateExtension(e);
            // An inserted extension needs a report type that also carries extension data. On
            // removal the report type falls back to the one CreateNewTab sets.
            if (e.Inserted)
                ((Wiimote)sender).SetReportType(InputReport.IRExtensionAccel, true);
            else
                ((Wiimote)sender).SetReportType(InputReport.IRAccel, true);
        }

        /// <summary>
        /// This function executes a Matlab script that disconnects all Wiimotes, then finds and creates a connection
        /// to a controller if it is available. The Matlab script is fairly straight forward:
        /// try
        ///     wm = actxserver('WiiLab.WiiLab');
        ///     try
        ///         wm.DisconnectAll();
        ///         connect = wm.Connect();
        ///         
        ///         switch(connect)
        ///             case -2
        ///                 message = 'There was an error trying to connect a Wiimote.';
        ///             case -1
        ///                 message = 'There are no Wiimotes on the HID list.';
        ///             case 0
        ///                 message = 'There are no additional Wiimotes to connect to.';
        ///             otherwise
        ///                 wm.SetRumble(true);
        ///                 pause(1);
        ///                 wm.SetRumble(false);
        ///                 message = 'Matlab successfully connected to a Wiimote.';
        ///         end
        ///         
        ///         message = [message 'Matlab is able to connect to WiiLab.'];
        ///         wm.Disconnect();   
        ///     catch me
        ///         message = ['Matlab encountered an error: ' me];
        ///     end
        /// catch me
        ///     message = 'Matlab was unable to connect to the WiiLab';
        /// end
        /// 
        /// If the Matlab Script fails to open, one of the following best practices should be followed:
        /// 1. Ensure that Matlab is 32 bit on a 32-bit system, and 64 bit on a 64-bit system.
        /// 2. Ensure that the WiiLab COM object has been registered with regasm.
        /// 3. Ensure that Matlab is a registered application.
        /// </summary>
        [STAThread]
        private void btnTestMatlabConnection_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This may take a minute.", "Running Matlab Test.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Cursor.Current = Cursors.WaitCursor;

            string matlabResult;

            //Create COM connection to Matlab. This function will freeze at this step
            //when Matlab is opening. Matlab MUST be registered with the following command
            //matlab /regserver to work with WiiLab.
            MLApp.MLAppClass matlab = new MLApp.MLAppClass();
            // The workspace is cleared so that a "message" left from an earlier run cannot be read
            // back if the script fails to assign it.
            matlab.Execute("clear;");

            //Matlab script to try to connect to a Wiimote. Will present an error if it 
            //fails to connect, or if there are no Wiimote connections available.
            string matlabRawString = "try\n" +
                "wm = actxserver('WiiLab.WiiLab');\n" +
                "try\n" +
                "wm.DisconnectAll();\n" +
                "connect = wm.Connect();\n" +
                "switch (connect)\n" +
                "case -2\n" +
                "message = 'There was an error trying to connect a Wiimote.';\n" +
                "case -1\n" +
                "message = 'There are no Wiimotes on the HID list.';\n" +
                "case 0\n" +
                "message = 'There are no additional Wiimotes to connect to.';\n" +
                "otherwise\n" +
                "wm.SetRumble(true);\n" +
                "pause(1);\n" +
                "wm.SetRumble(false);\n" +
                "message = 'Matlab successfully connected to a Wiimote.';\n" +
                "end\n" +
                "message = [message 'Matlab is able to connect to WiiLab.'];" +
                "wm.Disconnect();\n" +
                "catch me\n" +
                "message = ['Matlab encountered an error: ' me];\n" +
                "end\n" +
                "catch me\n" +
                "message = 'Matlab was unable to connect to the WiiLab';\n" +
                "end";
            // Execute blocks the UI thread until the script ends, including the one-second rumble
            // pause, which is why the wait cursor is set above.
            matlab.Execute(matlabRawString);

            //The result of the Matlab script is stored in "Message"
            //This variable reformats the output to present the result more legibly.
            string matlabMessage = matlab.GetCharArray("message","base");
            // Each sentence ends in '.', and the script joins two sentences without a space, so
            // splitting on '.' puts each sentence on its own line. Example: "Matlab successfully
            // connected to a Wiimote.Matlab is able to connect to WiiLab." splits into three
            // pieces, the last one empty. The result is two lines, each ending in '.'.
            string[] matlabTemp = matlabMessage.Split('.');

            //Formatting the result of the Matlab script.
            matlabResult = matlabTemp[0].Trim() + ".";
            for (int i = 1; i < matlabTemp.Length; i++)
            {
                // Empty pieces, such as the one after the final '.', are skipped. The first piece
                // always gets a '.' appended, even if it is empty.
                if (!matlabTemp[i].Trim().Equals("")) matlabResult = matlabResult + "\n" + matlabTemp[i].Trim() + "." ;
            }

            Cursor.Current = Cursors.Default;
            MessageBox.Show(matlabResult, "Matlab Connection Test Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
