/*
 * Drives the trace features of the Downloader form end to end: each test starts a form through
 * Ui.Run, links it to an instrument loaded with cable lines, then invokes the form's private
 * handlers and reads its private fields by name. The static helpers are shared by the tests:
 * Download links once and waits for the success message, List and Picture read the trace list and
 * a rendering of the figure, and Has scans a bitmap for a colour. Assertions cover user messages,
 * list and label text, the queue arrays, the raw trace buffer, and the exported PDF and printed
 * page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace LorveLor.Tests
{
    public class TraceTests
    {
        /// <summary>
        /// Each line feeds the instrument one cable; the fourth field reappears as VP 67% or VP 69%
        /// in the details label, and the date and time reappear in the trace list.
        /// </summary>
        public static readonly string[] Cables = { "60 open 6 67 2026-12-01 09:30:00", "35 short 5 69 2026-12-02 10:15:30", "500 open 8 67 2026-12-03 16:45:05" };

        public static CheckedListBox List(Ui ui)
        {
            return (CheckedListBox)Ui.Get(ui.Form, "listBox_trace");
        }

        /// <summary>
        /// Connects only when the Ui has no Instrument yet, so a test that already linked keeps its
        /// link and the cables passed here are then ignored. Messages is cleared first so the wait
        /// below can only match this download's message; the test fails if none arrives within
        /// WaitFor's default 15 seconds.
        /// </summary>
        public static void Download(Ui ui, string model, params string[] cables)
        {
            if (ui.Instrument == null)
            {
                ui.Connect(model, cables);
            }
            ui.Messages.Clear();
            ui.Click("toolStripButton_download_Click");
            Assert.True(ui.WaitFor(() => ui.Messages.Any(message => message.EndsWith("Downloaded Successfully!"))));
        }

        public static Bitmap Picture(Ui ui)
        {
            PictureBox picture = (PictureBox)Ui.Get(ui.Form, "pictureBox_traceFigure");
            // Renders what the PictureBox currently shows, at its full width and height, into a
            // new bitmap so tests can inspect its pixels.
            Bitmap bitmap = new Bitmap(picture.Width, picture.Height);
            picture.DrawToBitmap(bitmap, new Rectangle(0, 0, picture.Width, picture.Height));
            return bitmap;
        }

        /// <summary>
        /// Compares full ARGB values, so an antialiased or partly transparent shade of the colour
        /// does not count; returns on the first match, and false for a bitmap with no pixels.
        /// </summary>
        public static bool Has(Bitmap bitmap, Color color)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void DownloadListsEachTraceWithItsNumberTimeAndDate()
        {
            Ui.Run("TX Ranger", ui =>
            {
                // Before any link, download must only report the missing serial port.
                ui.Click("toolStripButton_download_Click");
                Assert.Equal("Please Link a Serial Port!", ui.Messages.Last());
                Download(ui, "TX Ranger", Cables);
                // Index 0 is the first message after Download cleared the list, trailing spaces
                // included.
                Assert.Equal("Start to Download ...        ", ui.Messages[0]);
                Assert.Equal("3 Traces are Downloaded Successfully!", ui.Messages.Last());
                // Items are numbered from 1 in load order and reformat each cable's date:
                // 2026-12-01 09:30:00 becomes item 1 with 09:30:00 and 01/12/26.
                Assert.Equal(new[] { "  1 09:30:00    01/12/26", "  2 10:15:30    02/12/26", "  3 16:45:05    03/12/26" }, List(ui).Items.Cast<string>());
                Assert.Equal(3u, (uint)Ui.Get(ui.Form, "TraceTotal"));
            });
        }

        [Fact]
        public void DisplayDrawsTheCheckedTracesWhichTheUserSwapsDragsAndClears()
        {
            Ui.Run("TX Ranger", ui =>
            {
                Download(ui, "TX Ranger", Cables);
                // With nothing checked, display only warns.
                ui.Click("button_display_Click");
                Assert.Equal("Please Make Selection!", ui.Messages.Last());
                List(ui).SetItemChecked(0, true);
                List(ui).SetItemChecked(1, true);
                ui.Click("button_display_Click");
                Bitmap shown = Picture(ui);
                // Two checked traces are drawn in two colours, and the details and range labels
                // describe trace 1.
                Assert.True(Has(shown, Color.Red));
                Assert.True(Has(shown, Color.YellowGreen));
                Assert.Equal("No.1   09:30:00  01/12/2026   VP 67%   Z 50 ohm", ((Label)Ui.Get(ui.Form, "label_ShowTraceDetails")).Text);
                Assert.Equal("Range: 160 m", ((Label)Ui.Get(ui.Form, "label_ShowTraceRange")).Text);

                PictureBox picture = (PictureBox)Ui.Get(ui.Form, "pictureBox_traceFigure");
                // The array is read before the click; the assertion after it sees the handler's
                // change only because the handler writes into this same array object.
                int[] names = (int[])Ui.Get(ui.Form, "Trace_Name_Queue");
                // A middle click on the figure reorders the name queue so trace 2 leads, and the
                // labels then follow trace 2.
                Ui.Call(ui.Form, "pictureBox_traceFigure_MouseClick", picture, new MouseEventArgs(MouseButtons.Middle, 1, 10, 10, 0));
                Assert.Equal(new[] { 2, 1, 0, 0 }, names);
                Assert.Equal("No.2   10:15:30  02/12/2026   VP 69%   Z 50 ohm", ((Label)Ui.Get(ui.Form, "label_ShowTraceDetails")).Text);
                Assert.Equal("Range: 80 m", ((Label)Ui.Get(ui.Form, "label_ShowTraceRange")).Text);

                int[] baseline = (int[])Ui.Get(ui.Form, "Trace_Yposition_Queue");
                byte[] points = (byte[])Ui.Get(ui.Form, "Trace_Pixel_Queue");
                int[] address = (int[])Ui.Get(ui.Form, "Trace_Address_Queue");
                // Works out, from the first queued trace's stored pixel byte and its baseline, a
                // screen row on that trace, so the mouse-down at that row grabs it and the drag
                // moves it.
                int y = (24 - points[10 + address[0] * 222 + 93]) * 3 + baseline[0];
                int before = baseline[0];
                Ui.Call(ui.Form, "pictureBox_traceFigure_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 40, y, 0));
                Ui.Call(ui.Form, "pictureBox_traceFigure_MouseMove", picture, new MouseEventArgs(MouseButtons.Left, 0, 40, y + 30, 0));
                // Dragging 30 pixels down moves the first trace's baseline by exactly the drag
                // distance.
                Assert.Equal(before + 30, baseline[0]);

                ((HScrollBar)Ui.Get(ui.Form, "hScrollBar_TracePosition")).Value = 10;
                // Setting Value does not raise Scroll, so the handler is invoked by hand with the
                // same position.
                Ui.Call(ui.Form, "hScrollBar_TracePosition_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbPosition, 10));
                shown = Picture(ui);
                // More than a third of column 40 being black means a vertical cursor line is drawn
                // there.
                Assert.True(Enumerable.Range(0, shown.Height).Count(row => shown.GetPixel(40, row).ToArgb() == Color.Black.ToArgb()) > shown.Height / 3, "the cursor stands at point 10");

                // After clearing, neither trace colour may remain anywhere in the figure.
                ui.Click("button_trace_clear_Click");
                shown = Picture(ui);
                Assert.False(Has(shown, Color.Red));
                Assert.False(Has(shown, Color.YellowGreen));
            });
        }

        [Fact]
        public void SaveAndOpenBringBackTheCheckedTraces()
        {
            Ui.Run("TX Ranger", ui =>
            {
                Download(ui, "TX Ranger", Cables);
                List(ui).SetItemChecked(0, true);
                List(ui).SetItemChecked(2, true);
                // The test treats TraceDataBuffer as one 222-byte record per downloaded trace, so
                // records 0 and 2 start at offsets 0 and 444.
                byte[] buffer = (byte[])Ui.Get(ui.Form, "TraceDataBuffer");
                byte[] saved = buffer.Take(222).Concat(buffer.Skip(444).Take(222)).ToArray();
                string[] items = { (string)List(ui).Items[0], (string)List(ui).Items[2] };
                ui.FileName = Ui.Temp(".bin");
                // The Ui timer answers the save dialog with FileName; only the checked traces, 0
                // and 2, are expected back.
                ui.Click("toolStripButton_SaveButton_Click");

                // Clearing all must empty the list before the file is reopened.
                ui.Click("toolStripButton_ClearALLButton_Click");
                Assert.Empty(List(ui).Items);
                ui.Click("openToolStripMenuItem_Click");
                Assert.Equal(items, List(ui).Items.Cast<string>());
                // After opening, the two saved records fill the first 444 bytes in saved order;
                // this reads the array fetched before clearing, so it holds only while the form
                // keeps that same array.
                Assert.Equal(saved, buffer.Take(444));
            });
        }

        [Fact]
        public void OpenRefusesAnotherDevicesFileAndBrokenRecords()
        {
            Ui.Run("TX Ranger", ui =>
            {
                ui.FileName = Ui.Temp(".bin");
                // One well-formed record: two header characters and 220 filler bytes, 222 in all.
                string record = "\x10>" + new string('\x01', 220);
                // Three refusals: a first line naming another model, a record one byte short, and
                // a valid record followed by a second whose first header byte differs.
                foreach (string content in new[] { "Lancaster Pro ST\n" + record, "TX Ranger\n" + record.Substring(1), "TX Ranger\n" + record + "\x20>" + record.Substring(2) })
                {
                    // Code page 28591 (ISO-8859-1) writes each char as the single byte of the same
                    // value, so the file holds the exact record bytes.
                    File.WriteAllText(ui.FileName, content, Encoding.GetEncoding(28591));
                    ui.Click("openToolStripMenuItem_Click");
                    Assert.Equal("Error:Wrong Data Format!", ui.Messages.Last());
                    ui.Messages.Clear();
                }
                // None of the refused files may leave a trace in the list.
                Assert.Empty(List(ui).Items);
                // Without an encoding this writes UTF-8, which gives the same bytes here because
                // every character is below 0x80.
                File.WriteAllText(ui.FileName, "TX Ranger\n" + record);
                ui.Click("openToolStripMenuItem_Click");
                Assert.Single(List(ui).Items);
            });
        }

        [Fact]
        public void AFrameSplitAcrossReadsIsTakenWhenItsLastPartComes()
        {
            Ui.Run("TX Ranger", ui =>
            {
                // A 222-byte record whose first 14 bytes are set, last byte is 0xFF and the rest
                // stay zero.
                byte[] record = new byte[222];
                new byte[] { 0x10, 0x3E, 219, 0x75, 0x75, 3, 7, 5, 4, 3, 0, 2, 1, 26 }.CopyTo(record, 0);
                record[221] = 0xFF;
                // A stray 0x00 and a short 8-byte frame precede the record, 231 bytes in all.
                byte[] stream = new byte[] { 0x00, 0x10, 0x3E, 5, 0x75, 0x75, 2, 1, 0xFF }.Concat(record).ToArray();
                // Split after byte 100, so the first read ends inside the record and the list must
                // stay empty until the second read of 131 bytes completes it.
                foreach (byte[] part in new[] { stream.Take(100).ToArray(), stream.Skip(100).ToArray() })
                {
                    Assert.Empty(List(ui).Items);
                    byte[] rx = (byte[])Ui.Get(ui.Form, "RxDataBuffer");
                    uint pointer = (uint)Ui.Get(ui.Form, "RxDataBuffer_Pointer");
                    // Appends the part at the current pointer and advances it before running the
                    // form's processing callback.
                    part.CopyTo(rx, pointer);
                    Ui.Set(ui.Form, "RxDataBuffer_Pointer", pointer + (uint)part.Length);
                    ui.Click("SetTextCallback_tx");
                }
                Assert.Equal(new[] { "  7 03:04:05    02/01/26" }, List(ui).Items.Cast<string>());
                // Once the frame is taken the receive pointer returns to 0.
                Assert.Equal(0u, (uint)Ui.Get(ui.Form, "RxDataBuffer_Pointer"));
            });
        }

        [Fact]
        public void ReportAndPrintCarryTheFigureAndItsLabels()
        {
            Ui.Run("TX 6000", ui =>
            {
                // On TX 6000 the 2500 cable displays as Range: 8 km.
                Download(ui, "TX 6000", "2500 open 10 67 2026-12-04 08:00:00");
                List(ui).SetItemChecked(0, true);
                ui.Click("button_display_Click");
                Assert.Equal("Range: 8 km", ((Label)Ui.Get(ui.Form, "label_ShowTraceRange")).Text);
                ((TextBox)Ui.Get(ui.Form, "textBox_street1")).Text = "1 High Street";
                ((TextBox)Ui.Get(ui.Form, "textBox_name")).Text = "Acme Cabling";
                ((TextBox)Ui.Get(ui.Form, "textBox_name")).ForeColor = SystemColors.ActiveCaptionText;
                ui.FileName = Ui.Temp(".pdf");
                ui.Click("toolStripButton_ExportToPDF_Click");
                Assert.Equal("Export Successfully!", ui.Messages.Last());
                PdfReader pdf = new PdfReader(ui.FileName);
                // Reads page 1's raw content stream as ASCII and searches it for the labels' text.
                string page = Encoding.ASCII.GetString(pdf.GetPageContent(1));
                Assert.Contains("No.1   08:00:00  04/12/2026   VP 67%   Z 50 ohm", page);
                Assert.Contains("Range: 8 km", page);
                Assert.Contains("1 High Street", page);
                // Do is the PDF operator that paints an XObject, so its presence shows the figure
                // image was placed on the page.
                Assert.Contains(" Do", page);
                Assert.DoesNotContain("Type Report Comments", page);

                // PreviewPrintController renders pages to images instead of a printer; the form's
                // print handler, attached to a fresh PrintDocument, must produce exactly one page.
                PreviewPrintController preview = new PreviewPrintController();
                PrintDocument document = new PrintDocument { PrintController = preview };
                document.PrintPage += (sender, e) => Ui.Call(ui.Form, "printDocument_PrintProcessForTxSerial", sender, e);
                document.Print();
                Assert.Single(preview.GetPreviewPageInfo());
            });
        }
    }
}
