/*
 * Drives the TX live trace and trace upload against an instrument that computes each trace from
 * described cables. The helpers read the form's live points, its live-trace time stamp and its
 * live button. The facts check that a live trace follows a range change and stops, that a silent
 * instrument is reported, that settings the instrument lacks are refused without ending a running
 * trace, and that uploaded traces come back on the next download.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorveLor.Tests
{
    public class LiveTraceTests
    {
        static Button LiveButton(Ui ui)
        {
            return (Button)Ui.Get(ui.Form, "button_liveTrace");
        }

        // The point of the far end's echo: the lowest of the live trace, which comes upside down.
        static int FarEnd(Ui ui)
        {
            // The launch pulse is centred on point 2, so skipping the first 8 points keeps it from
            // being the minimum, and IndexOf starting at 8 returns the first point holding the
            // lowest value. This finds the echo only when it dips, as an open end's upright echo
            // does once the trace is inverted.
            byte[] points = (byte[])Ui.Get(ui.Form, "Live_Trace_Pixal");
            return Array.IndexOf(points, points.Skip(8).Min(), 8);
        }

        static bool LiveTraceCame(Ui ui)
        {
            // The stamp is cloned so that the wait compares against the bytes from before it. The
            // instrument stamps a live trace to the second, so a change means that a newer trace
            // has arrived.
            byte[] time = (byte[])((byte[])Ui.Get(ui.Form, "DataTime_for_LiveTrace")).Clone();
            return ui.WaitFor(() => !time.SequenceEqual((byte[])Ui.Get(ui.Form, "DataTime_for_LiveTrace")));
        }

        [Fact]
        public void LiveTraceFollowsItsSettingsUntilStopped()
        {
            Ui.Run("TX Ranger", ui =>
            {
                ui.Click("button_liveTrace_Click");
                Assert.Equal("Please Connect A Serial Port!", ui.Messages.Last());
                ui.Connect("TX Ranger", TraceTests.Cables);
                ui.Click("button_liveTrace_Click");
                Assert.Equal("Stop", LiveButton(ui).Text);
                Assert.True(LiveTraceCame(ui));
                Assert.Contains(-1, (int[])Ui.Get(ui.Form, "Trace_Name_Queue"));
                Assert.EndsWith("VP 67%   Z 50 ohm", ((Label)Ui.Get(ui.Form, "label_ShowLiveTraceDetails")).Text);
                Assert.True(TraceTests.Has(TraceTests.Picture(ui), System.Drawing.Color.Black));
                // The far end's point is the cable length divided by the metres per point, where
                // metres per point = window ns × 0.15 × VP / 100 / 128.
                Assert.InRange(FarEnd(ui), 68, 72);

                ((ComboBox)Ui.Get(ui.Form, "comboBox_LiveTrace_RangeSel")).SelectedIndex = 7;
                // Index 7's window of 2176 ns is twice index 6's 1088 ns, which halves the far
                // end's point from about 70 to about 35. Waiting for a point under 40 lets the new
                // settings take effect first.
                Assert.True(ui.WaitFor(() => FarEnd(ui) < 40));
                Assert.InRange(FarEnd(ui), 33, 37);

                // While the live trace runs, both download and upload are refused, each with its
                // own message.
                ui.Click("toolStripButton_download_Click");
                Assert.Equal("Please Terminate Live Trace First!", ui.Messages.Last());
                ui.Click("button_TraceUpload_Click");
                Assert.Equal("Please Terminate The Live Trace!", ui.Messages.Last());

                ui.Click("button_liveTrace_Click");
                Assert.Equal("Live Trace", LiveButton(ui).Text);
                Assert.Equal(System.Drawing.Color.Lime, LiveButton(ui).BackColor);
                // A 500 ms pause lets a trace already on its way arrive before LiveTraceCame takes
                // its snapshot, so any later change would mean that the instrument was still being
                // asked.
                ui.WaitFor(() => false, 500);
                Assert.False(LiveTraceCame(ui));
            });
        }

        [Fact]
        public void AnInstrumentThatStopsAnsweringIsReportedAfterThreeSeconds()
        {
            Ui.Run("TX Ranger", ui =>
            {
                ui.Connect("TX Ranger", TraceTests.Cables);
                ui.Click("button_liveTrace_Click");
                Assert.True(LiveTraceCame(ui));
                // While Stopped is set, the instrument reads the program's frames and answers
                // none.
                ui.Instrument.Stopped = true;
                // Answering No to the continue prompt ends the live trace. The 6000 ms wait leaves
                // a margin over the three seconds in the test's name.
                ui.Answer = DialogResult.No;
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("Oops! Something Wrong! To Continue?"), 6000));
                Assert.True(ui.WaitFor(() => LiveButton(ui).Text == "Live Trace"));
                Assert.False((bool)Ui.Get(ui.Form, "Live_Trace_Continue"));
            });
        }

        [Fact]
        public void SettingsThatTheInstrumentLacksAreRefused()
        {
            Ui.Run("TX 6000", ui =>
            {
                ui.Connect("TX Ranger", TraceTests.Cables);
                // The form offers the TX 6000's 11 ranges, while a TX Ranger instrument has only
                // 9, so index 10 is offered but out of range.
                ComboBox range = (ComboBox)Ui.Get(ui.Form, "comboBox_LiveTrace_RangeSel");
                // The instrument answers a settings frame whose range byte is 9 or more with
                // status 1. Starting at index 10 therefore fails, and the button returns to Live
                // Trace.
                range.SelectedIndex = 10;
                ui.Click("button_liveTrace_Click");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("Error: Request Failed! Please Check Connection!"), 6000));
                Assert.True(ui.WaitFor(() => LiveButton(ui).Text == "Live Trace"));

                range.SelectedIndex = 6;
                ui.Click("button_liveTrace_Click");
                Assert.True(LiveTraceCame(ui));
                // A change to index 10 during a running trace is refused before the instrument
                // takes any of its values. Traces keep coming with the former settings, and the
                // button still reads Stop.
                range.SelectedIndex = 10;
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("Live Trace Parameter Change Failed! Please Try Again!"), 6000));
                Assert.True(LiveTraceCame(ui));
                Assert.Equal("Stop", LiveButton(ui).Text);
            });
        }

        [Fact]
        public void UploadSendsTheCheckedTracesThatADownloadBringsBack()
        {
            Ui.Run("TX Ranger", ui =>
            {
                ui.Click("button_TraceUpload_Click");
                Assert.Equal("Error:No Trace Data!", ui.Messages.Last());
                TraceTests.Download(ui, "TX Ranger", TraceTests.Cables);
                ui.Click("button_TraceUpload_Click");
                Assert.Equal("Please Make Selection!", ui.Messages.Last());

                CheckedListBox list = TraceTests.List(ui);
                // Trace 2 is checked before trace 0. The expected order after the next download
                // shows that the upload follows list order, not the order of checking.
                list.SetItemChecked(2, true);
                list.SetItemChecked(0, true);
                ui.Click("button_TraceUpload_Click");
                // The instrument keeps every 222-byte frame it receives as a stored trace and
                // acknowledges it, so the uploaded traces follow the ones it already had.
                Assert.True(ui.WaitFor(() => ui.Messages.Last() == "2 Traces are Uploaded Successfully!"));
                TraceTests.Download(ui, "TX Ranger");
                Assert.Equal(5, list.Items.Count);
                Assert.Equal(new[] { list.Items[0], list.Items[2] }, new[] { list.Items[3], list.Items[4] });

                list.SetItemChecked(0, true);
                // Calling the port box's SelectedIndexChanged closes the port, as StartTests
                // shows, so the next upload asks for a link.
                Ui.Call(ui.Form, "toolStripComboBox_SPort_SelectedIndexChanged", null, EventArgs.Empty);
                ui.Click("button_TraceUpload_Click");
                Assert.Equal("Please Link A Serial Port!", ui.Messages.Last());
            });
        }
    }
}
