// Stand-in for what Mono lacks, not part of the program: Mono's SerialPort never raises DataReceived
// (its internal OnDataReceived is called by nothing). This launcher runs the program's own Main
// unchanged and raises serialPort1's DataReceived from a background thread while bytes wait, as
// .NET Framework does on Windows. Mono also raises no Click for a click on the COM box, a
// ToolStripComboBox, so its drop-down raises it here, and the box lists the ports as on Windows.
// Once no modal dialog is open any more, it enables and focuses the Downloader again, as Windows
// does, where Mono leaves it disabled after a dialog that ends by hiding (Device Selection). And it
// gives printPreviewDialog1 the ToolStrip at Controls[1] that .NET Framework's preview has, whose
// first button the program swaps for its own Print button.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace LorveLor.Stubs
{
    public static class Launcher
    {
        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert_to, IntPtr time);

        [STAThread]
        public static void Main()
        {
            FieldInfo serialPort1 = typeof(Downloader).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo portBox = typeof(Downloader).GetField("toolStripComboBox_SPort", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo preview = typeof(Downloader).GetField("printPreviewDialog1", BindingFlags.NonPublic | BindingFlags.Instance);
            Downloader downloader = null;
            RaiseDataReceived(() =>
            {
                if (downloader == null)
                {
                    downloader = Application.OpenForms.OfType<Downloader>().FirstOrDefault();
                    if (downloader != null)
                    {
                        ToolStripComboBox box = (ToolStripComboBox)portBox.GetValue(downloader);
                        PrintPreviewDialog dialog = (PrintPreviewDialog)preview.GetValue(downloader);
                        downloader.BeginInvoke(new Action(() =>
                        {
                            bool modal = false;
                            IntPtr display = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                            // Mono raises no Click for a click on a ToolStripComboBox: its drop-down raises it.
                            box.ComboBox.DropDown += (sender, e) => downloader.BeginInvoke(new Action(box.PerformClick));
                            // Mono leaves the forms that a modal dialog disabled disabled when the dialog ends by
                            // hiding, and gives the keyboard back to no form when there is no window manager: once
                            // no modal dialog is open any more, the Downloader is enabled and focused again, taking
                            // the X input focus (reverting to the pointer's window), as the owner is on Windows.
                            Application.Idle += (sender, e) =>
                            {
                                bool open = Application.OpenForms.Cast<Form>().Any(form => form.Visible && form.Modal);
                                if (modal && !open)
                                {
                                    downloader.Enabled = true;
                                    XSetInputFocus(display, downloader.Handle, 1, IntPtr.Zero);
                                    downloader.Focus();
                                }
                                modal = open;
                            };
                            // Mono's preview holds its ToolBar at Controls[0] and its PrintPreviewControl at
                            // Controls[1]; .NET Framework's holds the preview first and a ToolStrip at Controls[1],
                            // whose first button the program swaps for its own Print button. This one lies over
                            // the left of the ToolBar, where Mono's own Print button is.
                            ToolStrip strip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden };
                            strip.Items.Add(new ToolStripButton("Print"));
                            dialog.Controls.Add(strip);
                            dialog.Controls.SetChildIndex(dialog.PrintPreviewControl, 0);
                            dialog.Controls.SetChildIndex(strip, 1);
                        }));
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
