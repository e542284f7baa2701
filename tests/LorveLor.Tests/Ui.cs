/*
 * Hosts each test on its own STA thread with a Downloader form shown and a WinForms timer that
 * answers modal dialogs, whose modal loops keep its ticks firing while the test is blocked. A test
 * sets Device, Answer and FileName; at each tick Play picks the device radio, records a message
 * box's text and clicks the button named by Answer, or types FileName into a file dialog. Private
 * fields and handlers are reached by reflection through Get, Set and Call, which search base types
 * too. Tests run one at a time because Application.OpenForms is shared by every thread in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorveLor.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorveLor.Tests
{
    /// <summary>
    /// Runs a test on its own UI thread with a Downloader built as the program builds it, the stand-in
    /// instrument on a pty pair, and a timer that plays the user at each modal dialog.
    /// </summary>
    public class Ui
    {
        /// <summary>
        /// Maps each model name a test may pass to the field name of its radio button in
        /// Device_selection; Play uses it in both directions.
        /// </summary>
        static readonly Dictionary<string, string> Radios = new Dictionary<string, string>
        {
            { "Lancaster Pro ST", "radioButton_lancasterpro" }, { "TX Ranger", "radioButton_TXRanger" },
            { "TX Ranger Edge", "radioButton_rangerEDGE" }, { "TX 6000", "radioButton_TX6000" },
        };

        public Downloader Form;
        public Instrument Instrument;
        public string Link;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Device is the model Play selects; MarkedDevice is the model that was checked when the
        /// selection dialog opened.
        /// </summary>
        public string Device;
        public string MarkedDevice;
        /// <summary>
        /// Play clicks the message box button whose label matches this; Yes unless a test changes
        /// it.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        public string FileName;
        /// <summary>
        /// Stops a tick that fires while Play is still inside a click, where a new modal loop keeps
        /// timers running, from re-entering Play.
        /// </summary>
        bool busy;

        public static void Run(string device, Action<Ui> test)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // The form is created and shown on this thread so it and its dialogs run on this
                // thread's message loop; the timer starts first so dialogs opened while
                // constructing are answered too.
                Ui ui = new Ui { Device = device };
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
                user.Tick += ui.Play;
                user.Start();
                try
                {
                    ui.Form = new Downloader();
                    ui.Form.Show();
                    test(ui);
                }
                catch (Exception e)
                {
                    // Captured rather than thrown so cleanup still runs and the exception crosses
                    // back to the calling thread.
                    failure = e;
                }
                finally
                {
                    user.Stop();
                    // Form is null if its constructor threw; the port is closed before the form is
                    // disposed, and the instrument is disposed last.
                    if (ui.Form != null)
                    {
                        ((System.IO.Ports.SerialPort)Get(ui.Form, "serialPort1")).Close();
                        ui.Form.Dispose();
                    }
                    if (ui.Instrument != null)
                    {
                        ui.Instrument.Dispose();
                    }
                }
            });
            // WinForms forms and file dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most 120 seconds; a hung thread fails the test but keeps running.
            Assert.True(thread.Join(120000), "the test's UI thread hung");
            if (failure != null)
            {
                // Wrapped so the original exception is reported as the inner exception.
                throw new Exception("on the UI thread", failure);
            }
        }

        // The user's answer to whatever modal dialog is open.
        void Play(object sender, EventArgs e)
        {
            if (busy)
            {
                return;
            }
            busy = true;
            // Copied first because clicks may close forms and change OpenForms during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!open.Visible)
                {
                    continue;
                }
                if (open is Device_selection)
                {
                    // First throws if no radio is checked.
                    MarkedDevice = Radios.First(radio => ((RadioButton)Get(open, radio.Value)).Checked).Key;
                    ((RadioButton)Get(open, Radios[Device])).Checked = true;
                    Call(open, "button_ok_DeviceSelect_Click", null, EventArgs.Empty);
                }
                else if (open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Get(open, "msgbox_text"));
                    // Empty button slots are dropped; the button whose text without & matches
                    // Answer is clicked, else the first one.
                    Button[] buttons = ((Button[])Get(open, "buttons")).Where(button => button != null).ToArray();
                    (buttons.FirstOrDefault(button => button.Text.Replace("&", "") == Answer.ToString()) ?? buttons[0]).PerformClick();
                }
                else if (open.GetType().Name == "DialogForm")
                {
                    // The dialog's owner field leads back to the FileDialog, whose name box and
                    // open/save handler are then driven directly.
                    FileDialog dialog = (FileDialog)Get(open, "owner");
                    ((ComboBox)Get(dialog, "fileNameComboBox")).Text = FileName;
                    Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                }
            }
            busy = false;
        }

        /// <summary>Starts the stand-in instrument and links the program to it as a user does.</summary>
        public void Connect(string model, params string[] cables)
        {
            // A unique path under the temp folder serves as the port name for both the instrument
            // and the form's port box.
            Link = Path.Combine(Path.GetTempPath(), "lorvelor-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Instrument = new Instrument(model, Link);
            // Cables reach the instrument through a temporary text file, one line each.
            if (cables.Length > 0)
            {
                string file = Temp(".txt");
                File.WriteAllLines(file, cables);
                Instrument.Load(file);
            }
            System.IO.Ports.SerialPort port = (System.IO.Ports.SerialPort)Get(Form, "serialPort1");
            Launcher.RaiseDataReceived(() => port);
            ((ToolStripComboBox)Get(Form, "toolStripComboBox_SPort")).Text = Link;
            Click("toolStripButton_ConnectButton_Click");
        }

        public void Click(string handler)
        {
            Call(Form, handler, null, EventArgs.Empty);
        }

        /// <summary>Lets the UI thread run until the condition holds; false if it never does.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            // Each pass pumps pending messages with DoEvents, so handlers, timer ticks and port
            // events run on this thread while it waits, and rechecks every 10 ms.
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
            }
            return false;
        }

        public static string Temp(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "lorvelor-" + Guid.NewGuid().ToString("N") + extension);
        }

        public static object Get(object target, string name)
        {
            // A NonPublic Instance lookup misses private fields declared on base classes, so
            // Member walks up the type chain; an unknown name yields null and GetValue then throws
            // NullReferenceException.
            return Member(target.GetType(), name, type => type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Member(target.GetType(), name, type => type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Arguments must match the method's parameters in count and type; Click passes a null
            // sender and EventArgs.Empty.
            return Member(target.GetType(), name, type => type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)).Invoke(target, args);
        }

        static T Member<T>(Type type, string name, Func<Type, T> find) where T : class
        {
            for (; type != null; type = type.BaseType)
            {
                T member = find(type);
                if (member != null)
                {
                    return member;
                }
            }
            return null;
        }
    }
}
