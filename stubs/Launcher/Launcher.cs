// Stand-in for what Mono lacks, not part of the program: Mono's SerialPort never raises DataReceived
// (its internal OnDataReceived is called by nothing). This launcher runs the program's own Main
// unchanged and raises serialPort1's DataReceived from a background thread while bytes wait, as
// .NET Framework does on Windows. Mono also raises no Click for a click on the COM box, a
// ToolStripComboBox, so its drop-down raises it here, and the box lists the ports as on Windows.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LorveLor.Stubs
{
    public static class Launcher
    {
        [STAThread]
        public static void Main()
        {
            FieldInfo serialPort1 = typeof(Downloader).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo portBox = typeof(Downloader).GetField("toolStripComboBox_SPort", BindingFlags.NonPublic | BindingFlags.Instance);
            Downloader downloader = null;
            RaiseDataReceived(() =>
            {
                if (downloader == null)
                {
                    downloader = Application.OpenForms.OfType<Downloader>().FirstOrDefault();
                    if (downloader != null)
                    {
                        // Mono raises no Click for a click on a ToolStripComboBox: its drop-down raises it.
                        ToolStripComboBox box = (ToolStripComboBox)portBox.GetValue(downloader);
                        downloader.BeginInvoke(new Action(() => box.ComboBox.DropDown += (sender, e) => downloader.BeginInvoke(new Action(box.PerformClick))));
                    }
                }
                return downloader == null ? null : (SerialPort)serialPort1.GetValue(downloader);
            });
            typeof(Downloader).Assembly.EntryPoint.Invoke(null, null);
        }

        /// <summary>
        /// Raises DataReceived on the port that find returns whenever it is open and has bytes to
        /// read, one event at a time, on a background thread.
        /// </summary>
        public static void RaiseDataReceived(Func<SerialPort> find)
        {
            MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        SerialPort port = find();
                        if (port != null && port.IsOpen && port.BytesToRead > 0)
                        {
                            onDataReceived.Invoke(port, new object[] { chars });
                        }
                    }
                    catch (Exception)
                    {
                        // The port closed or the form went away between the check and the read.
                    }
                    Thread.Sleep(10);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
