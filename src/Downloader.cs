/*
 * Drives a single window that reads results from a test device over a serial port and turns them
 * into saved files, printed reports and PDF reports. The path depends on selected_device. For
 * devices 0 and 4, comma-separated text collects in DataBase until a chunk ends in 0x1A, then
 * becomes padded rows in checkedListBox_fromLanc that saving, printing and export read back by
 * fixed column widths. For devices 1, 2, 3 and 5, SetTextCallback_tx cuts binary frames into
 * 222-byte records in TraceDataBuffer, and the Trace_*_Queue slots hold up to three saved traces
 * plus one live trace for drawing. A live trace runs as a request and answer loop watched by
 * timer_LiveTrace through uart_status, and ChooseRightDevice, which InitializeComponent also
 * calls, switches the device, its name and the visible controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Data.Odbc;
using LorveLor;
using System.Drawing.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace LorveLor
{
    public partial class Downloader : Form
    {
        #region Initialization
        /// <summary>
        /// Written as the first line of every saved .bin file and compared with the first line on
        /// load, so a file saved for one device is refused after switching to another. It also
        /// appears in report titles and default file names, and ChooseRightDevice replaces it
        /// whenever the device changes.
        /// </summary>
        String DEVICE_NAME = "Lancaster Pro ST";
        /// <summary>
        /// Index returned by the selection dialog. Every dispatch switch sends 0 and 4 down the
        /// text-result path and 1, 2, 3 and 5 down the trace path. Range_Selection and
        /// Index_Selection subtract 1, so devices 1 and 5 share one range table and devices 2 and 3
        /// the other.
        /// </summary>
        Int32 selected_device = 4;//default device lanc pro ST

        /// <summary>
        /// Read by the 0x76 branch of SetTextCallback_tx to tell whether an upload is running. Read
        /// by timer_LiveTrace_Tick to choose its recovery when the 3-second timer runs out without
        /// a live record. RX_Buffer_Reset returns it to idle.
        /// </summary>
        Int32 uart_status = UART_STATUS_IDLE;
        const Int32 UART_STATUS_IDLE = 0;            //uart status signals//
        const Int32 UART_STATUS_LIVE_TRACE_CONFIG_SET = 2;
        const Int32 UART_STATUS_LIVE_TRACE_CONFIG_SET_FAILED = 3;
        const Int32 UART_STATUS_TRACE_UPLOAD = 4;


        /// <summary>
        /// Receive staging area. serialPort1_DataReceived appends at RxDataBuffer_Pointer and
        /// SetTextCallback_tx removes whole frames from the front, so 256 bytes only has to hold
        /// the largest frame, a 222-byte record, plus the start of the next one.
        /// </summary>
        Byte[] RxDataBuffer = new Byte[256];
        UInt32 RxDataBuffer_Pointer = 0;
        /// <summary>
        /// Every trace record sits here back to back at a 222-byte stride, so row i of
        /// listBox_trace starts at offset i * 222. The upload, display and save code all rely on
        /// that stride. 1024 * 1024 bytes hold 4723 whole records.
        /// </summary>
        Byte[] TraceDataBuffer = new Byte[1024 * 1024];
        /// <summary>
        /// Write position while records arrive or load. A download restarts it at 0 through
        /// RX_Buffer_Reset and so overwrites from the start. A file load starts it at
        /// Permanent_TraceDataBuffer_Pointer, so loaded records are appended after the committed
        /// ones.
        /// </summary>
        UInt32 Temporary_TraceDataBuffer_Pointer = 0;
        /// <summary>
        /// End of the committed records. It moves only when a download completes or a loaded file
        /// passes its checks, and Clear Reading sets it back to 0 without erasing the bytes.
        /// </summary>
        UInt32 Permanent_TraceDataBuffer_Pointer = 0;
        /// <summary>
        /// Number of records shown in listBox_trace. A completed download replaces it with
        /// TraceDownloaded, a file load adds to it, and StructureDataBaseForTxSerial lists exactly
        /// this many records.
        /// </summary>
        UInt32 TraceTotal = 0;
        /// <summary>
        /// TraceInDevice is the count announced by the count answer. TraceDownloaded counts the
        /// 222-byte records received so far. The download is complete once they are equal.
        /// </summary>
        UInt32 TraceInDevice = 0;
        UInt32 TraceDownloaded = 0;
        /// <summary>
        /// Four display slots, with slot 0 in front: it is drawn last, drawn thicker, dragged and
        /// labelled. A value of 0 means empty, -1 means the live trace, and n &gt; 0 means row n -
        /// 1 of listBox_trace.
        /// </summary>
        Int32[] Trace_Name_Queue = new Int32[4];
        /// <summary>
        /// Which 222-byte block of Trace_Pixel_Queue a saved slot draws from. It is -1 for a slot
        /// that has none.
        /// </summary>
        Int32[] Trace_Address_Queue = new Int32[4];
        /// <summary>
        /// PenSelection number for each slot: 0 red, 1 yellow-green, 2 blue, 3 black. The live
        /// trace is always given 3.
        /// </summary>
        Int32[] Trace_Color_Queue = new Int32[4];
        /// <summary>
        /// Baseline of each slot in picture pixels. It starts at half the picture height (270 / 2 =
        /// 135) and is moved by dragging the front trace.
        /// </summary>
        Int32[] Trace_Yposition_Queue = new Int32[4];
        /// <summary>
        /// Copies of up to three checked records made by button_display_Click, with block k at
        /// offset k * 222. The paint and mouse code read only these copies, never TraceDataBuffer.
        /// </summary>
        Byte[] Trace_Pixel_Queue = new Byte[222 * 3];
        /// <summary>
        /// Column (0 to 127) of the front trace grabbed on MouseDown. MouseMove keeps that point of
        /// the curve under the pointer.
        /// </summary>
        Int32 Pixel_Num = 0;
        /// <summary>
        /// Set by the range and impedance boxes while a live trace runs. The next live record then
        /// triggers LiveTraceConfigSend instead of a plain request, and the flag is cleared.
        /// </summary>
        Boolean Live_Update = false;
        /// <summary>
        /// True from pressing Live Trace until Stop, a device switch or a declined retry. Downloads
        /// and uploads are refused while it is set, because they share the receive buffer and
        /// parser.
        /// </summary>
        Boolean Live_Trace_Continue = false;
        /// <summary>
        /// The 128 points of the latest live record, copied from bytes 93 to 220 of the frame.
        /// </summary>
        Byte[] Live_Trace_Pixal = new Byte[128];
        /// <summary>
        /// Bytes 7 to 13 of the latest live record.
        /// </summary>
        Byte[] DataTime_for_LiveTrace = new Byte[7];
        /// <summary>
        /// Indices in listBox_trace of the records chosen for upload, gathered on the first 0x76
        /// answer. There is room for 51 entries.
        /// </summary>
        Int32[] Upload_Trace_Queue = new Int32[51];
        /// <summary>
        /// Upload countdown. It drops by one per record sent, and Trace_selected_for_Upload minus
        /// this value indexes Upload_Trace_Queue for the next record.
        /// </summary>
        Int32 Trace_left_for_Upload = 0;
        Int32 Trace_selected_for_Upload = 0;
        /// <summary>
        /// While true, the paint handler only clears the picture, and the next live record empties
        /// the display slots before taking one.
        /// </summary>
        Boolean Clean_On = true;
        /// <summary>
        /// The distance cursor is drawn only after the user first moves it with the scroll bar or
        /// the wheel.
        /// </summary>
        Boolean Moving_Cursor = false;
        /// <summary>
        /// Set once a live record has been shown since Live Trace was pressed. A 0x77 refusal ends
        /// the live loop only while it is still false.
        /// </summary>
        Boolean LiveTrace_On = false;
        /// <summary>
        /// Enables the middle-click rotation and the baseline dragging once some trace is on
        /// screen.
        /// </summary>
        Boolean Show_SavedTrace = false;
        /// <summary>
        /// True between a left press near the front trace and the left button release. MouseMove
        /// drags the baseline only while it is set.
        /// </summary>
        Boolean Y_Axis_Moving = false;

        /// <summary>
        /// RX_data holds the latest chunk read on the serial thread. DataBase accumulates the
        /// chunks of one text download until the end mark.
        /// </summary>
        String RX_data = "";
        String DataBase = "";
        /// <summary>
        /// Page plan for the text-result reports: checked row count, total pages and pages still to
        /// produce. It is set by PageCheckForLanpro and used up by the print handler and the PDF
        /// export.
        /// </summary>
        Int32 print_page_checked_num = 0;
        Int32 print_page_total_num_ = 0;
        Int32 print_page_num_left = 0;
        /// <summary>
        /// 0 means the next PrintPage call draws the first page with the address block. 1 means it
        /// draws a continuation page.
        /// </summary>
        Int32 Fisrt_Enter = 0;
        /// <summary>
        /// Set when the page being drawn is the last one, so the footer is drawn under its table.
        /// </summary>
        Boolean Page_end = false;
        /// <summary>
        /// Index of the last list row placed on a page. The next page resumes at the row after it.
        /// </summary>
        Int32 print_page_current_list_num = 0;
        #endregion Initialization
        public Downloader()
        {
            // InitializeComponent ends with ChooseRightDevice, so the device selection dialog
            // opens before this window is shown.
            this.InitializeComponent();
            // Wheel turns over the preview are turned into Up and Down key presses by
            // eventZaPrintPreview_MouseWheel.
            this.printPreviewDialog1.MouseWheel += new MouseEventHandler(this.eventZaPrintPreview_MouseWheel);
        }
        #region File operation
        //Command to exit the application
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();

        }
        #endregion
        #region Device Selection
        //Command to device selection
        private void deviceSelection_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A different choice resets the port, the buffers and the visible controls through the
            // matching setup method. The same choice only refreshes the device label.
            ChooseRightDevice();
        }
        #endregion
        #region Serial Port Related
        private void toolStripComboBox_SPort_Click(object sender, EventArgs e)
        {
            // Port names are read again on every click, so ports added after start appear. The
            // list is then opened at once.
            this.toolStripComboBox_SPort.Items.Clear();
            this.toolStripComboBox_SPort.Items.AddRange(SerialPort.GetPortNames());
            this.toolStripComboBox_SPort.DroppedDown = true;
        }

        private void toolStripButton_ConnectButton_Click(object sender, EventArgs e)
        {
            // Until a port is picked, the box still shows the designer's placeholder text, so both
            // the placeholder and empty text count as no choice.
            if (this.toolStripComboBox_SPort.Text != "COM Port..." && this.toolStripComboBox_SPort.Text != "")
            {
                try
                {
                    // PortName can only be set while the port is closed, so an already open port
                    // is reported instead of being reassigned.
                    if (serialPort1.IsOpen != true)
                    {
                        serialPort1.PortName = this.toolStripComboBox_SPort.Text;
                        // Open throws if the port is missing or in use. The catch below shows the
                        // exception text in a message box.
                        serialPort1.Open();
                        MessageBox.Show(serialPort1.PortName + " is Connected !", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        MessageBox.Show(serialPort1.PortName + " is in OPEN Mode !", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please Select a COM Port !", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }
        // Close the open port if the port selection changes
        private void toolStripComboBox_SPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking another entry closes the current port. The new port opens only through the
            // LINK button or F4.
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                MessageBox.Show(serialPort1.PortName + " is Closed !", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

        }
        #endregion
        #region Print & Print Preview
        //Control to PRINT the report
        private void toolStripButton_PrintButton_Click(object sender, EventArgs e)
        {
            // A fresh PrintDocument is made on each click, so only the page handler for the
            // current device is attached.
            System.Drawing.Printing.PrintDocument printDocument1 = new System.Drawing.Printing.PrintDocument();
            switch (selected_device)
            {

                case 4:
                case 0:
                    // Counts the checked rows and resets the page counters that
                    // printDocument_PrintProcessForLanpro consumes while the preview renders the
                    // pages.
                    PageCheckForLanpro();
                    printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintProcessForLanpro);
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    // The trace report handler never sets HasMorePages, so trace devices always
                    // print one page.
                    printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintProcessForTxSerial);
                    break;
            }

            printPreviewDialog1.Size = new System.Drawing.Size(700, 800);
            printPreviewDialog1.AutoScroll = true;   /* to scroll through preview */

            // The preview shows one page per row so every page appears when scrolling. For trace
            // devices PageCheckForLanpro is not run here, so the value from the last page check
            // applies.
            if (print_page_total_num_ != 0)
            {
                printPreviewDialog1.PrintPreviewControl.Rows = print_page_total_num_;
                printPreviewDialog1.PrintPreviewControl.Zoom = 0.75;

            }

            // Controls[1] of the preview dialog is cast to its toolbar, and its first item is
            // replaced by pbtn so printing goes through printPreview_PrintClick and its print
            // dialog. The dialog is closed rather than disposed between uses, so on later opens
            // the item removed is pbtn itself, and it is put back.
            ToolStrip ts = (System.Windows.Forms.ToolStrip)printPreviewDialog1.Controls[1];
            ts.Items.RemoveAt(0); // take away first item on toolbar
            ts.Items.Insert(0, pbtn); // put own print button there instead 	
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.ShowDialog();
        }
        //Control to PRINT the report from printpreview page
        private void printPreview_PrintClick(object o, EventArgs e)
        {
            // The preview has already run the page handler to the end. A new document and another
            // PageCheckForLanpro restart the page counters for the real print.
            System.Drawing.Printing.PrintDocument printDocument1 = new System.Drawing.Printing.PrintDocument();
            switch (selected_device)
            {

                case 4:
                case 0:
                    PageCheckForLanpro();
                    printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintProcessForLanpro);
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintProcessForTxSerial);
                    break;
            }
            
            try
            {
                PrintDialog printDialog1 = new PrintDialog();
                printDialog1.UseEXDialog = true;
                printDialog1.Document = printDocument1;
                // Printing runs only if the print dialog returns OK. Printer errors appear as a
                // warning, and the preview closes either way.
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            printPreviewDialog1.Close();                // close preview after print

        }
        #endregion 
        #region Save as/Load
        private void toolStripButton_SaveButton_Click(object sender, EventArgs e)
        {

            // Devices 0 and 4 save the padded text rows and the others save raw 222-byte records.
            // Any other value does nothing.
            switch (selected_device)
            {

                case 4:
                case 0:
                    SaveBinFileForLanpro();
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    SaveBinFileForTxSerials();
                    break;
            }
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Loading follows the same split as saving. Each loader checks that the file's first
            // line is the current DEVICE_NAME.
            switch (selected_device)
            {

                case 4:
                case 0:
                    LoadBinFileForLanpro();
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    LoadBinFileForTxSerials();
                    break;
            }


        }
        #endregion
        #region Download
        //Control to download the report
        private void toolStripButton_download_Click(object sender, EventArgs e)
        {
            switch (selected_device)
            {

                case 4:
                case 0:
                    // Nothing is sent for text-result devices. Their data arrives through
                    // serialPort1_DataReceived once the user starts the download on the device
                    // itself.
                    MessageBox.Show("Please Connect a Serial Port and Carry Out \'Full Download\' on Your Device!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    if (!serialPort1.IsOpen)
                    {
                        MessageBox.Show("Please Link a Serial Port!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // A live trace and a download would share RxDataBuffer and the frame
                        // parser, so a download is refused while live trace runs.
                        if (Live_Trace_Continue == true)
                        {
                            MessageBox.Show("Please Terminate Live Trace First!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // Clears the receive buffer, the record write position and both
                            // counters, so the new download overwrites TraceDataBuffer from offset
                            // 0. The previous records stay listed until this download completes.
                            this.RX_Buffer_Reset();
                            toolStripProgressBar_downloading.Value = 0;
                            // LEN counts the bytes after itself, 12 + 3 = 15 in all. GSC 117 is
                            // 0x75, the code handled by the download branch of SetTextCallback_tx.
                            Byte[] Download_Prompt = new Byte[15] {
                         16,62,    //SOH       
                         12,       //LEN
                         117,      //GSC
                         117,      //LSC
                         1,        //MID
                         0,        //MEXT                        
                         16,       //CTRL
                         65,67,72,86, //NAME
                         0,        //STATUS
                         0,        //TT
                         255};     //ETX     
                            // The count answer and the records come back through
                            // serialPort1_DataReceived and SetTextCallback_tx. This method only
                            // sends the request.
                            serialPort1.Write(Download_Prompt, 0, Download_Prompt.Length);
                            MessageBox.Show("Start to Download ...        ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }
        #endregion
        #region Export to PDF
        //Command to Export PDF
        private void toolStripButton_ExportToPDF_Click(object sender, EventArgs e)
        {
            // Text-result devices export a table of the checked rows. Trace devices export a
            // snapshot of the trace picture.
            switch (selected_device)
            {

                case 4:
                case 0:
                    PdfExportForLanpro();
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    PdfExportForTxSerials();
                    break;
            }
        }
        #endregion
        #region Clear Reading
        private void toolStripButton_ClearALLButton_Click(object sender, EventArgs e)
        {
            // Text devices lose their rows and count. Trace devices drop the list and mark the
            // buffer empty by setting the committed pointer and TraceTotal to 0; the bytes
            // themselves are not erased.
            switch (selected_device)
            {

                case 4:
                case 0:
                    this.checkBox_seletAll_lan.Checked = false;
                    checkedListBox_fromLanc.Items.Clear();
                    this.checked_counter.Text = "";
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    // Unchecking raises checkBox_TraceList_CheckedChanged, which unchecks every
                    // row before the list is cleared.
                    checkBox_TraceList.Checked = false;
                    listBox_trace.Items.Clear();
                    Permanent_TraceDataBuffer_Pointer = 0;
                    TraceTotal = 0;
                    label_selected_trace.Text = "";
                    label_ShowTraceRange.Text = "";
                    label_ShowTraceDetails.Text = "";
                    label_ShowLiveTraceDetails.Text = "";
                    hScrollBar_TracePosition.Value = 1;
                    // With Clean_On set, the refresh below paints a blank picture, and the next
                    // live record starts from empty slots.
                    Clean_On = true;
                    LiveTrace_On = false;
                    Moving_Cursor = false;
                    Show_SavedTrace = false;
                    Y_Axis_Moving = false;
                    pictureBox_traceFigure.Refresh();
                    break;
            }
        }
        #endregion
        #region Selall
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (selected_device)
            {

                case 4:
                case 0:
                    // Acts only when the select-all box is clear. Setting the box also raises
                    // checkBox_seletAll_CheckedChanged, which checks every row as well, so the
                    // loop and label here produce the same end state.
                    if (this.checkBox_seletAll_lan.Checked == false)
                    {
                        this.checkBox_seletAll_lan.Checked = true;
                        for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                        {
                            this.checkedListBox_fromLanc.SetItemChecked(i, true);
                        }
                        this.checked_counter.Text = "";
                        this.checked_counter.Text = checkedListBox_fromLanc.Items.Count + " SELECTED";
                    }
                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                    // Same pattern for the trace list. Setting checkBox_TraceList raises its own
                    // handler, which checks every row too.
                    if (this.checkBox_TraceList.Checked == false)
                    {
                        this.checkBox_TraceList.Checked = true;
                        for (int i = 0; i < listBox_trace.Items.Count; i++)
                        {
                            this.listBox_trace.SetItemChecked(i, true);
                        }
                        this.label_selected_trace.Text = "";
                        this.label_selected_trace.Text = listBox_trace.Items.Count + " SELECTED";
                    }
                    break;
            }
        }
        #endregion
        #region About Print Preview
        private void eventZaPrintPreview_MouseWheel(object sender, MouseEventArgs e)
        {

            // Delta is positive for a wheel turn away from the user. The key goes to the active
            // window, which is the preview while it is open, and scrolls it by one step.
            if (e.Delta > 0)
            {
                SendKeys.Send("{UP}");
            }
            else
            {

                SendKeys.Send("{DOWN}");
            }


        }
        #endregion
        #region Navigate Labels
        private void textBox_name_Enter(object sender, EventArgs e)
        {
            // Grey text acts as a placeholder. Entering clears it only if it still matches
            // exactly, and switches to the normal text colour.
            if (textBox_name.Text == "Type Customer Name")
            {
                textBox_name.Text = "";
                this.textBox_name.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            }


        }

        private void textBox_name_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty restores the placeholder and its grey colour together.
            if (textBox_name.Text == "")
            {
                this.textBox_name.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                textBox_name.Text = "Type Customer Name";
            }
        }
        private void textBox_footer_Enter(object sender, EventArgs e)
        {
            // The placeholder includes a trailing CR LF, as in the designer's initial text, so the
            // comparison has to include it.
            if (textBox_footer.Text == "Type Report Comments\r\n")
            {
                textBox_footer.Text = "";
                this.textBox_footer.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            }


        }
        private void textBox_footer_Leave(object sender, EventArgs e)
        {

            // The print and PDF code skip the footer while ForeColor is InactiveCaption. Restoring
            // the grey colour here is therefore what keeps the placeholder out of reports.
            if (textBox_footer.Text == "")
            {
                textBox_footer.Text = "Type Report Comments\r\n";
                this.textBox_footer.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            }
        }
        #endregion
        #region LOGO
        private void button_LogoAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // Only PNG, JPG, JPEG and BMP files are offered.
                ofd.Filter = "PNG files(*.png)|*.png| JPG files(*.jpg)|*.jpg|JPEG files(*.jpeg)|*.jpeg| BMP Files(*.bmp)|*.bmp";
                ofd.Title = "Firm Logo";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The report code reads pictureBox_logo.Image, not the path, to decide between
                    // drawing the logo and writing the customer name.
                    pictureBox_logo.ImageLocation = ofd.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Can't Read File From Disk. Original Error: " + ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void button_LogoDel_Click(object sender, EventArgs e)
        {
            // Both are cleared because the report code tests Image for null to fall back to the
            // customer name.
            pictureBox_logo.ImageLocation = "";
            pictureBox_logo.Image = null;
        }
        #endregion
        #region Monitor Port
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises this event on a worker thread. The UI is only touched through
            // Invoke, and Invoke blocks this thread until the callback has run on the UI thread.
            switch (selected_device)
            {

                case 4:
                case 0:
                    // The pause lets more of a burst arrive, so fewer and larger chunks reach
                    // SetTextCallback_lanpo. Because Invoke waits, RX_data is consumed before the
                    // next read replaces it.
                    System.Threading.Thread.Sleep(50);
                    RX_data = serialPort1.ReadExisting();
                    this.Invoke(new EventHandler(SetTextCallback_lanpo));

                    break;
                case 1:
                case 2:
                case 3:
                case 5:
                    // Trace frames are binary and are read into RxDataBuffer after a longer pause.
                    // SetTextCallback_tx then reassembles frames split across reads.
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        // Reads no more than the free space after RxDataBuffer_Pointer, and extra
                        // bytes stay in the port's own buffer. Example: pointer 200 with 100 bytes
                        // waiting reads 56, filling the buffer to 256.
                        int space = RxDataBuffer.Length - (Int32)RxDataBuffer_Pointer;
                        int bytesread = serialPort1.Read(RxDataBuffer, (Int32)RxDataBuffer_Pointer, Math.Min(serialPort1.BytesToRead, space));
                        RxDataBuffer_Pointer += (UInt32)bytesread;
                        this.Invoke(new EventHandler(SetTextCallback_tx));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }


        #endregion
        #region Open SerialPort
        private void SetTextCallback_lanpo(object sender, EventArgs e)
        {
            // Only the last character of each chunk is tested, so transfer ends only when the end
            // mark arrives as the last byte of a chunk. Every chunk, including the last, is
            // appended to DataBase.
            if (RX_data.Length > 0 && RX_data[RX_data.Length - 1] == 0x1A)//IS END
            {
                DataBase = DataBase + RX_data;
                toolStripProgressBar_downloading.Value = 400;
                MessageBox.Show("Results are Downloaded Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                toolStripProgressBar_downloading.Value = 0;
                // Rows are built after the success message box is dismissed.
                StructureDataBaseForLanpro();
            }
            else
            {
                DataBase = DataBase + RX_data;
                // Progress moves one step of 400 per chunk and stops at 380, so the bar never
                // looks full before the end mark arrives.
                if (toolStripProgressBar_downloading.Value < 380)
                {
                    toolStripProgressBar_downloading.Increment(1);
                }
            }


        }
        //The Lancaster Pro ST sends its results as text, one result a line ended by CR LF, its fields
        //split by commas: Date,Port Ident,VP,Length,Wiring,Result; the last chunk ends with 0x1A.
        private void StructureDataBaseForLanpro()
        {
            // The trailing end marks are cut and empty lines dropped. Each remaining line must
            // hold at least six comma-separated fields.
            String[] results = DataBase.TrimEnd((char)0x1A).Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < results.Length; i++)
            {
                String[] field = results[i].Split(',');
                // Fields are left-padded into widths of 10, 15, 3, 8, 10 and 20 characters. The
                // save, print and PDF code read the columns back through DataInCheckedListBox with
                // the same counts, so this format string and those readers must change together.
                this.checkedListBox_fromLanc.Items.Add(String.Format("       {0,-10}        {1,-15}     {2,-3}        {3,-8}       {4,-10}        {5,-20}", field[0], field[1], field[2], field[3], field[4], field[5]));
            }
            // Emptied so the next download starts from empty text.
            DataBase = "";
        }
        //TX frames: 0x10 0x3E, LEN (GSC to ETX), GSC, LSC, MID, payload, ETX 0xFF. A download (0x75)
        //answers with the number of traces in MID 2's first byte, then one 222-byte record a trace; a
        //live trace (0xA1) comes as one record; an upload (0x76) answer asks for the next trace; a
        //settings (0x77) answer is a refusal. Record: 6 trace No., 7-13 sec, min, hour, weekday, day,
        //month, year-2000, 14-15 range (time window, high byte first), 16 Z, 17 VP, 93-220 the points.
        private void SetTextCallback_tx(object sender, EventArgs e)
        {
            // Takes one whole frame per pass while at least the two start bytes and LEN are
            // present. A frame not yet complete stays in the buffer for the next chunk.
            while (RxDataBuffer_Pointer >= 3)
            {
                // LEN counts the bytes after itself, so a record with LEN 219 is 222 bytes long.
                Int32 frame_length = RxDataBuffer[2] + 3;
                // A byte that does not begin 0x10 0x3E is dropped on its own, repeating until the
                // buffer lines up on a frame start again.
                if (RxDataBuffer[0] != 0x10 || RxDataBuffer[1] != 0x3E)
                {
                    frame_length = 1;
                }
                else if (RxDataBuffer_Pointer < frame_length)
                {
                    break;
                }
                Byte[] frame = new Byte[frame_length];
                Array.Copy(RxDataBuffer, frame, frame_length);
                // The frame is removed and the rest shifted down to offset 0, so the next frame
                // always starts at RxDataBuffer[0].
                RxDataBuffer_Pointer -= (UInt32)frame_length;
                Array.Copy(RxDataBuffer, frame_length, RxDataBuffer, 0, (Int32)RxDataBuffer_Pointer);
                if (frame_length == 1)
                {
                    continue;
                }
                switch (frame[3])
                {
                    case (0x75):
                        // A 222-byte frame with code 0x75 is a record. Any other length with that
                        // code is the count answer.
                        if (frame_length == 222)
                        {
                            // Records are stored in arrival order at the write position, so row i
                            // of the list will be record i.
                            Array.Copy(frame, 0, TraceDataBuffer, Temporary_TraceDataBuffer_Pointer, 222);
                            Temporary_TraceDataBuffer_Pointer += 222;
                            TraceDownloaded++;
                        }
                        else
                        {
                            TraceInDevice = frame[6];
                        }
                        // Tested after both kinds of frame. A count answer of 0 therefore ends the
                        // download at once, with an empty list and 0 traces reported.
                        if (TraceDownloaded == TraceInDevice)
                        {
                            Permanent_TraceDataBuffer_Pointer = Temporary_TraceDataBuffer_Pointer;
                            TraceTotal = TraceDownloaded;
                            StructureDataBaseForTxSerial();
                            toolStripProgressBar_downloading.Value = 400;
                            MessageBox.Show(TraceTotal + " Traces are Downloaded Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            toolStripProgressBar_downloading.Value = 0;
                        }
                        else if (TraceInDevice > TraceDownloaded)
                        {
                            // Example: 5 traces announced and 2 received gives 2 * 400 / 5 = 160
                            // of 400.
                            toolStripProgressBar_downloading.Value = (Int32)(TraceDownloaded * 400 / TraceInDevice);
                        }
                        break;
                    case (0x76):
                        // 0x76 answers matter only during an upload; each answer asks for the next
                        // record.
                        if (uart_status == UART_STATUS_TRACE_UPLOAD)
                        {
                            // On the first answer both counters are still equal, so the checked
                            // rows are gathered once. Changing checks during the upload has no
                            // effect on it.
                            if (Trace_left_for_Upload == Trace_selected_for_Upload)
                            {
                                for (int i = 0, k = 0; i < listBox_trace.Items.Count; i++)
                                {
                                    if (listBox_trace.GetItemChecked(i))
                                    {
                                        Upload_Trace_Queue[k++] = i;
                                    }
                                }
                            }
                            if (Trace_left_for_Upload > 0)
                            {
                                // Sends one stored record as it is. Example: 3 rows checked at
                                // indices 1, 4 and 7. The answers send offsets 222, then 888, then
                                // 1554, while the countdown goes 3, 2, 1, 0.
                                serialPort1.Write(TraceDataBuffer, Upload_Trace_Queue[Trace_selected_for_Upload - Trace_left_for_Upload] * 222, 222);
                                Trace_left_for_Upload--;
                            }
                            else
                            {
                                // One more 0x76 arrives after the last record has been sent, and
                                // that answer ends the upload and reports the count.
                                uart_status = UART_STATUS_IDLE;
                                MessageBox.Show(Trace_selected_for_Upload + " Traces are Uploaded Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case (0x77):
                        // A refusal. timer_LiveTrace_Tick acts on this status when the timer
                        // expires. Before any live record has been shown the live loop is
                        // abandoned; after that the loop keeps going and the tick retries.
                        uart_status = UART_STATUS_LIVE_TRACE_CONFIG_SET_FAILED;
                        if (!LiveTrace_On)
                        {
                            Live_Trace_Continue = false;
                        }
                        break;
                    case (0xA1):
                        // A live record arrived, so the 3-second watchdog stops. It restarts below
                        // only if the loop continues.
                        timer_LiveTrace.Stop();
                        timer_LiveTrace.Enabled = false;
                        Array.Copy(frame, 93, Live_Trace_Pixal, 0, 128);
                        Array.Copy(frame, 7, DataTime_for_LiveTrace, 0, 7);
                        // After a clear, the saved traces are dropped too, so the live trace
                        // starts alone in slot 0.
                        if (Clean_On)
                        {
                            Array.Clear(Trace_Name_Queue, 0, 4);
                        }
                        // Only one slot holds the live trace. It takes the first empty slot once,
                        // and on later records keeps that slot and its dragged baseline. With
                        // three saved traces displayed it lands in slot 3.
                        if (Array.IndexOf(Trace_Name_Queue, -1) < 0)
                        {
                            Int32 slot = Array.IndexOf(Trace_Name_Queue, 0);
                            Trace_Name_Queue[slot] = -1;
                            Trace_Color_Queue[slot] = 3;
                            Trace_Yposition_Queue[slot] = this.pictureBox_traceFigure.Height / 2;
                        }
                        // The range label follows the combo box only while the live trace is in
                        // front. When a saved record is in front, the paint handler sets the label
                        // from that record.
                        if (Trace_Name_Queue[0] == -1)
                        {
                            label_ShowTraceRange.Text = "Range: " + comboBox_LiveTrace_RangeSel.Text;
                        }
                        // The frame itself is a record starting at offset 0, so TraceDetails reads
                        // its time, VP and Z from the same offsets as stored records.
                        label_ShowLiveTraceDetails.Text = "Live Trace   " + TraceDetails(frame, 0);
                        Clean_On = false;
                        LiveTrace_On = true;
                        Show_SavedTrace = true;
                        pictureBox_traceFigure.Refresh();
                        // The loop continues only while Live Trace is on and the port is open.
                        // Otherwise the timer stays stopped and the loop ends silently.
                        if (Live_Trace_Continue == true && serialPort1.IsOpen)
                        {
                            uart_status = UART_STATUS_LIVE_TRACE_CONFIG_SET;
                            // A changed range or impedance is sent as a new configuration instead
                            // of the plain request. Either way the loop waits for the next live
                            // record under the watchdog.
                            if (Live_Update)
                            {
                                Live_Update = false;
                                LiveTraceConfigSend();
                            }
                            else
                            {
                                // Request frame of 7 bytes with LEN 4; GSC 161 is 0xA1.
                                Byte[] get_trace_status = new Byte[7] { 16, 62, 4, 161, 161, 1, 255 };
                                serialPort1.Write(get_trace_status, 0, get_trace_status.Length);
                            }
                            timer_LiveTrace.Enabled = true;
                            timer_LiveTrace.Start();
                        }
                        break;
                }
            }
        }
        //Time, date, VP and Z of a record
        private String TraceDetails(Byte[] record, Int32 start)
        {
            // The record stores seconds, minutes, hours at bytes 7 to 9, so they are printed in
            // reverse. Byte 10 is skipped, and bytes 11 to 13 give day, month and a two-digit year
            // after 20. Example: bytes 7 to 9 holding 5, 30, 14 print 14:30:05.
            return String.Format("{0:D2}:{1:D2}:{2:D2}  {3:D2}/{4:D2}/20{5:D2}   VP {6}%   Z {7} ohm", record[start + 9], record[start + 8], record[start + 7], record[start + 11], record[start + 12], record[start + 13], record[start + 17], record[start + 16]);
        }
        #endregion
        #region Serial communication
        //Load 
        private void LoadBinFileForLanpro()
        {

            OpenFileDialog oFD = new OpenFileDialog();
            oFD.Filter = "Binary file (*.Bin)|*.bin";
            oFD.Title = "Load Database";
            if (oFD.ShowDialog() == DialogResult.OK)
            {

                using (StreamReader sr = new StreamReader(oFD.FileName))
                {
                    string Sr_3;
                    Sr_3 = sr.ReadLine();
                    // The first line must equal DEVICE_NAME exactly. Every later line becomes a
                    // row unchanged, because rows were saved already padded. Loaded rows are added
                    // after any rows already in the list.
                    if (Sr_3 == DEVICE_NAME)
                    {
                        string str;
                        if (!sr.EndOfStream)
                        {
                            do
                            {
                                str = sr.ReadLine();
                                this.checkedListBox_fromLanc.Items.Add(str);

                            } while (!sr.EndOfStream);
                        }
                        sr.Close();
                    }
                    else
                    {
                        MessageBox.Show("Error:Wrong Data Format!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        //Save

        private unsafe void SaveBinFileForLanpro()
        {
            if (this.checkedListBox_fromLanc.Items.Count == 0)
            {
                MessageBox.Show("Error:No Data!             ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Saving requires at least one checked row; only checked rows are written.
                int singel_item_num = 0;
                for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                {
                    if (checkedListBox_fromLanc.GetItemChecked(i))
                    {
                        singel_item_num = singel_item_num + 1;
                    }

                }
                if (singel_item_num > 0)
                {
                    SaveFileDialog sFD = new SaveFileDialog();
                    sFD.Filter = "Binary file (*.Bin)|*.bin";
                    sFD.Title = "Save Database";
                    DateTime timeandreport = DateTime.Now;
                    {
                        // The default file name is the device name followed by hour, minute and
                        // date.
                        sFD.FileName = DEVICE_NAME + timeandreport.ToString("HHmm_ddMMyyyy");
                    }
                    if (sFD.ShowDialog() == DialogResult.OK)
                    {
                        StreamWriter sw;
                        sw = new StreamWriter(sFD.FileName);
                        string str = Marshal.StringToHGlobalAnsi(checkedListBox_fromLanc.Items[0].ToString()).ToString();
                        // DEVICE_NAME goes on the first line so LoadBinFileForLanpro can check it.
                        // Each checked row follows on its own line, ending in a bare line feed.
                        sw.Write(DEVICE_NAME);
                        sw.Write('\n');
                        for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                        {
                            if (checkedListBox_fromLanc.GetItemChecked(i))
                            {
                                str = checkedListBox_fromLanc.Items[i].ToString();
                                sw.Write(str);
                                sw.Write('\n');

                            }

                        }
                        sw.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Please Select the Results!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        #endregion
        /************************************************************************************************/
        #region PDF Export
        private unsafe void PdfExportForLanpro()
        {
            if (this.checkedListBox_fromLanc.Items.Count != 0)
            {
                int singel_item_num = 0;
                for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                {
                    if (checkedListBox_fromLanc.GetItemChecked(i))
                    {
                        singel_item_num = singel_item_num + 1;
                    }
                }
                if (singel_item_num != 0)
                {
                    // Sets print_page_total_num_ and print_page_checked_num, which split the rows
                    // into pages below. It also resets print_page_current_list_num to 0.
                    PageCheckForLanpro();
                    SaveFileDialog sFD = new SaveFileDialog();
                    sFD.Filter = "Pdf Document (*.pdf)|*.pdf";
                    sFD.Title = "PDF Export";
                    DateTime timeandreport = DateTime.Now;
                    {
                        sFD.FileName = DEVICE_NAME + timeandreport.ToString("mmHH_ddMMyyyy");
                    }
                    if (sFD.ShowDialog() == DialogResult.OK)
                    {
                        Document doc = new Document();
                        // FileMode.Create replaces an existing file of the same name.
                        PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(sFD.FileName, FileMode.Create));
                        doc.Open();

                        iTextSharp.text.Font Title = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 30, iTextSharp.text.Font.UNDERLINE);
                        Title.SetColor(0, 0, 0);
                        iTextSharp.text.Font SUBTitle0 = new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 18, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(1, 1, 1));
                        iTextSharp.text.Font SUBTitle1 = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 14, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 128, 255));
                        iTextSharp.text.Font SUBTitle2 = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(1, 1, 1));
                        BaseFont bas = BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.TIMES_ROMAN, iTextSharp.text.pdf.BaseFont.CP1252, false);
                        Paragraph pra = new Paragraph();
                        Phrase phrase = new Phrase();
                        // A logo replaces the customer name at the top. The name is written only
                        // when there is no logo.
                        if (pictureBox_logo.Image != null)
                        {
                            MemoryStream ms = new MemoryStream();
                            pictureBox_logo.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(ms.GetBuffer());
                            // Logos wider than 230 pixels are scaled to 234 points wide, for
                            // example 468 pixels at 50 percent. Narrower ones are drawn at 80
                            // percent.
                            if (pictureBox_logo.Image.Width > 230)
                            {
                                logo.ScalePercent(23400 / (float)pictureBox_logo.Image.Width);
                            }
                            else
                            {
                                logo.ScalePercent(80f);
                            }

                            pra.Add(logo);
                        }
                        else
                        {
                            Chunk name = new Chunk(textBox_name.Text, Title);
                            phrase.Add(name);
                        }

                        // Empty city, country or postcode fields still add a line break, so the
                        // address block keeps its height. An empty second street line adds
                        // nothing.
                        Chunk street1 = new Chunk("\n\n\n" + textBox_street1.Text + "\n", SUBTitle0);
                        phrase.Add(street1);
                        if (textBox_street2.Text != "")
                        {
                            Chunk street2 = new Chunk(textBox_street2.Text + "\n", SUBTitle0);
                            phrase.Add(street2);
                        }
                        if (textBox_citytown.Text != "")
                        {
                            Chunk citytown = new Chunk(textBox_citytown.Text + "\n", SUBTitle0);
                            phrase.Add(citytown);
                        }
                        else
                        {
                            phrase.Add(new Chunk("\n" , SUBTitle0));
                        }
                        if (textBox_country.Text != "")
                        {
                            Chunk country = new Chunk(textBox_country.Text + "\n", SUBTitle0);
                            phrase.Add(country);
                        }
                        else
                        {
                            phrase.Add(new Chunk("\n" , SUBTitle0));
                        }
                        if (textBox_postcode.Text != "")
                        {
                            Chunk postcode = new Chunk(textBox_postcode.Text + "\n\n\n", SUBTitle0);
                            phrase.Add(postcode);
                        }
                        else
                        {
                            phrase.Add(new Chunk("\n\n\n" , SUBTitle0));
                        }
                        Chunk site = new Chunk("\n\n\n" + DEVICE_NAME + " - Test Results" + "\n", SUBTitle2);
                        phrase.Add(site);

                        DateTime dt = dateTimePicker1.Value;
                        Chunk generateTime = new Chunk("Report at  " + dt.ToString() + "\n\n", SUBTitle2);
                        phrase.Add(generateTime);

                        // Six columns totalling 520 points. The printed report uses the same
                        // proportions scaled to 748 pixels.
                        PdfPTable table = new PdfPTable(6);
                        table.HorizontalAlignment = 1;
                        table.TotalWidth = 520f;
                        table.LockedWidth = true;
                        float[] widths = new float[] { 95f, 95f, 50f, 70f, 90f, 120f };
                        table.SetWidths(widths);


                        PdfPCell cell = new PdfPCell(new Phrase(new Chunk("Data", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(new Chunk("Port Ident", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(new Chunk("VP", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(new Chunk("Length", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(new Chunk("Wiring", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(new Chunk("Result", SUBTitle1)));
                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        /********/
                        int data_num;
                        if (print_page_total_num_ > 0)
                        {
                            // A single page takes every checked row. With more pages the first
                            // page takes 25 rows under the address block, as PageCheckForLanpro
                            // planned.
                            if (print_page_total_num_ == 1)
                            {
                                data_num = print_page_checked_num;
                            }
                            else
                            {
                                data_num = 25;
                            }
                            for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                            {
                                if (checkedListBox_fromLanc.GetItemChecked(i))
                                {
                                    // Each row is copied to unmanaged ANSI memory and read through
                                    // DataInCheckedListBox with the widths
                                    // StructureDataBaseForLanpro padded to. The copy is freed
                                    // before the cells are built.
                                    DataInCheckedListBox* dataincheckedlistbox = (DataInCheckedListBox*)Marshal.StringToHGlobalAnsi(checkedListBox_fromLanc.Items[i].ToString());
                                    String PortID = new string(dataincheckedlistbox->PORT_ID, 0, 15);
                                    String Time = new string(dataincheckedlistbox->TIME, 0, 10);
                                    String VP = new string(dataincheckedlistbox->VP, 0, 3);
                                    String LENGTH = new string(dataincheckedlistbox->LENGTH, 0, 8);
                                    String WIRING = new string(dataincheckedlistbox->WIRING, 0, 10);
                                    String RESULT = new string(dataincheckedlistbox->RESULT, 0, 20);
                                    Marshal.FreeHGlobal((IntPtr)dataincheckedlistbox);
                                    cell = new PdfPCell(new Phrase(new Chunk(Time, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    cell = new PdfPCell(new Phrase(new Chunk(PortID, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    cell = new PdfPCell(new Phrase(new Chunk(VP, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    cell = new PdfPCell(new Phrase(new Chunk(LENGTH, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    cell = new PdfPCell(new Phrase(new Chunk(WIRING, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    cell = new PdfPCell(new Phrase(new Chunk(RESULT, SUBTitle2)));
                                    cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                    table.AddCell(cell);
                                    data_num--;
                                    // When the page quota is reached, the first page is written.
                                    // For a single page the document is closed here; otherwise
                                    // print_page_current_list_num remembers the last row so the
                                    // next page resumes after it.
                                    if (data_num == 0)
                                    {
                                        if (print_page_total_num_ == 1)
                                        {
                                            pra.Add(phrase);
                                            pra.Add(table);
                                            if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                                            {
                                                pra.Add(new Chunk(textBox_footer.Text, SUBTitle2));
                                            }
                                            doc.Add(pra);
                                            // The page number is drawn directly on the page
                                            // content at x 554, right-aligned, 28 points above the
                                            // bottom margin.
                                            PdfContentByte cb = writer.DirectContent;
                                            cb.SaveState();
                                            cb.BeginText();
                                            cb.SetFontAndSize(bas, 12);
                                            int Page_num = 1;

                                            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Page " + Page_num.ToString(), 554f, doc.BottomMargin + 28, 0);
                                            cb.EndText();
                                            cb.RestoreState();

                                            doc.Close();

                                            MessageBox.Show("PDF File is Exported Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        }
                                        else
                                        {
                                            // First page done; print_page_num_left now counts the
                                            // continuation pages written by the loop below.
                                            print_page_num_left--;
                                            print_page_current_list_num = i;
                                            pra.Add(phrase);
                                            pra.Add(table);
                                            PdfContentByte cb = writer.DirectContent;
                                            cb.SaveState();
                                            cb.BeginText();
                                            cb.SetFontAndSize(bas, 12);
                                            int Page_num = 1;
                                            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Page " + Page_num.ToString(), 554f, doc.BottomMargin + 28, 0);
                                            cb.EndText();
                                            cb.RestoreState();
                                            doc.Add(pra);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            pra.Add(phrase);
                            pra.Add(table);
                            if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                            {
                                pra.Add(new Chunk(textBox_footer.Text, SUBTitle2));
                            }
                            doc.Add(pra);
                            PdfContentByte cb = writer.DirectContent;
                            cb.SaveState();
                            cb.BeginText();
                            cb.SetFontAndSize(bas, 12);
                            int Page_num = 1;
                            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Page " + Page_num.ToString(), 554f, doc.BottomMargin + 28, 0);
                            cb.EndText();
                            cb.RestoreState();

                            doc.Close();
                            MessageBox.Show("PDF File is Exported Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        if (print_page_total_num_ > 1)
                        {
                            // Each pass builds one continuation page with a fresh header row. The
                            // pass where j equals print_page_num_left is the last page, which gets
                            // the footer and closes the document.
                            for (int j = 1; j < (1 + print_page_num_left); j++)
                            {
                                if (j == print_page_num_left)
                                {

                                    // Rows on the last page, 55 - total * 40 + checked. Example:
                                    // 100 checked rows make 3 pages of 25, 40 and 100 - 120 + 55 =
                                    // 35 rows.
                                    data_num = 55 - (print_page_total_num_ * 40) + print_page_checked_num;
                                }
                                else
                                {
                                    // Middle pages take 40 rows each, matching the 40 used in
                                    // PageCheckForLanpro.
                                    data_num = 40;
                                }
                                doc.NewPage();
                                Paragraph pra1 = new Paragraph();
                                PdfPTable table1 = new PdfPTable(6);
                                table1.HorizontalAlignment = 1;
                                table1.TotalWidth = 520f;
                                table1.LockedWidth = true;
                                float[] widths1 = new float[] { 95f, 95f, 50f, 70f, 90f, 120f };
                                table1.SetWidths(widths1);

                                PdfPCell cell1 = new PdfPCell(new Phrase(new Chunk("Data", SUBTitle1)));
                                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell1);
                                PdfPCell cell2 = new PdfPCell(new Phrase(new Chunk("Port Ident", SUBTitle1)));
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell2);
                                PdfPCell cell3 = new PdfPCell(new Phrase(new Chunk("VP", SUBTitle1)));
                                cell3.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell3.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell3);
                                PdfPCell cell4 = new PdfPCell(new Phrase(new Chunk("Length", SUBTitle1)));
                                cell4.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell4.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell4);
                                cell4 = new PdfPCell(new Phrase(new Chunk("Wiring", SUBTitle1)));
                                cell4.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell4.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell4);
                                cell4 = new PdfPCell(new Phrase(new Chunk("Result", SUBTitle1)));
                                cell4.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                cell4.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                table1.AddCell(cell4);

                                // Resumes at the row after the last one placed on the previous
                                // page, skipping unchecked rows.
                                for (int i = print_page_current_list_num + 1; i < checkedListBox_fromLanc.Items.Count; i++)
                                {
                                    if (checkedListBox_fromLanc.GetItemChecked(i))
                                    {
                                        DataInCheckedListBox* dataincheckedlistbox = (DataInCheckedListBox*)Marshal.StringToHGlobalAnsi(checkedListBox_fromLanc.Items[i].ToString());
                                        String PortID1 = new string(dataincheckedlistbox->PORT_ID, 0, 15);
                                        String Time1 = new string(dataincheckedlistbox->TIME, 0, 10);
                                        String VP1 = new string(dataincheckedlistbox->VP, 0, 3);
                                        String LENGTH1 = new string(dataincheckedlistbox->LENGTH, 0, 8);
                                        String WIRING1 = new string(dataincheckedlistbox->WIRING, 0, 10);
                                        String RESULT1 = new string(dataincheckedlistbox->RESULT, 0, 20);
                                        Marshal.FreeHGlobal((IntPtr)dataincheckedlistbox);
                                        cell = new PdfPCell(new Phrase(new Chunk(Time1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);
                                        cell = new PdfPCell(new Phrase(new Chunk(PortID1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);
                                        cell = new PdfPCell(new Phrase(new Chunk(VP1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);
                                        cell = new PdfPCell(new Phrase(new Chunk(LENGTH1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);
                                        cell = new PdfPCell(new Phrase(new Chunk(WIRING1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);
                                        cell = new PdfPCell(new Phrase(new Chunk(RESULT1, SUBTitle2)));
                                        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                        table1.AddCell(cell);

                                        data_num--;
                                        if (data_num == 0)
                                        {
                                            if (j == print_page_num_left)
                                            {
                                                pra1.Add(table1);
                                                if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                                                {
                                                    pra1.Add(new Chunk(textBox_footer.Text, SUBTitle2));
                                                }
                                                doc.Add(pra1);
                                                PdfContentByte cb1 = writer.DirectContent;
                                                cb1.SaveState();
                                                cb1.BeginText();
                                                cb1.SetFontAndSize(bas, 12);
                                                // Continuation page j is page j + 1, because the
                                                // first page is page 1.
                                                int Page_num = j + 1;

                                                cb1.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Page " + Page_num.ToString(), 554f, doc.BottomMargin + 28, 0);
                                                cb1.EndText();
                                                cb1.RestoreState();

                                                doc.Close();
                                                MessageBox.Show("PDF File is Exported Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                // Middle page done; its last row is remembered so
                                                // the next pass continues after it.
                                                print_page_current_list_num = i;
                                                pra1.Add(table1);
                                                doc.Add(pra1);
                                                PdfContentByte cb2 = writer.DirectContent;
                                                cb2.SaveState();
                                                cb2.BeginText();
                                                cb2.SetFontAndSize(bas, 12);
                                                int Page_num = j + 1;
                                                cb2.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, "Page " + Page_num.ToString(), 554f, doc.BottomMargin + 28, 0);
                                                cb2.EndText();
                                                cb2.RestoreState();
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please Select the Results to Export!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("Error:No Data!             ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Function to Control Checkboxes
        //Control to Select/Cancel All the items
        private void checkBox_seletAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checks or clears every row. Each SetItemChecked also raises
            // checkedListBox_fromLanc_ItemCheck, and the label is finally set to the full count or
            // emptied.
            switch (selected_device)
            {

                case 4:
                case 0:
                    if (this.checkBox_seletAll_lan.Checked == true)
                    {
                        int i;
                        for (i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                        {
                            this.checkedListBox_fromLanc.SetItemChecked(i, true);
                        }
                        this.checked_counter.Text = "";
                        this.checked_counter.Text = checkedListBox_fromLanc.Items.Count + " SELECTED";
                    }
                    else
                    {
                        for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                        {

                            this.checkedListBox_fromLanc.SetItemChecked(i, false);
                        }
                        this.checked_counter.Text = "";
                    }
                    break;

                case 1:
                case 2:
                    break;

            }

        }
        //Control to show the number of selected items  
        private void checkedListBox_fromLanc_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so the current count is corrected for the
            // row being toggled. Example: 3 rows checked and an unchecked row clicked shows 4
            // SELECTED.
            if (this.checkedListBox_fromLanc.Items.Count != 0)
            {
                int singel_item_num = 0;
                for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                {
                    if (checkedListBox_fromLanc.GetItemChecked(i))
                    {
                        singel_item_num = singel_item_num + 1;
                    }

                }
                if (checkedListBox_fromLanc.GetItemChecked(e.Index) == true)
                {
                    singel_item_num = singel_item_num - 1;
                }
                else
                {
                    singel_item_num = singel_item_num + 1;
                }
                this.checked_counter.Text = "";
                this.checked_counter.Text = singel_item_num + " SELECTED";
            }
            else
            {
                this.checked_counter.Text = "";
            }
        }
        //check the page number of print to ensure the item numbers seleted can be printed under the maximum page 
        private void PageCheckForLanpro()
        {
            // Counts the checked rows that will go on paper.
            int singel_item_num = 0;
            for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
            {
                if (checkedListBox_fromLanc.GetItemChecked(i))
                {
                    singel_item_num = singel_item_num + 1;
                }
            }
            if (singel_item_num == 0)
            {
                print_page_total_num_ = 0;
            }
            else
            {
                // Page plan: the first page holds 25 rows, each middle page 40 and the last up to
                // 40. So 1 to 25 rows is one page and 26 to 65 is two. Above 65, the rows past 65
                // fill extra pages of 40. Examples: 100 gives 35 extra, so 3 pages; 105 gives 40
                // extra, so 3 pages; 106 gives 41 extra, so 4 pages.
                if (singel_item_num <= 25 && singel_item_num > 0)
                {
                    print_page_total_num_ = 1;
                }
                else if (singel_item_num > 65)
                {
                    int A_temp = singel_item_num - 65;
                    if (A_temp % 40 == 0)
                    {
                        print_page_total_num_ = (A_temp / 40) + 2;
                    }
                    else
                    {
                        print_page_total_num_ = (A_temp / 40) + 3;
                    }
                }
                else if (singel_item_num <= 65 && singel_item_num > 25)
                {
                    print_page_total_num_ = 2;
                }
            }
            // Everything the page handler and the PDF export use up is reset here, so each
            // preview, print or export must call this first.
            print_page_checked_num = singel_item_num;
            print_page_num_left = print_page_total_num_;
            Fisrt_Enter = 0;
            Page_end = false;
            print_page_current_list_num = 0;

        }
        //Function for PRINT
        private unsafe void printDocument_PrintProcessForLanpro(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Called once per page by the print system. Fisrt_Enter chooses the first-page layout
            // (0) or a continuation page (1), and HasMorePages asks for another call.
            int singel_item_num = 0;
            for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
            {
                if (checkedListBox_fromLanc.GetItemChecked(i))
                {
                    singel_item_num = singel_item_num + 1;
                }
            }
            Graphics graph = e.Graphics;
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Brush blueBrush = new SolidBrush(System.Drawing.Color.FromArgb(0, 128, 255));

            Pen pen = new Pen(System.Drawing.Color.Black);
            pen.Width = 1;
            System.Drawing.Font Title = new System.Drawing.Font("Times New Roman", 30, FontStyle.Underline);
            System.Drawing.Font address = new System.Drawing.Font("Courier New", 18, FontStyle.Regular);
            System.Drawing.Font Content = new System.Drawing.Font("Times New Roman", 12);
            System.Drawing.Font Subtitle = new System.Drawing.Font("Times New Roman", 14, FontStyle.Bold);
            float pos;
            float table_top;
            float pos_width;
            switch (Fisrt_Enter)
            {
                case 1:
                    if (print_page_total_num_ >= 2)
                    {
                        // Continuation pages have no address block; the table starts seven
                        // header-line heights down.
                        pos = Subtitle.GetHeight(graph) * 7;
                        table_top = pos;
                        // Header box from x 40, 748 wide, so the table's right edge is at 788.
                        graph.DrawRectangle(pen, 40, pos, 748f, Subtitle.GetHeight(graph));

                        // Each column is 748 * its PDF width / 520 wide, for example 95 gives
                        // 136.65 and 50 gives 71.92. Text is centred at left + (column width -
                        // text width) / 2.
                        pos_width = graph.MeasureString("Data", Subtitle).Width;
                        graph.DrawString("Date", Subtitle, blueBrush, (float)(136.6538462 - pos_width) * 0.5f + 40, pos);

                        pos_width = graph.MeasureString("Port Ident", Subtitle).Width;
                        graph.DrawString("Port Ident", Subtitle, blueBrush, (float)(136.6538462 - pos_width) * 0.5f + 176.6538391f, pos);

                        pos_width = graph.MeasureString("VP", Subtitle).Width;
                        graph.DrawString("VP", Subtitle, blueBrush, (float)(71.92307692 - pos_width) * 0.5f + 313.3076782f, pos);

                        pos_width = graph.MeasureString("Length", Subtitle).Width;
                        graph.DrawString("Length", Subtitle, blueBrush, (float)(100.6923077 - pos_width) * 0.5f + 385.2307739f, pos);

                        pos_width = graph.MeasureString("Wiring", Subtitle).Width;
                        graph.DrawString("Wiring", Subtitle, blueBrush, (float)(129.4615385 - pos_width) * 0.5f + 485.9230652f, pos);

                        pos_width = graph.MeasureString("Result", Subtitle).Width;
                        graph.DrawString("Result", Subtitle, blueBrush, (float)(172.6153846 - pos_width) * 0.5f + 615.3846436f, pos);

                        pos = Subtitle.GetHeight(graph) + pos;
                        Int32 data_counter = 0;
                        // The last page takes the remaining rows by the same formula as the PDF
                        // export and ends the print job.
                        if (print_page_num_left == 1)
                        {
                            Page_end = true;
                            data_counter = singel_item_num - (print_page_total_num_ * 40) + 55;
                            e.HasMorePages = false;
                            graph.DrawString("Page  " + print_page_total_num_, Content, brush, 720, 1070);
                        }
                        else if (print_page_num_left > 1)
                        {
                            // Middle page: it takes 40 rows and requests another page. Example
                            // with 4 pages: here print_page_num_left goes from 3 to 2, so this
                            // page is labelled 4 - 2 = 2.
                            print_page_num_left = print_page_num_left - 1;
                            data_counter = 40;
                            e.HasMorePages = true;
                            int num_temp = (print_page_total_num_ - print_page_num_left);
                            graph.DrawString("Page  " + num_temp, Content, brush, 720, 1070);

                        }
                        // Resumes after the last row placed on the previous page, counting down
                        // the quota for this page.
                        for (int i = print_page_current_list_num + 1; i < checkedListBox_fromLanc.Items.Count; i++)
                        {
                            if (checkedListBox_fromLanc.GetItemChecked(i))
                            {
                                DataInCheckedListBox* dataincheckedlistbox = (DataInCheckedListBox*)Marshal.StringToHGlobalAnsi(checkedListBox_fromLanc.Items[i].ToString());
                                String PortID = new string(dataincheckedlistbox->PORT_ID, 0, 15);
                                String Time = new string(dataincheckedlistbox->TIME, 0, 10);
                                String VP = new string(dataincheckedlistbox->VP, 0, 3);
                                String LENGTH = new string(dataincheckedlistbox->LENGTH, 0, 8);
                                String WIRING = new string(dataincheckedlistbox->WIRING, 0, 10);
                                String RESULT = new string(dataincheckedlistbox->RESULT, 0, 20);
                                Marshal.FreeHGlobal((IntPtr)dataincheckedlistbox);
                                graph.DrawRectangle(pen, 40, pos, 748f, Content.GetHeight(graph));

                                // The row box is one content line high, and each field is centred
                                // in its column.
                                pos_width = graph.MeasureString(PortID, Content).Width;
                                graph.DrawString(PortID, Content, brush, (float)(136.6538462 - pos_width) * 0.5f + 176.6538391f, pos);

                                pos_width = graph.MeasureString(Time, Content).Width;
                                graph.DrawString(Time, Content, brush, (float)(136.6538462 - pos_width) * 0.5f + 40, pos);


                                pos_width = graph.MeasureString(VP, Content).Width;
                                graph.DrawString(VP, Content, brush, (float)(71.92307692 - pos_width) * 0.5f + 313.3076782f, pos);

                                pos_width = graph.MeasureString(LENGTH, Content).Width;
                                graph.DrawString(LENGTH, Content, brush, (float)(100.6923077 - pos_width) * 0.5f + 385.2307739f, pos);


                                pos_width = graph.MeasureString(WIRING, Content).Width;
                                graph.DrawString(WIRING, Content, brush, (float)(129.4615385 - pos_width) * 0.5f + 485.9230652f, pos);

                                pos_width = graph.MeasureString(RESULT, Content).Width;
                                graph.DrawString(RESULT, Content, brush, (float)(172.6153846 - pos_width) * 0.5f + 615.3846436f, pos);

                                pos = Content.GetHeight(graph) + pos;


                                data_counter--;

                                if (data_counter == 0)
                                {
                                    print_page_current_list_num = i;
                                    break;
                                }
                            }
                        }
                        // Column dividers run from the top of the header to the bottom of the last
                        // row drawn, so they match the table height on every page.
                        graph.DrawLine(pen, 176.6538462f, table_top, 176.6538462f, pos);
                        graph.DrawLine(pen, 313.3076924f, table_top, 313.3076924f, pos);
                        graph.DrawLine(pen, 385.2307692f, table_top, 385.2307692f, pos);
                        graph.DrawLine(pen, 485.9230769f, table_top, 485.9230769f, pos);
                        graph.DrawLine(pen, 615.3846154f, table_top, 615.3846154f, pos);

                        // The footer is drawn only under the table of the last page, and only when
                        // the footer box holds user text.
                        if (Page_end)
                        {
                            if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                            {
                                pos = Content.GetHeight(graph) + pos;
                                string temp_s = "";
                                // The footer is wrapped by growing a line one character at a time
                                // from an ANSI copy. The line is drawn when it measures wider than
                                // 748 or when the last character is reached, and each drawn line
                                // moves pos down one line height.
                                sbyte* b = (sbyte*)Marshal.StringToHGlobalAnsi(textBox_footer.Text);
                                for (int i = 0; i < textBox_footer.Text.Length; i++)
                                {

                                    string letter = new string(b, i, 1);
                                    temp_s = temp_s + letter;
                                    float line_width = graph.MeasureString(temp_s, Content).Width;
                                    if (i == textBox_footer.Text.Length - 1)
                                    {
                                        graph.DrawString(temp_s, Content, brush, 40, pos);
                                    }
                                    if (line_width > 748f)
                                    {
                                        graph.DrawString(temp_s, Content, brush, 40, pos);
                                        pos = Content.GetHeight(graph) + pos;
                                        temp_s = "";

                                    }
                                }
                                Marshal.FreeHGlobal((IntPtr)b);

                            }
                        }
                    }
                    break;

                case 0:
                    if (pictureBox_logo.Image != null)
                    {
                        // Logos wider than 336.6 pixels are scaled to that width. Example: a 1000
                        // by 200 logo is drawn 336.6 by 67.32. Narrower logos are drawn at their
                        // own size.
                        if (pictureBox_logo.Image.Width > 336.6)
                        {
                            double size_ratio = 336.6 / pictureBox_logo.Image.Width;
                            graph.DrawImage(pictureBox_logo.Image, 40, 45, 336.6f, pictureBox_logo.Image.Height * (float)size_ratio);// if the size larger than the preset size
                        }
                        else
                        {
                            graph.DrawImage(pictureBox_logo.Image, 40, 45);
                        }
                    }
                    else
                    {
                        graph.DrawString(textBox_name.Text, Title, brush, 40, 45);
                    }
                    if (textBox_street2.Text != "")
                    {
                        // An empty second street line is left out of the address, so the block
                        // does not gain a blank line.
                        graph.DrawString( "\n"+textBox_street1.Text + "\n" + textBox_street2.Text + "\n" + textBox_citytown.Text + "\n" + textBox_country.Text + "\n" + textBox_postcode.Text + "\n\n\n", address, brush, 40, 93);
                        // pos_width is used here as a y position: eight address-font lines below y
                        // 93, where the title and report time go.
                        pos_width = address.GetHeight(graph) * 8 + 93;
                        DateTime dt = dateTimePicker1.Value;
                        graph.DrawString("\n"+"\n"+"\n" + DEVICE_NAME + " - Test Results" + "\n" + "Report at  " + dt.ToString() + "\n" + "\n", Content, brush, 40, pos_width);

                    }
                    else
                    {

                        graph.DrawString("\n" + textBox_street1.Text + "\n" + textBox_citytown.Text + "\n" + textBox_country.Text + "\n" + textBox_postcode.Text + "\n\n\n", address, brush, 40, 93);
                        pos_width = address.GetHeight(graph) * 8 + 93;
                        DateTime dt = dateTimePicker1.Value;
                        graph.DrawString("\n" + "\n" + "\n" + DEVICE_NAME + " - Test Results" + "\n" + "Report at  " + dt.ToString() + "\n" + "\n", Content, brush, 40, pos_width);
                    }

                    // The table starts seven content lines below the title block.
                    pos = Content.GetHeight(graph) * 7 + pos_width;
                    table_top = pos;
                    graph.DrawRectangle(pen, 40, pos, 748f, Subtitle.GetHeight(graph));

                    pos_width = graph.MeasureString("Data", Subtitle).Width;
                    graph.DrawString("Date", Subtitle, blueBrush, (float)(136.6538462 - pos_width) * 0.5f + 40, pos);

                    pos_width = graph.MeasureString("Port Ident", Subtitle).Width;
                    graph.DrawString("Port Ident", Subtitle, blueBrush, (float)(136.6538462 - pos_width) * 0.5f + 176.6538391f, pos);

                    pos_width = graph.MeasureString("VP", Subtitle).Width;
                    graph.DrawString("VP", Subtitle, blueBrush, (float)(71.92307692 - pos_width) * 0.5f + 313.3076782f, pos);

                    pos_width = graph.MeasureString("Length", Subtitle).Width;
                    graph.DrawString("Length", Subtitle, blueBrush, (float)(100.6923077 - pos_width) * 0.5f + 385.2307739f, pos);

                    pos_width = graph.MeasureString("Wiring", Subtitle).Width;
                    graph.DrawString("Wiring", Subtitle, blueBrush, (float)(129.4615385 - pos_width) * 0.5f + 485.9230652f, pos);

                    pos_width = graph.MeasureString("Result", Subtitle).Width;
                    graph.DrawString("Result", Subtitle, blueBrush, (float)(172.6153846 - pos_width) * 0.5f + 615.3846436f, pos);

                    pos = Subtitle.GetHeight(graph) + pos;
                    int data_num;
                    if (print_page_total_num_ > 0)
                    {
                        if (print_page_total_num_ == 1)
                        {
                            // A single page takes every checked row and ends the job.
                            data_num = singel_item_num;
                            e.HasMorePages = false;
                            Page_end = true;
                        }
                        else
                        {
                            // The first of several pages takes 25 rows and switches the next call
                            // to the continuation layout.
                            data_num = 25;
                            print_page_num_left = print_page_num_left - 1;
                            Fisrt_Enter = 1;
                            e.HasMorePages = true;
                        }
                        // Starts at the first row of the list, taking checked rows until the quota
                        // runs out.
                        for (int i = 0; i < checkedListBox_fromLanc.Items.Count; i++)
                        {
                            if (checkedListBox_fromLanc.GetItemChecked(i))
                            {
                                DataInCheckedListBox* dataincheckedlistbox = (DataInCheckedListBox *)Marshal.StringToHGlobalAnsi(checkedListBox_fromLanc.Items[i].ToString());
                                String PortID = new string(dataincheckedlistbox->PORT_ID, 0, 15);
                                String Time = new string(dataincheckedlistbox->TIME, 0, 10);
                                String VP = new string(dataincheckedlistbox->VP, 0, 3);
                                String LENGTH = new string(dataincheckedlistbox->LENGTH, 0, 8);
                                String WIRING = new string(dataincheckedlistbox->WIRING, 0, 10);
                                String RESULT = new string(dataincheckedlistbox->RESULT, 0, 20);
                                Marshal.FreeHGlobal((IntPtr)dataincheckedlistbox);
                                graph.DrawRectangle(pen, 40, pos, 748f, Content.GetHeight(graph));

                                pos_width = graph.MeasureString(PortID, Content).Width;
                                graph.DrawString(PortID, Content, brush, (float)(136.6538462 - pos_width) * 0.5f + 176.6538391f, pos);

                                pos_width = graph.MeasureString(Time, Content).Width;
                                graph.DrawString(Time, Content, brush, (float)(136.6538462 - pos_width) * 0.5f + 40, pos);


                                pos_width = graph.MeasureString(VP, Content).Width;
                                graph.DrawString(VP, Content, brush, (float)(71.92307692 - pos_width) * 0.5f + 313.3076782f, pos);

                                pos_width = graph.MeasureString(LENGTH, Content).Width;
                                graph.DrawString(LENGTH, Content, brush, (float)(100.6923077 - pos_width) * 0.5f + 385.2307739f, pos);


                                pos_width = graph.MeasureString(WIRING, Content).Width;
                                graph.DrawString(WIRING, Content, brush, (float)(129.4615385 - pos_width) * 0.5f + 485.9230652f, pos);

                                pos_width = graph.MeasureString(RESULT, Content).Width;
                                graph.DrawString(RESULT, Content, brush, (float)(172.6153846 - pos_width) * 0.5f + 615.3846436f, pos);

                                pos = Content.GetHeight(graph) + pos;

                                data_num--;
                                if (data_num == 0)
                                {
                                    print_page_current_list_num = i;
                                    break;
                                }
                            }
                        }
                    }
                    graph.DrawLine(pen, 176.6538462f, table_top, 176.6538462f, pos);
                    graph.DrawLine(pen, 313.3076924f, table_top, 313.3076924f, pos);
                    graph.DrawLine(pen, 385.2307692f, table_top, 385.2307692f, pos);
                    graph.DrawLine(pen, 485.9230769f, table_top, 485.9230769f, pos);
                    graph.DrawLine(pen, 615.3846154f, table_top, 615.3846154f, pos);
                    if (Page_end)
                    {
                        if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                        {
                            pos = Content.GetHeight(graph) + pos;
                            string temp_s = "";
                            sbyte* b = (sbyte*)Marshal.StringToHGlobalAnsi(textBox_footer.Text);
                            for (int i = 0; i < textBox_footer.Text.Length; i++)
                            {

                                string letter = new string(b, i, 1);
                                temp_s = temp_s + letter;
                                float line_width = graph.MeasureString(temp_s, Content).Width;
                                if (i == textBox_footer.Text.Length - 1)
                                {
                                    graph.DrawString(temp_s, Content, brush, 40, pos);
                                }
                                if (line_width > 748f)
                                {
                                    graph.DrawString(temp_s, Content, brush, 40, pos);
                                    pos = Content.GetHeight(graph) + pos;
                                    temp_s = "";

                                }
                            }
                            Marshal.FreeHGlobal((IntPtr)b);

                        }
                    }
                    // The first page is always labelled Page 1; continuation pages number
                    // themselves from the page counters.
                    int Page_num = 1;
                    graph.DrawString("Page  " + Page_num, Content, brush, 720, 1070);
                    break;
            }
        }
        private void RX_Buffer_Reset()
        {
            // Returns the receive, download and upload state to idle. The committed records,
            // Permanent_TraceDataBuffer_Pointer and TraceTotal are left alone.
            RxDataBuffer_Pointer = 0;
            Temporary_TraceDataBuffer_Pointer = 0;
            TraceDownloaded = 0;
            TraceInDevice = 0;
            Trace_selected_for_Upload = 0;
            Trace_left_for_Upload = 0;
            uart_status = UART_STATUS_IDLE;
        }
        #endregion
        #region ---------------------------------------------------------------------------
        private void pictureBox_traceFigure_gridClean(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Used when Clean_On is set, so the picture shows white with no grid.
            g.Clear(System.Drawing.Color.White);
        }

        private void button_display_Click(object sender, EventArgs e)
        {
            Int32 queued = 0;
            // Takes the first three checked rows in list order and ignores later checks. Example:
            // rows 2, 5, 6 and 9 checked puts 2, 5 and 6 into slots 0, 1 and 2.
            for (int i = 0; i < listBox_trace.Items.Count && queued < 3; i++)
            {
                if (listBox_trace.GetItemChecked(i))
                {
                    // Copies the record into block `queued` so the slot can draw from a fixed
                    // place even if the list changes.
                    Array.Copy(TraceDataBuffer, i * 222, Trace_Pixel_Queue, queued * 222, 222);
                    // The row index is stored plus one, so 0 can keep meaning empty.
                    Trace_Name_Queue[queued] = i + 1;
                    Trace_Address_Queue[queued] = queued;
                    Trace_Color_Queue[queued] = queued;
                    Trace_Yposition_Queue[queued] = this.pictureBox_traceFigure.Height / 2;
                    queued++;
                }
            }
            // Nothing checked leaves the current picture as it is.
            if (queued == 0)
            {
                MessageBox.Show("Please Make Selection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Clearing the unused slots also removes a live trace from view. The next live
                // record takes the first empty slot again.
                for (int i = queued; i < 4; i++)
                {
                    Trace_Name_Queue[i] = 0;
                    Trace_Address_Queue[i] = -1;
                }
                // Turns drawing on and enables middle-click rotation and dragging.
                Clean_On = false;
                Show_SavedTrace = true;
                pictureBox_traceFigure.Refresh();
            }
        }

        private void pictureBox_traceFigure_show(object sender, PaintEventArgs e)
        {
            // Nothing but white is drawn while Clean_On is set, so stale slots never show after a
            // clear.
            if (Clean_On)
            {
                pictureBox_traceFigure_gridClean(sender, e);
                return;
            }
            Graphics g = e.Graphics;
            Int32 width = this.pictureBox_traceFigure.Width;
            Int32 height = this.pictureBox_traceFigure.Height;
            // 512 / 128 gives 4 pixels per point, so the 128 points span x 0 to 508.
            Int32 pixel_width = width / 128;
            g.Clear(System.Drawing.Color.White);
            Pen grid_pen = PenSelection(3, 1, DashStyle.Dot);
            // Seven dotted black lines each way divide the picture into eighths, for example x 64,
            // 128 and on up to 448 on a 512-wide picture.
            for (int i = 1; i < 8; i++)
            {
                g.DrawLine(grid_pen, i * width / 8, 0, i * width / 8, height);
                g.DrawLine(grid_pen, 0, i * height / 8, width, i * height / 8);
            }
            // Slots are drawn from 3 down to 0, so the front slot lands on top of the others.
            for (int q = 3; q >= 0; q--)
            {
                if (Trace_Name_Queue[q] != 0)
                {
                    Point[] points = new Point[128];
                    for (int p = 0; p < 128; p++)
                    {
                        if (Trace_Name_Queue[q] == -1)
                        {
                            // A live point p is drawn at (p - 24) * 3 below the baseline. Example:
                            // baseline 135, point 30 gives y 153.
                            points[p] = new Point(p * pixel_width, (Live_Trace_Pixal[p] - 24) * 3 + Trace_Yposition_Queue[q]);
                        }
                        else
                        {
                            // A saved point runs the other way, (24 - p) * 3. Example: baseline
                            // 135, point 30 gives y 117. Points start at byte 93 of the slot's
                            // block.
                            points[p] = new Point(p * pixel_width, (24 - Trace_Pixel_Queue[p + Trace_Address_Queue[q] * 222 + 93]) * 3 + Trace_Yposition_Queue[q]);
                        }
                    }
                    // The front slot gets a 3-pixel pen and the others a 1-pixel pen, in the
                    // slot's colour.
                    g.DrawLines(PenSelection(Trace_Color_Queue[q], q == 0 ? 3 : 1, DashStyle.Solid), points);
                }
            }
            if (Trace_Name_Queue[0] != 0)
            {
                // The front trace is labelled "Live" or "No." plus byte 6 of its record, drawn 20
                // pixels above its baseline.
                String front_name = Trace_Name_Queue[0] == -1 ? "Live" : "No." + Trace_Pixel_Queue[Trace_Address_Queue[0] * 222 + 6];
                g.DrawString(front_name, this.Font, new SolidBrush(PenSelection(Trace_Color_Queue[0], 1, DashStyle.Solid).Color), 2, Trace_Yposition_Queue[0] - 20);
                if (Trace_Name_Queue[0] > 0)
                {
                    Int32 front = Trace_Address_Queue[0] * 222;
                    label_ShowTraceDetails.Text = front_name + "   " + TraceDetails(Trace_Pixel_Queue, front);
                    // The range label for a saved front record comes from its bytes 14 and 15,
                    // high byte first, mapped back to a combo entry. Example: 4 and 64 give 1088,
                    // which is index 6 for devices 1 and 5 and shows the seventh entry.
                    label_ShowTraceRange.Text = "Range: " + comboBox_LiveTrace_RangeSel.Items[Index_Selection(Trace_Pixel_Queue[front + 14] * 256 + Trace_Pixel_Queue[front + 15])];
                }
            }
            // The cursor uses the live settings from the combo box and the VP box unless a saved
            // record is in front, in which case that record's range and VP are used.
            if (Moving_Cursor && Trace_Name_Queue[0] != 0)
            {
                Int32 range = Range_Selection(comboBox_LiveTrace_RangeSel.SelectedIndex);
                Int32 vp = (Int32)numericUpDown_LiveTraceVP.Value;
                if (Trace_Name_Queue[0] > 0)
                {
                    Int32 address = Trace_Address_Queue[0] * 222;
                    range = Trace_Pixel_Queue[address + 14] * 256 + Trace_Pixel_Queue[address + 15];
                    vp = Trace_Pixel_Queue[address + 17];
                }
                // The cursor sits at scroll value × 4 pixels, in step with the drawn points.
                Int32 x = hScrollBar_TracePosition.Value * pixel_width;
                // Example: range 1088, VP 67, position 64 gives 1088 * 0.15 * 67 / 100 * 64 / 128
                // = 54.672, shown as "54.7 m".
                double distance = range * 0.15 * vp / 100 * hScrollBar_TracePosition.Value / 128;
                g.DrawLine(PenSelection(3, 1, DashStyle.Dash), x, 0, x, height);
                g.DrawString(distance.ToString("0.0") + " m", this.Font, Brushes.Black, x + 2, 2);
            }
        }

        private void checkedListBox_TX_Device_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the change, so the count is corrected for the toggled row, as
            // in the text-result list.
            if (this.listBox_trace.Items.Count != 0)
            {
                int singel_item_num = 0;
                for (int i = 0; i < listBox_trace.Items.Count; i++)
                {
                    if (listBox_trace.GetItemChecked(i))
                    {
                        singel_item_num = singel_item_num + 1;
                    }
                }
                if (listBox_trace.GetItemChecked(e.Index) == true)
                {
                    singel_item_num = singel_item_num - 1;
                }
                else
                {
                    singel_item_num = singel_item_num + 1;
                }
                this.label_selected_trace.Text = "";
                this.label_selected_trace.Text = singel_item_num + " SELECTED";
            }
            else
            {
                this.label_selected_trace.Text = "";
            }
        }

        private void checkBox_TraceList_CheckedChanged(object sender, EventArgs e)
        {
            // Checks or clears every trace row. The per-row ItemCheck updates are then replaced by
            // the final count or an empty label.
            if (this.checkBox_TraceList.Checked == true)
            {
                for (int i = 0; i < listBox_trace.Items.Count; i++)
                {
                    this.listBox_trace.SetItemChecked(i, true);
                }
                this.label_selected_trace.Text = "";
                this.label_selected_trace.Text = listBox_trace.Items.Count + " SELECTED";
            }
            else
            {
                for (int i = 0; i < listBox_trace.Items.Count; i++)
                {

                    this.listBox_trace.SetItemChecked(i, false);
                }
                this.label_selected_trace.Text = "";
            }
        }

        private void hScrollBar_TracePosition_Scroll(object sender, ScrollEventArgs e)
        {
            // Once set, the cursor stays on until a clear or a device switch.
            Moving_Cursor = true;
            pictureBox_traceFigure.Refresh();
        }

        private void Cusor_Moving_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                // Keeps to the scroll bar's 1 to 127 range. A value set here raises no Scroll
                // event, so the flag and repaint are done directly below.
                if (hScrollBar_TracePosition.Value != 127)
                {
                    hScrollBar_TracePosition.Value = hScrollBar_TracePosition.Value + 1;
                }
            }
            else
            {
                if (hScrollBar_TracePosition.Value != 1)
                {
                    hScrollBar_TracePosition.Value = hScrollBar_TracePosition.Value - 1;
                }
            }
            Moving_Cursor = true;
            pictureBox_traceFigure.Refresh();
        }




        private Pen PenSelection(int pen_number, float pen_size, System.Drawing.Drawing2D.DashStyle style)
        {
            Pen returned_pen;
            // A new Pen is built on every call. Any number other than 0, 1 or 2 gives black.
            switch (pen_number)
            {
                case (0):
                    returned_pen = new Pen(System.Drawing.Color.Red);
                    returned_pen.Width = pen_size;
                    returned_pen.DashStyle = style;
                    break;
                case (1):
                    returned_pen = new Pen(System.Drawing.Color.YellowGreen);
                    returned_pen.Width = pen_size;
                    returned_pen.DashStyle = style;
                    break;
                case (2):
                    returned_pen = new Pen(System.Drawing.Color.Blue);
                    returned_pen.Width = pen_size;
                    returned_pen.DashStyle = style;
                    break;
                case (3):
                default:
                    returned_pen = new Pen(System.Drawing.Color.Black);
                    returned_pen.Width = pen_size;
                    returned_pen.DashStyle = style;
                    break;
            }
            return returned_pen;
        }
        #endregion
        #region BIN File Save&Load for TXserials
        private void SaveBinFileForTxSerials()
        {
            // Saving requires at least one checked trace. Only checked records are written, in
            // list order.
            if (listBox_trace.Items.Count != 0)
            {
                int singel_item_num = 0;
                Int32 trace_pointer;
                for (int i = 0; i < listBox_trace.Items.Count; i++)
                {
                    if (listBox_trace.GetItemChecked(i))
                    {
                        singel_item_num = singel_item_num + 1;
                    }
                }
                if (singel_item_num > 0)
                {
                    SaveFileDialog sFD = new SaveFileDialog();
                    sFD.Filter = "Binary file (*.Bin)|*.bin";
                    sFD.Title = "Save Database";
                    DateTime timeandreport = DateTime.Now;
                    {
                        // The default file name is the device name followed by hour, minute and
                        // date separated by underscores.
                        sFD.FileName = DEVICE_NAME + timeandreport.ToString("HH_mm_dd_MM_yyyy");
                    }
                    if (sFD.ShowDialog() == DialogResult.OK)
                    {
                        StreamWriter sw;
                        sw = new StreamWriter(sFD.FileName);
                        // DEVICE_NAME goes on the first line so LoadBinFileForTxSerials can check
                        // it. The records follow with no separators.
                        sw.Write(DEVICE_NAME);
                        sw.Write('\n');
                        int counter = 0;                    
                        for (int i = 0; i <= listBox_trace.Items.Count - 1; i++)
                        {
                            if (listBox_trace.GetItemChecked(i))
                            {
                                char[] trace_data_for_save = new char[222];
                                for (int k = 0; k < 222; k++)
                                {
                                    // Each byte becomes a char of the same value so the record can
                                    // pass through StreamWriter. LoadBinFileForTxSerials reads
                                    // chars with StreamReader and casts them back to bytes.
                                    trace_data_for_save[k] = (char)TraceDataBuffer[(trace_pointer = k + counter)];
                                }

                                sw.Write(trace_data_for_save, 0, 222);


                            }
                            // Advances for every row, checked or not, so counter always equals i *
                            // 222, the offset of row i.
                            counter = counter + 222;
                        }

                       
                        sw.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Please make selection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            else
            {
                MessageBox.Show("Error:No trace data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //One list item a record: No., Time and Date
        private void StructureDataBaseForTxSerial()
        {
            // Rebuilds the list from records 0 to TraceTotal - 1, so earlier checks and the
            // selection count are lost.
            listBox_trace.Items.Clear();
            label_selected_trace.Text = "";
            for (int i = 0; i < TraceTotal; i++)
            {
                Int32 r = i * 222;
                // Each row shows the record number right-aligned in 3 places, the time as hh:mm:ss
                // from bytes 9, 8, 7, and the date from bytes 11 to 13. Example: number 7 at
                // 14:30:05 starts "  7 14:30:05".
                listBox_trace.Items.Add(String.Format("{0,3} {1:D2}:{2:D2}:{3:D2}    {4:D2}/{5:D2}/{6:D2}", TraceDataBuffer[r + 6], TraceDataBuffer[r + 9], TraceDataBuffer[r + 8], TraceDataBuffer[r + 7], TraceDataBuffer[r + 11], TraceDataBuffer[r + 12], TraceDataBuffer[r + 13]));
            }
        }
        private void LoadBinFileForTxSerials()
        {
            OpenFileDialog oFD = new OpenFileDialog();
            oFD.Filter = "Binary file (*.Bin)|*.bin";
            oFD.Title = "Load Database";
            if (oFD.ShowDialog() == DialogResult.OK)
            {

                StreamReader sr;
                sr = new StreamReader(oFD.FileName);
                // The first line must equal DEVICE_NAME, so files from another device are refused.
                if (sr.ReadLine() == DEVICE_NAME)
                {
                    Char[] file_data = new Char[1024 * 1024];
                    Int32 Counter = 0;
                    if (!sr.EndOfStream)
                    {
                        do
                        {
                            // Reads one char at a time to the end of the file. Counter ends as the
                            // number of chars after the first line.
                            sr.Read(file_data, Counter, 1);
                            Counter++;

                        } while (!sr.EndOfStream);
                    }
                    // Loaded records are appended after the committed ones rather than replacing
                    // them.
                    Temporary_TraceDataBuffer_Pointer = Permanent_TraceDataBuffer_Pointer;
                    // The length must be a whole number of records greater than zero. Example: 444
                    // chars is 2 records; 445 is refused.
                    if (((Counter - (Counter / 222) * 222) == 0) && (Counter > 0))                 //Check record length//
                    {
                        Int32 trace_to_add = Counter / 222;
                        Int32 i = 0;
                        Int32 j;
                        for (; i < trace_to_add; i++)
                        {
                            // Every record must begin with 0x10 0x3E. The first one that does not
                            // stops the scan early and leaves i below trace_to_add.
                            if ((Byte)file_data[i * 222] != 0x10 || (Byte)file_data[i * 222 + 1] != 0x3E) break;
                        }
                        if (i == trace_to_add)                                  //check record format//
                        {
                            for (j = 0; j < Counter; j++)
                            {
                                TraceDataBuffer[Temporary_TraceDataBuffer_Pointer++] = (Byte)file_data[j];
                            }
                            // The new records are committed and counted only after both checks
                            // pass, and then the list is rebuilt to include them.
                            Permanent_TraceDataBuffer_Pointer = Temporary_TraceDataBuffer_Pointer;
                            TraceTotal += (UInt32)trace_to_add;
                            /*generate file structure*/

                            StructureDataBaseForTxSerial();
                        }
                        else
                        {
                            MessageBox.Show("Error:Wrong Data Format!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error:Wrong Data Format!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Error:Wrong Data Format!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                sr.Close();
            }
        }

        #endregion
        #region BMP print and save&export
        /********************************************************************/
        private unsafe void printDocument_PrintProcessForTxSerial(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws one page: the address block, the labels of the current picture, a snapshot of
            // pictureBox_traceFigure, then the footer. HasMorePages is never set.
            Graphics graph = e.Graphics;
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(System.Drawing.Color.Black);
            pen.Width = 1;
            System.Drawing.Font Title = new System.Drawing.Font("Times New Roman", 30, FontStyle.Underline);
            System.Drawing.Font address = new System.Drawing.Font("Courier New", 18, FontStyle.Regular);
            System.Drawing.Font Content = new System.Drawing.Font("Times New Roman", 12);
            // Same logo scaling as the text-result report: wider than 336.6 pixels is scaled to
            // 336.6, otherwise drawn at its own size.
            if (pictureBox_logo.Image != null)
            {
                if (pictureBox_logo.Image.Width > 336.6)
                {
                    double size_ratio = 336.6 / pictureBox_logo.Image.Width;
                    graph.DrawImage(pictureBox_logo.Image, 40, 45, 336.6f, pictureBox_logo.Image.Height * (float)size_ratio);// if the size larger than the preset size
                }
                else
                {
                    graph.DrawImage(pictureBox_logo.Image, 40, 45);
                }
            }
            else
            {
                graph.DrawString(textBox_name.Text, Title, brush, 40, 45);
            }
            if (textBox_street2.Text != "")
            {
				graph.DrawString("\n" + textBox_street1.Text + "\n" + textBox_street2.Text + "\n" + textBox_citytown.Text + "\n" + textBox_country.Text + "\n" + textBox_postcode.Text + "\n\n\n", address, brush, 40, 93);

			}
            else
            {
                graph.DrawString("\n" + textBox_street1.Text + "\n" + textBox_citytown.Text + "\n" + textBox_country.Text + "\n" + textBox_postcode.Text + "\n\n\n", address, brush, 40, 93);
            }
            // Eight address-font lines below y 93, where the title block starts.
            float pos = address.GetHeight(graph) * 8 + 93;
            DateTime dt = dateTimePicker1.Value;
			graph.DrawString("\n" + "\n" + "\n" + DEVICE_NAME + "- Test Results" + "\n" + "Report at  " + dt.ToString() + "\n" + "\n", Content, brush, 40, pos);
			pos = Content.GetHeight(graph) * 7 + pos;

            /*****************************************************/
            /*service to print bmp on the paper*/
            int bitmapHeight, bitmapWidth;
            bitmapWidth = pictureBox_traceFigure.Width;
            bitmapHeight = pictureBox_traceFigure.Height;
            // DrawToBitmap renders the control as it paints now, so the report shows the traces,
            // baselines and cursor exactly as on screen.
            System.Drawing.Bitmap bitmapField = new System.Drawing.Bitmap(bitmapWidth, bitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            System.Drawing.Rectangle displayRectangle = new System.Drawing.Rectangle(0, 0, bitmapWidth, bitmapHeight);
            pictureBox_traceFigure.DrawToBitmap(bitmapField, displayRectangle);
            MemoryStream ms = new MemoryStream();
            bitmapField.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            // Scales the snapshot to 728 wide. Example: 512 by 270 gives a ratio of 1.421875 and a
            // drawn height of about 383.9.
            double bitmap_ratio = 728f / System.Drawing.Image.FromStream(ms).Width;
            float bitmapfiledraw_high = System.Drawing.Image.FromStream(ms).Height * (float)bitmap_ratio;
            graph.DrawString(label_ShowTraceDetails.Text + "\n", Content, brush, 50, pos);
            pos = Content.GetHeight(graph) + pos;
            graph.DrawString(label_ShowLiveTraceDetails.Text + "\n", Content, brush, 50, pos);
            pos = Content.GetHeight(graph) + pos;
            float pos_width = graph.MeasureString(label_ShowTraceRange.Text, Content).Width;
            // The range label is right-aligned to x 778, the right edge of the image.
            graph.DrawString(label_ShowTraceRange.Text + "\n", Content, brush, 778 - pos_width, pos);
            pos = Content.GetHeight(graph) + pos;
			graph.DrawImage(System.Drawing.Image.FromStream(ms), 50, pos, 728, bitmapfiledraw_high);
            /*******************************************************/
            /*Footer Area*/
            if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
            {
                // The footer starts one line below the bottom of the image, then wraps as in the
                // text-result report.
                pos = Content.GetHeight(graph) + pos + bitmapfiledraw_high;
                string temp_s = "";
                sbyte* b = (sbyte*)Marshal.StringToHGlobalAnsi(textBox_footer.Text);
                for (int i = 0; i < textBox_footer.Text.Length; i++)
                {

                    string letter = new string(b, i, 1);
                    temp_s = temp_s + letter;
                    float line_width = graph.MeasureString(temp_s, Content).Width;
                    if (i == textBox_footer.Text.Length - 1)
                    {
                        graph.DrawString(temp_s, Content, brush, 40, pos);
                    }
                    if (line_width > 748)
                    {
                        graph.DrawString(temp_s, Content, brush, 40, pos);
                        pos = Content.GetHeight(graph) + pos;
                        temp_s = "";

                    }
                }
                Marshal.FreeHGlobal((IntPtr)b);

            }
            /*******************************************************/
        }

        private void PdfExportForTxSerials()
        {

            // Exports whatever the trace picture currently shows; no selection is required.
            SaveFileDialog sFD = new SaveFileDialog();
            sFD.Filter = "Pdf Document (*.pdf)|*.pdf";
            sFD.Title = "PDF Export";
            DateTime timeandreport = DateTime.Now;
            {
                sFD.FileName = DEVICE_NAME + timeandreport.ToString("HHmm_ddMMyyyy");
            }
            if (sFD.ShowDialog() == DialogResult.OK)
            {
                Document doc = new Document();
                // Page size is set before the writer opens the document, so every page is A4.
                doc.SetPageSize(PageSize.A4);
                PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(sFD.FileName, FileMode.Create));
                doc.Open();

                iTextSharp.text.Font Title = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 30, iTextSharp.text.Font.UNDERLINE);
                Title.SetColor(0, 0, 0);
                iTextSharp.text.Font SUBTitle1 = new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 18, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(1, 1, 1));
                iTextSharp.text.Font SUBTitle2 = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(1, 1, 1));
                Paragraph pra = new Paragraph();
                Phrase phrase = new Phrase();
                // A logo replaces the customer name, scaled the same way as in the text-result
                // export.
                if (pictureBox_logo.Image != null)
                {
                    MemoryStream ms = new MemoryStream();
                    pictureBox_logo.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(ms.GetBuffer());
                    if (pictureBox_logo.Image.Width > 230)
                    {
                        logo.ScalePercent(23400 / (float)pictureBox_logo.Image.Width);
                    }
                    else
                    {
                        logo.ScalePercent(80f);
                    }

                    pra.Add(logo);
                }
                else
                {
                    /*Name*/
                    Chunk name = new Chunk(textBox_name.Text, Title);
                    phrase.Add(name);
                }
                /*Address*/
                Chunk street1 = new Chunk("\n\n\n" + textBox_street1.Text + "\n", SUBTitle1);
                phrase.Add(street1);
                if (textBox_street2.Text != "")
                {
                    Chunk street2 = new Chunk(textBox_street2.Text + "\n", SUBTitle1);
                    phrase.Add(street2);
                }
                if (textBox_citytown.Text != "")
                {
                    Chunk citytown = new Chunk(textBox_citytown.Text + "\n", SUBTitle1);
                    phrase.Add(citytown);
                }
                else
                {
                    phrase.Add(new Chunk("\n" , SUBTitle1));
                }
                if (textBox_country.Text != "")
                {
                    Chunk country = new Chunk(textBox_country.Text + "\n", SUBTitle1);
                    phrase.Add(country);
                }
                else
                {
                    phrase.Add(new Chunk("\n" , SUBTitle1));
                }
                if (textBox_postcode.Text != "")
                {
                    Chunk postcode = new Chunk(textBox_postcode.Text + "\n\n\n", SUBTitle1);
                    phrase.Add(postcode);
                }
                else
                {
                    phrase.Add(new Chunk("\n\n\n" , SUBTitle1));
                }
                Chunk site = new Chunk("\n\n\n" + DEVICE_NAME + " - Test Results" + "\n", SUBTitle2);
                phrase.Add(site);

                DateTime dt = dateTimePicker1.Value;
                Chunk generateTime = new Chunk("Report at  " + dt.ToString() + "\n" + "\n" + "\n", SUBTitle2);
                phrase.Add(generateTime);

                /*graph*/
                Chunk title1 = new Chunk("        " + label_ShowTraceDetails.Text + "\n", SUBTitle2);
                // The details of the front saved trace and of the live trace each go on their own
                // line above the picture.
                phrase.Add(title1);
                Chunk title2 = new Chunk("        " + label_ShowLiveTraceDetails.Text + "\n", SUBTitle2);
                phrase.Add(title2);
                // Leading spaces push the range text toward the right, over the right side of the
                // picture.
                Chunk title3 = new Chunk("                                                                                                       " + label_ShowTraceRange.Text + "\n", SUBTitle2);
                phrase.Add(title3);

                MemoryStream trace_ms = new MemoryStream();
                int bitmapHeight, bitmapWidth;
                bitmapWidth = pictureBox_traceFigure.Width;
                bitmapHeight = pictureBox_traceFigure.Height;
                System.Drawing.Bitmap bitmapField = new System.Drawing.Bitmap(bitmapWidth, bitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                System.Drawing.Rectangle displayRectangle = new System.Drawing.Rectangle(0, 0, bitmapWidth, bitmapHeight);
                // Snapshot of the picture as currently painted, encoded as BMP in memory for
                // iTextSharp.
                pictureBox_traceFigure.DrawToBitmap(bitmapField, displayRectangle);
                bitmapField.Save(trace_ms, System.Drawing.Imaging.ImageFormat.Bmp);
                iTextSharp.text.Image trace_image = iTextSharp.text.Image.GetInstance(trace_ms.GetBuffer());
                trace_image.Alignment = Element.ALIGN_CENTER;
                // Scales the picture to 494 points wide. Example: a 512-pixel picture gives 96.48
                // percent.
                trace_image.ScalePercent(49400 / (float)bitmapWidth);


                pra.Add(phrase);
                pra.Add(trace_image);
                // The footer is added only when it holds user text rather than the grey
                // placeholder.
                if (textBox_footer.ForeColor != System.Drawing.SystemColors.InactiveCaption)
                {
                    pra.Add(new Chunk("\n" + "\n" + textBox_footer.Text, SUBTitle2));
                }
                doc.Add(pra);
                doc.Close();

                MessageBox.Show("Export Successfully!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        private void pictureBox_traceFigure_MouseClick(object sender, MouseEventArgs e)
        {
            // A middle click brings the next occupied slot to the front, but only while traces are
            // shown and not cleared.
            if (e.Button == MouseButtons.Middle)
            {
                if (Clean_On == false)
                {
                    if (Show_SavedTrace == true)
                    {
                        DisplayBufferSwap();
                        pictureBox_traceFigure.Refresh();
                    }
                }
            }
        }

        private void pictureBox_traceFigure_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a baseline drag only if it lands within 10 pixels above or below
            // the front trace at the clicked column.
            if (e.Button == MouseButtons.Left)
            {
                if (Show_SavedTrace == true)
                {
                    Int32 Y_AxisPix, Pix_num, i;
                    Int32 pixel_width = this.pictureBox_traceFigure.Width / 128;
                    // The column is the press x divided by the pixel width, clamped to 0 to 127
                    // and kept in Pixel_Num for MouseMove.
                    Pix_num = e.X / pixel_width;
                    Pixel_Num = Pix_num;
                    if (Pix_num < 0)
                    {
                        Pixel_Num = 0;
                    }
                    else if (Pix_num > 127)
                    {
                        Pixel_Num = 127;
                    }
                    Y_AxisPix = 0;
					i = Trace_Name_Queue[0];
					if (i == -1)
					{
						// Same mapping as the paint handler, so the hit test matches the drawn
						// curve: live points drop with value and saved points rise.
						Y_AxisPix = (Live_Trace_Pixal[Pixel_Num] - 24) * 3 + Trace_Yposition_Queue[0];
					}
					else if (i > 0)
					{
						Y_AxisPix = (24 - Trace_Pixel_Queue[Pixel_Num + Trace_Address_Queue[0] * 222 + 93]) * 3 + Trace_Yposition_Queue[0];
					}
					// Example: the front saved trace at point value 30 with baseline 135 is drawn
					// at y 117, so presses between y 108 and 126 start a drag.
					if (e.Y > Y_AxisPix - 10 && e.Y < Y_AxisPix + 10)
					{
						Y_Axis_Moving = true;
					}
				}
			}
		}

		private void pictureBox_traceFigure_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the left button ends any drag, whether or not one had started.
			if (e.Button == MouseButtons.Left)
			{
				Y_Axis_Moving = false;
			}
		}

		private void pictureBox_traceFigure_MouseMove(object sender, MouseEventArgs e)
		{
			if (Y_Axis_Moving == true)
			{
				if (Show_SavedTrace == true)
				{
					Int32 Y_AxisPix_On, i, Y_AxisPix_high;
					// Drags are honoured only between 1/16 and 15/16 of the height, which is y 16
					// to 253 for a 270-pixel picture.
					Int32 Y_Axis_high = this.pictureBox_traceFigure.Height * 15 / 16;
					if (e.Y <= Y_Axis_high)
					{
						Y_AxisPix_high = this.pictureBox_traceFigure.Height / 16;
						if (e.Y >= Y_AxisPix_high)
						{
							i = Trace_Name_Queue[0];
							if (i == -1)
							{
								// Inverts the drawing formula so the grabbed point sits under the
								// pointer. Example: saved point 30 with the pointer at y 100 gives
								// baseline (30 - 24) * 3 + 100 = 118, and the point is then drawn
								// at (24 - 30) * 3 + 118 = 100.
								Y_AxisPix_On = (24 - Live_Trace_Pixal[Pixel_Num]) * 3 + e.Y;
								Trace_Yposition_Queue[0] = Y_AxisPix_On;
							}
							else if (i > 0)
							{
								Y_AxisPix_On = (Trace_Pixel_Queue[Pixel_Num + Trace_Address_Queue[0] * 222 + 93] - 24) * 3 + e.Y;
								Trace_Yposition_Queue[0] = Y_AxisPix_On;

							}
							pictureBox_traceFigure.Refresh();
						}
					}
				}
			}
		}

		private void button_trace_clear_Click(object sender, EventArgs e)
		{
			// Only the display state is reset. The records, the list and the slot contents stay,
			// and Trace Display or the next live record shows traces again.
			Clean_On = true;
			LiveTrace_On = false;
			Show_SavedTrace = false;
			Moving_Cursor = false;
			Y_Axis_Moving = false;
			label_ShowTraceDetails.Text = "";
			label_ShowTraceRange.Text = "";
			label_ShowLiveTraceDetails.Text = "";
			pictureBox_traceFigure.Refresh();
		}
		private Int32 Range_Selection(Int32 index)
		{
			Int32 range_selected = 0;
			// Maps a range combo index to the value stored in record bytes 14 and 15. After
			// subtracting 1, devices 1 and 5 use the first table and 2 and 3 the second; devices 0
			// and 4 get 0. Example: device 1, index 6 gives 1088.
			switch (selected_device - 1)
			{
				case (0):   //TX Ranger
                case (4):   //TX Ranger Edge
					switch (index)
					{
						case (0x00):
							range_selected = 17; break;
						case (0x01):
							range_selected = 34; break;
						case (0x02):
							range_selected = 68; break;
						case (0x03):
							range_selected = 136; break;
						case (0x04):
							range_selected = 272; break;
						case (0x05):
							range_selected = 544; break;
						case (0x06):
							range_selected = 1088; break;
						case (0x07):
							range_selected = 2176; break;
						case (0x08):
							range_selected = 4352; break;
						case (0x09):
							range_selected = 8704; break;
						case (0x0A):
							range_selected = 17408; break;
						// Indices beyond the table fall back to the first entry.
						default:
							range_selected = 17; break;

					}
					break;
				// The second table covers the eleven entries that TDR_Device_Setup_LongRange puts
				// in the combo box.
				case (1):   //TX 6000
				case (2):   //TDR 510
					switch (index)
					{
						case (0x00):
							range_selected = 52; break;
						case (0x01):
							range_selected = 104; break;
						case (0x02):
							range_selected = 208; break;
						case (0x03):
							range_selected = 416; break;
						case (0x04):
							range_selected = 832; break;
						case (0x05):
							range_selected = 1670; break;
						case (0x06):
							range_selected = 3300; break;
						case (0x07):
							range_selected = 6700; break;
						case (0x08):
							range_selected = 13300; break;
						case (0x09):
							range_selected = 26700; break;
						case (0x0A):
							range_selected = 53000; break;
						default:
							range_selected = 52; break;
					}
					break;
			}
			return range_selected;
		}

		private Int32 Index_Selection(Int32 range)
		{
			Int32 Index_selected = 0;
			// Inverse of Range_Selection, used to pick the combo entry for a stored record.
			// Example: 3300 on device 2 gives 6. Values not in the table, and devices 0 and 4,
			// give 0.
			switch (selected_device - 1)
			{
				case (0):   //TX Ranger
				case (4):   //TX Ranger Edge
					switch (range)
					{
						case (17):
							Index_selected = 0x00; break;
						case (34):
							Index_selected = 0x01; break;
						case (68):
							Index_selected = 0x02; break;
						case (136):
							Index_selected = 0x03; break;
						case (272):
							Index_selected = 0x04; break;
						case (544):
							Index_selected = 0x05; break;
						case (1088):
							Index_selected = 0x06; break;
						case (2176):
							Index_selected = 0x07; break;
						case (4352):
							Index_selected = 0x08; break;
					}
					break;
				case (1):   //TX 6000
				case (2):   //TDR 510
					switch (range)
					{
						case (52):
							Index_selected = 0x00; break;
						case (104):
							Index_selected = 0x01; break;
						case (208):
							Index_selected = 0x02; break;
						case (416):
							Index_selected = 0x03; break;
						case (832):
							Index_selected = 0x04; break;
						case (1670):
							Index_selected = 0x05; break;
						case (3300):
							Index_selected = 0x06; break;
						case (6700):
							Index_selected = 0x07; break;
						case (13300):
							Index_selected = 0x08; break;
						case (26700):
							Index_selected = 0x09; break;
						case (53000):
							Index_selected = 0x0A; break;
					}
					break;
			}

			return Index_selected;
		}

		#region Live trace
		private void numericUpDown_LiveTraceVP_ValueChanged(object sender, EventArgs e)
		{
			// Repaints so the cursor distance picks up the new VP when the live trace is in front.
			pictureBox_traceFigure.Refresh();
		}

		private void button_TraceUpload_Click(object sender, EventArgs e)
		{
			// An upload is refused while a live trace runs, because both use the receive buffer
			// and uart_status.
			if (Live_Trace_Continue == true)
			{
				MessageBox.Show("Please Terminate The Live Trace!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (listBox_trace.Items.Count != 0)
				{
					UInt32 singel_item_num = 0;
					for (int i = 0; i < listBox_trace.Items.Count; i++)
					{
						if (listBox_trace.GetItemChecked(i))
						{
							singel_item_num = singel_item_num + 1;
						}
					}
					if (singel_item_num != 0)
					{
						if (serialPort1.IsOpen)
						{
							// Clears the receive buffer so the first 0x76 answer is parsed from a
							// clean start.
							RxDataBuffer_Pointer = 0;
							// Both counters start equal. That equality is what tells the first
							// 0x76 answer to gather the checked rows.
							Trace_selected_for_Upload = (Int32)singel_item_num;
							Trace_left_for_Upload = (Int32)singel_item_num;
							uart_status = UART_STATUS_TRACE_UPLOAD;

							// LEN 12 gives 15 bytes, and GSC 118 is 0x76. The byte before ETX
							// carries the number of records to follow, as a single byte.
							Byte[] upload_Trace_Prompt = new Byte[15] {
							 16,62,    //SOH       
							 12,       //LEN
							 118,      //GSC
							 118,      //LSC
							 1,        //MID
							 0,        //MEXT                        
							 0,        //DATA
							 0,        //VP
							 65,67,72,86,//NAME
							 (Byte)singel_item_num,        //NUMS
							 255};     //ETX   
							serialPort1.Write(upload_Trace_Prompt, 0, upload_Trace_Prompt.Length);

						}
						else
						{
							MessageBox.Show("Please Link A Serial Port!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						MessageBox.Show("Please Make Selection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else
				{
					MessageBox.Show("Error:No Trace Data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void button_liveTrace_Click(object sender, EventArgs e)
		{
			// Stopping clears the flag and the timer. A live record already in flight is still
			// drawn, but no new request follows it.
			if (Live_Trace_Continue == true)
			{
				this.Live_Trace_Continue = false;
				this.button_liveTrace.Text = "Live Trace";
				this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
				timer_LiveTrace.Stop();
				timer_LiveTrace.Enabled = false;
				RX_Buffer_Reset();
			}
			else if (serialPort1.IsOpen == true)
			{
				// Starting sends the current configuration and arms the 3-second watchdog.
				// LiveTrace_On stays false until the first live record, so an early refusal ends
				// the loop.
				RX_Buffer_Reset();
				Live_Trace_Continue = true;
				Live_Update = false;
				LiveTrace_On = false;
				uart_status = UART_STATUS_LIVE_TRACE_CONFIG_SET;
				this.button_liveTrace.Text = "Stop";
				this.button_liveTrace.BackColor = System.Drawing.Color.Red;
				LiveTraceConfigSend();
				timer_LiveTrace.Enabled = true;
				timer_LiveTrace.Start();
			}
			else
			{
				MessageBox.Show("Please Connect A Serial Port!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void LiveTraceConfigSend()
		{
			// LEN 8 gives 11 bytes, and GSC 119 is 0x77. RANGE is the combo index, Z is the
			// impedance text (25 to 100) as a byte, and VP is 1 to 99 from the numeric box.
			Byte[] live_trace_config = new Byte[11] {
			 16,62,    //SOH
			 8,        //LEN
			 119,      //GSC
			 119,      //LSC
			 1,        //MID
			 0,        //MEXT
			 (Byte)comboBox_LiveTrace_RangeSel.SelectedIndex,   //RANGE
			 Convert.ToByte(comboBox_LiveTraceImp.Text),         //Z
			 (Byte)numericUpDown_LiveTraceVP.Value,              //VP
			 255};     //ETX
			serialPort1.Write(live_trace_config, 0, live_trace_config.Length);
		}

		private void DisplayBufferSwap()
		{

			// Rotates the occupied slots left by one so the next trace comes to the front. The
			// longest filled run decides: with four, [a,b,c,d] becomes [b,c,d,a]; with three,
			// [a,b,c] becomes [b,c,a]; with two they swap; one slot is left alone. Name, address,
			// colour and baseline move together, so each trace keeps its colour and offset.
			Int32 r = Trace_Name_Queue[3];

			if (r != 0)
			{
				Int32 pos_temp0 = Trace_Name_Queue[2];
				Int32 pos_temp1 = Trace_Name_Queue[1];
				Int32 pos_temp = Trace_Name_Queue[0];
				Trace_Name_Queue[0] = pos_temp1;
				Trace_Name_Queue[1] = pos_temp0;
				Trace_Name_Queue[2] = r;
				Trace_Name_Queue[3] = pos_temp;

				Int32 pos1_temp0 = Trace_Address_Queue[2];
				Int32 pos1_temp1 = Trace_Address_Queue[1];
				Int32 pos1_temp = Trace_Address_Queue[0];
				Trace_Address_Queue[0] = pos1_temp1;
				Trace_Address_Queue[1] = pos1_temp0;
				Trace_Address_Queue[2] = Trace_Address_Queue[3];
				Trace_Address_Queue[3] = pos1_temp;

				Int32 pos2_temp0 = Trace_Color_Queue[2];
				Int32 pos2_temp1 = Trace_Color_Queue[1];
				Int32 pos2_temp = Trace_Color_Queue[0];
				Trace_Color_Queue[0] = pos2_temp1;
				Trace_Color_Queue[1] = pos2_temp0;
				Trace_Color_Queue[2] = Trace_Color_Queue[3];
				Trace_Color_Queue[3] = pos2_temp;

				Int32 pos3_temp0 = Trace_Yposition_Queue[2];
				Int32 pos3_temp1 = Trace_Yposition_Queue[1];
				Int32 pos3_temp = Trace_Yposition_Queue[0];
				Trace_Yposition_Queue[0] = pos3_temp1;
				Trace_Yposition_Queue[1] = pos3_temp0;
				Trace_Yposition_Queue[2] = Trace_Yposition_Queue[3];
				Trace_Yposition_Queue[3] = pos3_temp;
			}
			else
			{
				// No fourth slot, so the three-slot rotation is used if slot 2 is filled.
				Int32 r1 = Trace_Name_Queue[2];
				if (r1 != 0)
				{
					Int32 pos_temp0 = Trace_Name_Queue[1];
					Int32 pos_temp = Trace_Name_Queue[0];
					Trace_Name_Queue[0] = pos_temp0;
					Trace_Name_Queue[1] = r1;
					Trace_Name_Queue[2] = pos_temp;

					Int32 pos1_temp0 = Trace_Address_Queue[1];
					Int32 pos1_temp = Trace_Address_Queue[0];
					Trace_Address_Queue[0] = pos1_temp0;
					Trace_Address_Queue[1] = Trace_Address_Queue[2];
					Trace_Address_Queue[2] = pos1_temp;

					Int32 pos2_temp0 = Trace_Color_Queue[1];
					Int32 pos2_temp = Trace_Color_Queue[0];
					Trace_Color_Queue[0] = pos2_temp0;
					Trace_Color_Queue[1] = Trace_Color_Queue[2];
					Trace_Color_Queue[2] = pos2_temp;

					Int32 pos3_temp0 = Trace_Yposition_Queue[1];
					Int32 pos3_temp = Trace_Yposition_Queue[0];
					Trace_Yposition_Queue[0] = pos3_temp0;
					Trace_Yposition_Queue[1] = Trace_Yposition_Queue[2];
					Trace_Yposition_Queue[2] = pos3_temp;
				}
				else
				{
					// Only two slots filled, so they swap.
					Int32 r2 = Trace_Name_Queue[1];
					if (r2 != 0)
					{
						Int32 pos_temp = Trace_Name_Queue[0];
						Trace_Name_Queue[0] = r2;
						Trace_Name_Queue[1] = pos_temp;

						Int32 pos1_temp = Trace_Address_Queue[0];
						Trace_Address_Queue[0] = Trace_Address_Queue[1];
						Trace_Address_Queue[1] = pos1_temp;

						Int32 pos2_temp = Trace_Color_Queue[0];
						Trace_Color_Queue[0] = Trace_Color_Queue[1];
						Trace_Color_Queue[1] = pos2_temp;

						Int32 pos3_temp = Trace_Yposition_Queue[0];
						Trace_Yposition_Queue[0] = Trace_Yposition_Queue[1];
						Trace_Yposition_Queue[1] = pos3_temp;
					}
				}
			}
		}
		#endregion

		private void ChooseRightDevice()
		{
			// The selection dialog opens with the current device already chosen, and its result is
			// read after ShowDialog returns.
			using (Device_selection Device_selection = new Device_selection())
			{
				switch (selected_device)
				{
					case (4):
						Device_selection.selected_device = 4;
						Device_selection.radioButton_lancasterpro.Checked = true;
						break;
					case (0):
						Device_selection.selected_device = 0;
						Device_selection.radioButton_rapidtrace700.Checked = true;
						break;
					case (1):
						Device_selection.selected_device = 1;
						Device_selection.radioButton_TXRanger.Checked = true;
						break;
					case (2):
						Device_selection.selected_device = 2;
						Device_selection.radioButton_TX6000.Checked = true;
						break;
					case (3):
						Device_selection.selected_device = 3;
						Device_selection.radioButton_TDR510.Checked = true;
						break;
					case (5):
						Device_selection.selected_device = 5;
						Device_selection.radioButton_rangerEDGE.Checked = true;
						break;
				}
				Device_selection.ShowDialog();
				// Keeping the same device only refreshes the label. The port, buffers and layout
				// are left as they are.
				if (Device_selection.selected_device == selected_device)
				{
					label_DeviceName.Text = DEVICE_NAME;
				}
				else
				{
					// A new choice sets the index and name, then one of three setup methods
					// switches the layout: text results, short-range traces or long-range traces.
					switch (Device_selection.selected_device)//Make a new selection
					{
						case (4):
							selected_device = 4;
							DEVICE_NAME = "Lancaster Pro ST";
							Network_Device_Setup();
							break;
						case (0):
							selected_device = 0;
							DEVICE_NAME = "Rapid Trace 700";
							Network_Device_Setup();
							break;
						case (1):
							selected_device = 1;
							DEVICE_NAME = "TX Ranger";
							TDR_Device_Setup_ShortRange();
							break;
						case (2):
							selected_device = 2;
							DEVICE_NAME = "TX 6000";
							TDR_Device_Setup_LongRange();
							break;
						case (3):
							selected_device = 3;
							DEVICE_NAME = "TDR 510";
							TDR_Device_Setup_LongRange();
							break;
						case (5):
							selected_device = 5;
							DEVICE_NAME = "TX Ranger Edge";
							TDR_Device_Setup_ShortRange();
							break;
					}
				}
			}
		}

		private void TDR_Device_Setup_ShortRange()
		{
			// Switches the window to the trace layout by hiding the text-result list and its
			// column buttons and showing the trace list and picture.
			label_DeviceName.Text = DEVICE_NAME;
			this.checkBox_seletAll_lan.Hide();
			this.res_date.Hide();
			this.res_length.Hide();
			this.res_vp.Hide();
			this.res_portid.Hide();
			this.res_wiring.Hide();
			this.res_results.Hide();
			this.checkedListBox_fromLanc.Hide();
			this.checked_counter.Hide();
			this.label_trace_no.Show();
			this.label_trace_Time.Show();
			this.label_trace_date.Show();
			this.groupBox_TraceWindow.Show();
			this.listBox_trace.Show();
			/*---------------------------------*/
			Clean_On = true;
			// Stops any live trace, clears display flags and the receive state, and closes the
			// port, so the user must link a port again after switching.
			LiveTrace_On = false;
			Show_SavedTrace = false;
			Moving_Cursor = false;
			Y_Axis_Moving = false;
			Live_Trace_Continue = false;
			this.button_liveTrace.Text = "Live Trace";
			this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
			timer_LiveTrace.Stop();
			timer_LiveTrace.Enabled = false;
			RX_Buffer_Reset();
			serialPort1.Close();
			toolStripProgressBar_downloading.Value = 0;
			label_selected_trace.Text = "";
			label_ShowTraceRange.Text = "";
			label_ShowTraceDetails.Text = "";
			label_ShowLiveTraceDetails.Text = "";
			hScrollBar_TracePosition.Value = 1;
			// Index 1 is 50 ohm in the designer's list.
			this.comboBox_LiveTraceImp.SelectedIndex = 1;/*50 ohm*/
			// Nine range entries, matching the short table of Range_Selection, with index 6
			// selected by default.
			this.comboBox_LiveTrace_RangeSel.Items.Clear();/*meter*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("2.5 m");/*2.5 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("5 m");/*5 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("10 m");/*10 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("20 m");/*20 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("40 m");/*40 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("80 m");/*80 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("160 m");/*160 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("320 m");/*320m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("640 m");/*640m*/
			this.comboBox_LiveTrace_RangeSel.SelectedIndex = 6;/*160m*/
																  /*---------------------------------*/
			this.pictureBox_traceFigure.Show();
			this.pictureBox_traceFigure.Refresh();
			// Empties the four display slots and puts each baseline in the middle of the picture.
			for (int i = 0; i < 4; i++)
			{
				Trace_Address_Queue[i] = -1;
				Trace_Name_Queue[i] = 0;
				Trace_Color_Queue[i] = i;
				Trace_Yposition_Queue[i] = this.pictureBox_traceFigure.Height / 2;

			}
		}
		private void TDR_Device_Setup_LongRange()
		{
			// Same as TDR_Device_Setup_ShortRange except the range list, which gets eleven entries
			// for the long table of Range_Selection.
			label_DeviceName.Text = DEVICE_NAME;
			this.checkBox_seletAll_lan.Hide();
			this.res_date.Hide();
			this.res_length.Hide();
			this.res_vp.Hide();
			this.res_portid.Hide();
			this.res_wiring.Hide();
			this.res_results.Hide();
			this.checkedListBox_fromLanc.Hide();
			this.checked_counter.Hide();
			this.label_trace_no.Show();
			this.label_trace_Time.Show();
			this.label_trace_date.Show();
			this.groupBox_TraceWindow.Show();
			this.listBox_trace.Show();
			/*---------------------------------*/
			Clean_On = true;
			LiveTrace_On = false;
			Show_SavedTrace = false;
			Moving_Cursor = false;
			Y_Axis_Moving = false;
			Live_Trace_Continue = false;
			this.button_liveTrace.Text = "Live Trace";
			this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
			timer_LiveTrace.Stop();
			timer_LiveTrace.Enabled = false;
			RX_Buffer_Reset();
			serialPort1.Close();
			toolStripProgressBar_downloading.Value = 0;
			label_selected_trace.Text = "";
			label_ShowTraceRange.Text = "";
			label_ShowTraceDetails.Text = "";
			label_ShowLiveTraceDetails.Text = "";
			hScrollBar_TracePosition.Value = 1;
			this.comboBox_LiveTraceImp.SelectedIndex = 1;/*50 ohm*/
			// Eleven entries, with index 6 selected by default, matching the long table of
			// Range_Selection and Index_Selection.
			this.comboBox_LiveTrace_RangeSel.Items.Clear();/*meter*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("7 m");/*7 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("15 m");/*15 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("30 m");/*30 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("60 m");/*60 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("120 m");/*120 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("250 m");/*250 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("500 m");/*500 m*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("1 km");/*1 km*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("2 km");/*2 km*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("4 km");/*4 km*/
			this.comboBox_LiveTrace_RangeSel.Items.Add("8 km");/*8 km*/
			this.comboBox_LiveTrace_RangeSel.SelectedIndex = 6;/*500m*/
																  /*---------------------------------*/
			this.pictureBox_traceFigure.Show();
			this.pictureBox_traceFigure.Refresh();
			for (int i = 0; i < 4; i++)
			{
				Trace_Address_Queue[i] = -1;
				Trace_Name_Queue[i] = 0;
				Trace_Color_Queue[i] = i;
				Trace_Yposition_Queue[i] = this.pictureBox_traceFigure.Height / 2;

			}
		}
		private void Network_Device_Setup()
		{
			// Switches to the text-result layout, which matches the designer's initial layout,
			// then clears the rows and the text buffers and closes the port.
			label_DeviceName.Text = DEVICE_NAME;
			this.label_trace_no.Hide();
			this.label_trace_Time.Hide();
			this.label_trace_date.Hide();

			this.checkBox_seletAll_lan.Show();
			this.res_date.Show();
			this.res_length.Show();
			this.res_vp.Show();
			this.res_portid.Show();
			this.res_wiring.Show();
			this.res_results.Show();
			this.checkedListBox_fromLanc.Show();
			this.checked_counter.Show();
			this.groupBox_TraceWindow.Hide();
			this.listBox_trace.Hide();
			/*---------------------------------*/
			toolStripProgressBar_downloading.Value = 0;
			// Restores the 400-step scale that SetTextCallback_lanpo counts against.
			toolStripProgressBar_downloading.Maximum = 400;
			checkedListBox_fromLanc.Items.Clear();
			this.RX_data = "";
			DataBase = "";
			this.timer_LiveTrace.Stop();
			this.timer_LiveTrace.Enabled = false;
			serialPort1.Close();
			/*---------------------------------*/

		}
		private void comboBox_LiveTraceImp_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A change while the live trace runs is sent on the next live record. A change while
			// it is stopped is simply used at the next start.
			if (Live_Trace_Continue)
			{
				Live_Update = true;
			}
			else
			{
				Live_Update = false;
			}
		}

		private void comboBox_LiveTrace_RangeSel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same rule as the impedance box: a change is only queued while the live trace runs.
			if (Live_Trace_Continue)
			{
				Live_Update = true;
			}
			else
			{
				Live_Update = false;
			}
		}
		private void timer_LiveTrace_Tick(object sender, EventArgs e)
		{
			// The timer is one-shot: each tick stops it, and only the branches that retry start it
			// again.
			timer_LiveTrace.Stop();
			timer_LiveTrace.Enabled = false;

			switch (uart_status)
			{
				// Still CONFIG_SET means no live record arrived within 3000 ms of the last
				// request. The user chooses whether to keep trying.
				case (UART_STATUS_LIVE_TRACE_CONFIG_SET):
					if (MessageBox.Show("Oops! Something Wrong! To Continue?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (serialPort1.IsOpen == true)
						{
							if (Live_Trace_Continue == true)
							{
								// A retry clears partial data and sends a plain request under a
								// new 3-second watchdog.
								RxDataBuffer_Pointer = 0;
								uart_status = UART_STATUS_LIVE_TRACE_CONFIG_SET;
								timer_LiveTrace.Enabled = true;
								timer_LiveTrace.Start();
								Byte[] get_trace_status = new Byte[7] {
												   16,62,     //SOH
										           4,		  //LEN
										           161,       //GSC    
								                   161,       //LSC    
										           1,		  //MID 
										           255};      //ETX
								serialPort1.Write(get_trace_status, 0, get_trace_status.Length);

							}
						}
						else
						{
							// The port has closed, so the live loop ends and the button returns to
							// Live Trace.
							MessageBox.Show("Please Connect A Serial Port!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.Live_Trace_Continue = false;
							this.button_liveTrace.Text = "Live Trace";
							this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
							RX_Buffer_Reset();
						}
					}
					else
					{
						this.Live_Trace_Continue = false;
						this.button_liveTrace.Text = "Live Trace";
						this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
						RX_Buffer_Reset();
					}

					break;
				// A refusal arrived. Before any live record, Live_Trace_Continue is already false,
				// so only the error is shown. During a running loop the change is reported and a
				// plain request is retried.
				case (UART_STATUS_LIVE_TRACE_CONFIG_SET_FAILED):
					if (!Live_Trace_Continue)
					{
						MessageBox.Show("Error: Request Failed! Please Check Connection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					if (serialPort1.IsOpen == true)
					{
						if (Live_Trace_Continue == true)
						{
							MessageBox.Show("Live Trace Parameter Change Failed! Please Try Again!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							RxDataBuffer_Pointer = 0;
							uart_status = UART_STATUS_LIVE_TRACE_CONFIG_SET;
							timer_LiveTrace.Enabled = true;
							timer_LiveTrace.Start();
							Byte[] get_trace_status = new Byte[7] {
												  16,62,     //SOH
										           4,		  //LEN
										           161,       //GSC    
								                   161,       //LSC    
										           1,		  //MID
										           255};      //ETX
							serialPort1.Write(get_trace_status, 0, get_trace_status.Length);

						}
						else
						{
							// The loop has ended after a refusal, so the button is reset and the
							// receive state cleared.
							this.button_liveTrace.Text = "Live Trace";
							this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
							RX_Buffer_Reset();
						}
					}
					else
					{
						MessageBox.Show("Please Connect A Serial Port!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.Live_Trace_Continue = false;
						this.button_liveTrace.Text = "Live Trace";
						this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
						RX_Buffer_Reset();
					}
					break;
			}
		}
	}

}
