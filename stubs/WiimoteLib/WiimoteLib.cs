// Stands in for WiimoteLib and the Wiimote device, which these machines lack: a Wiimote is a
// file in the folder named by the environment variable WIIMOTE_DEVICES, one file a Wiimote,
// in name order. The file holds the Wiimote's current state as key=value lines; a key left
// out is released, zero or none:
//   buttons=A Home              the buttons pressed, by name
//   accel=0.1 -0.2 1.0          the accelerometer's X Y Z
//   ir=512,384 600,380          the IR dots found, up to 4, each X,Y
//   battery=80                  the battery, in percent
//   extension=Nunchuk           the extension plugged in: None or Nunchuk
//   nunchuk.buttons=C           the Nunchuk's buttons pressed: C, Z
//   nunchuk.joystick=0.3 -0.5   the Nunchuk's joystick X Y
// While a Wiimote is connected, its file is read again every 100 ms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Threading;

namespace WiimoteLib
{
    public enum InputReport { IRAccel, IRExtensionAccel }

    public enum ExtensionType { None, Nunchuk }

    public class WiimoteException : Exception
    {
        public WiimoteException(string message) : base(message) { }
    }

    public class WiimoteNotFoundException : WiimoteException
    {
        public WiimoteNotFoundException(string message) : base(message) { }
    }

    public struct Point3F { public float X, Y, Z; }

    public struct IRSensor { public bool Found; public int X, Y; }

    public class NunchukState
    {
        public float JoystickX, JoystickY;
        public bool C, Z;
    }

    public class WiimoteState
    {
        public List<string> Buttons = new List<string>();
        public Point3F Accel;
        public IRSensor[] IRSensors = new IRSensor[4];
        public int Battery;
        public bool[] LEDs = new bool[4];
        public ExtensionType ExtensionType;
        public NunchukState NunchukState = new NunchukState();
    }

    public class WiimoteChangedEventArgs : EventArgs
    {
        public WiimoteState WiimoteState;

        public WiimoteChangedEventArgs(WiimoteState state) { WiimoteState = state; }
    }

    public class WiimoteExtensionChangedEventArgs : EventArgs
    {
        public ExtensionType ExtensionType;
        public bool Inserted;

        public WiimoteExtensionChangedEventArgs(ExtensionType type, bool inserted)
        {
            ExtensionType = type;
            Inserted = inserted;
        }
    }

    public class WiimoteCollection : Collection<Wiimote>
    {
        public void FindAllWiimotes()
        {
            string folder = Environment.GetEnvironmentVariable("WIIMOTE_DEVICES");
            if (folder != null && Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files) Add(new Wiimote(file));
            }
            if (Count == 0)
                throw new WiimoteNotFoundException("No Wiimote found: WIIMOTE_DEVICES names no folder holding a Wiimote file.");
        }
    }

    public class Wiimote
    {
        public event EventHandler<WiimoteChangedEventArgs> WiimoteChanged;
        public event EventHandler<WiimoteExtensionChangedEventArgs> WiimoteExtensionChanged;

        public Guid ID { get; } = Guid.NewGuid();

        private readonly string mPath;
        private readonly bool[] mLEDs = new bool[4];
        private InputReport mReportType;
        private ExtensionType mExtensionType;
        private Thread mThread;
        private volatile bool mConnected;

        public Wiimote(string path) { mPath = path; }

        public void Connect()
        {
            mExtensionType = ExtensionType.None;
            mConnected = true;
            mThread = new Thread(ReadDevice) { IsBackground = true };
            mThread.Start();
        }

        public void Disconnect()
        {
            if (mThread == null) return;
            mConnected = false;
            mThread.Join();
            mThread = null;
        }

        /// <summary>
        /// This stub only stores the report type and ignores continuous, unlike WiimoteLib, which
        /// sends the choice to the device; here it decides only whether ReadDevice keeps the
        /// Nunchuk values or blanks them.
        /// </summary>
        public void SetReportType(InputReport type, bool continuous) { mReportType = type; }

        public void SetLEDs(int led)
        {
            // Lights only the LED numbered by led (1 to 4; any other value clears all four),
            // whereas WiimoteLib reads the argument as a bit mask, one bit per LED, so values such
            // as 3 differ.
            for (int i = 0; i < 4; i++) mLEDs[i] = i == led - 1;
        }

        private void ReadDevice()
        {
            // the first report comes after Connect returns, as from a real device
            while (mConnected)
            {
                Thread.Sleep(100);
                WiimoteState state = ReadState();
                if (state.ExtensionType != mExtensionType)
                {
                    mExtensionType = state.ExtensionType;
                    WiimoteExtensionChanged?.Invoke(this, new WiimoteExtensionChangedEventArgs(mExtensionType, mExtensionType != ExtensionType.None));
                }
                if (mReportType != InputReport.IRExtensionAccel) state.NunchukState = new NunchukState();
                WiimoteChanged?.Invoke(this, new WiimoteChangedEventArgs(state));
            }
        }

        private WiimoteState ReadState()
        {
            WiimoteState state = new WiimoteState();
            foreach (string line in File.ReadAllLines(mPath))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string[] v = line.Substring(eq + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                switch (line.Substring(0, eq).Trim())
                {
                    case "buttons": state.Buttons.AddRange(v); break;
                    case "accel": state.Accel = new Point3F { X = ToFloat(v[0]), Y = ToFloat(v[1]), Z = ToFloat(v[2]) }; break;
                    case "ir":
                        for (int i = 0; i < v.Length && i < 4; i++)
                        {
                            string[] xy = v[i].Split(',');
                            state.IRSensors[i] = new IRSensor { Found = true, X = int.Parse(xy[0]), Y = int.Parse(xy[1]) };
                        }
                        break;
                    case "battery": state.Battery = int.Parse(v[0]); break;
                    case "extension": state.ExtensionType = (ExtensionType)Enum.Parse(typeof(ExtensionType), v[0]); break;
                    case "nunchuk.buttons":
                        state.NunchukState.C = Array.IndexOf(v, "C") >= 0;
                        state.NunchukState.Z = Array.IndexOf(v, "Z") >= 0;
                        break;
                    case "nunchuk.joystick":
                        state.NunchukState.JoystickX = ToFloat(v[0]);
                        state.NunchukState.JoystickY = ToFloat(v[1]);
                        break;
                }
            }
            Array.Copy(mLEDs, state.LEDs, 4);
            return state;
        }

        private static float ToFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
    }
}
