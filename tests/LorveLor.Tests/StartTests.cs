/*
 * Checks the device choice and the serial port link. The first fact starts on the Lancaster Pro
 * ST, which shows the results list and hides the trace window. It then switches to a TX Ranger
 * with nine range labels and to a TX 6000 with eleven, from 7 m to 8 km. The second fact connects,
 * reconnects and closes the port.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorveLor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOnTheChosenDeviceAndSwitchesBetweenThem()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                Assert.Equal("Lancaster Pro ST", ui.MarkedDevice);
                Assert.True(((CheckedListBox)Ui.Get(ui.Form, "checkedListBox_fromLanc")).Visible);
                Assert.True(((Button)Ui.Get(ui.Form, "res_portid")).Visible);
                Assert.False(((GroupBox)Ui.Get(ui.Form, "groupBox_TraceWindow")).Visible);

                ui.Device = "TX Ranger";
                ui.Click("deviceSelection_ToolStripMenuItem_Click");
                // After the switch, MarkedDevice still names the device chosen before it, while
                // the trace window replaces the results list.
                Assert.Equal("Lancaster Pro ST", ui.MarkedDevice);
                Assert.True(((GroupBox)Ui.Get(ui.Form, "groupBox_TraceWindow")).Visible);
                Assert.False(((CheckedListBox)Ui.Get(ui.Form, "checkedListBox_fromLanc")).Visible);
                ComboBox ranges = (ComboBox)Ui.Get(ui.Form, "comboBox_LiveTrace_RangeSel");
                // The nine labels double at each step, as the TX Ranger's time windows do from 17
                // ns to 4352 ns.
                Assert.Equal(new[] { "2.5 m", "5 m", "10 m", "20 m", "40 m", "80 m", "160 m", "320 m", "640 m" }, ranges.Items.Cast<string>());

                ui.Device = "TX 6000";
                ui.Click("deviceSelection_ToolStripMenuItem_Click");
                Assert.Equal("TX Ranger", ui.MarkedDevice);
                Assert.Equal("TX 6000", ((Label)Ui.Get(ui.Form, "label_DeviceName")).Text);
                Assert.Equal(11, ranges.Items.Count);
                Assert.Equal("7 m", ranges.Items[0]);
                Assert.Equal("8 km", ranges.Items[10]);
            });
        }

        [Fact]
        public void LinksToTheInstrumentsPortAndClosesItOnAnotherChoice()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                // Connect with no port chosen prompts for one.
                ui.Click("toolStripButton_ConnectButton_Click");
                Assert.Equal("Please Select a COM Port !", ui.Messages.Last());

                ui.Connect("Lancaster Pro ST");
                SerialPort port = (SerialPort)Ui.Get(ui.Form, "serialPort1");
                Assert.Equal(ui.Link + " is Connected !", ui.Messages.Last());
                Assert.True(port.IsOpen);

                ui.Click("toolStripButton_ConnectButton_Click");
                // A second Connect while the port is open only reports that it is open.
                Assert.Equal(ui.Link + " is in OPEN Mode !", ui.Messages.Last());

                // Changing the port box's selection closes the open port and reports it.
                Ui.Call(ui.Form, "toolStripComboBox_SPort_SelectedIndexChanged", null, System.EventArgs.Empty);
                Assert.False(port.IsOpen);
                Assert.Equal(ui.Link + " is Closed !", ui.Messages.Last());
            });
        }
    }
}
