/*
 * Exercises the Lancaster Pro ST side of the form against an instrument that sends the lines of a
 * text file as a Full Download. Results writes those lines, and Download connects, starts the
 * download, waits for the lines and checks them all. The facts then check the list's fixed
 * columns, saving and reopening, the prompts when nothing is checked, the PDF report, printing and
 * page counts. The column offsets 7, 25, 45, 56, 71 and 89 and the widths 10, 15, 3, 8, 10 and 20
 * are those of DataInCheckedListBox.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace LorveLor.Tests
{
    public class LancasterTests
    {
        /// <summary>
        /// Writes count lines in the Date,Port Ident,VP,Length,Wiring,Result order that the
        /// instrument sends. For i = 2 and site Office the fields are day 03, Office-2, 67, 12.5m,
        /// PASS and PASS, and an odd i gives FAIL NEXT.
        /// </summary>
        static string Results(int count, string site)
        {
            string file = Ui.Temp(".txt");
            File.WriteAllLines(file, Enumerable.Range(1, count).Select(i => "0" + (i % 9 + 1) + "/12/2026," + site + "-" + i + ",67," + (10 + i) + ".5m,PASS," + (i % 2 == 0 ? "PASS" : "FAIL NEXT")));
            return file;
        }

        static CheckedListBox List(Ui ui)
        {
            return (CheckedListBox)Ui.Get(ui.Form, "checkedListBox_fromLanc");
        }

        // Fills the list through a Full Download and checks all of it.
        static void Download(Ui ui, int count)
        {
            ui.Connect("Lancaster Pro ST");
            // Download is clicked first, which prompts for a Full Download, and only then does the
            // instrument send its chunks.
            ui.Click("toolStripButton_download_Click");
            ui.Instrument.FullDownload(Results(count, "Floor"));
            Assert.True(ui.WaitFor(() => List(ui).Items.Count == count));
            // Select All checks every line, so the later counts and saves include all of them.
            ui.Click("selectAllToolStripMenuItem_Click");
        }

        [Fact]
        public void FullDownloadFillsTheListWithEachValueUnderItsHeader()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                ui.Connect("Lancaster Pro ST");
                ui.Click("toolStripButton_download_Click");
                Assert.Equal("Please Connect a Serial Port and Carry Out 'Full Download' on Your Device!", ui.Messages.Last());
                ui.Instrument.FullDownload(Results(3, "Office"));
                Assert.True(ui.WaitFor(() => List(ui).Items.Count == 3));
                Assert.Equal("Results are Downloaded Successfully!", ui.Messages.Last());
                string line = (string)List(ui).Items[1];
                // Item 1 is result 2. Each field is cut at its DataInCheckedListBox column, and
                // Trim removes the padding that fills the field's width.
                Assert.Equal("03/12/2026", line.Substring(7, 10));
                Assert.Equal("Office-2", line.Substring(25, 15).Trim());
                Assert.Equal("67", line.Substring(45, 3).Trim());
                Assert.Equal("12.5m", line.Substring(56, 8).Trim());
                Assert.Equal("PASS", line.Substring(71, 10).Trim());
                Assert.Equal("PASS", line.Substring(89).Trim());
                Assert.Equal("", (string)Ui.Get(ui.Form, "DataBase"));

                // A second download of 30 results arrives as eight chunks of up to four lines and
                // is appended, giving 33 lines. Item 3 is Lab-1, whose odd number gives FAIL NEXT.
                ui.Instrument.FullDownload(Results(30, "Lab"));
                Assert.True(ui.WaitFor(() => List(ui).Items.Count == 33));
                Assert.Equal("FAIL NEXT", ((string)List(ui).Items[3]).Substring(89).Trim());
            });
        }

        [Fact]
        public void SaveWritesTheCheckedLinesAndOpenLoadsThemBack()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                ui.Click("toolStripButton_SaveButton_Click");
                // The no-data error text includes its trailing spaces, so Equal must match them
                // too.
                Assert.Equal("Error:No Data!             ", ui.Messages.Last());
                Download(ui, 3);
                Assert.Equal("3 SELECTED", ((Label)Ui.Get(ui.Form, "checked_counter")).Text);
                List(ui).SetItemChecked(0, false);
                Assert.Equal("2 SELECTED", ((Label)Ui.Get(ui.Form, "checked_counter")).Text);
                string[] saved = { (string)List(ui).Items[1], (string)List(ui).Items[2] };

                ui.FileName = Ui.Temp(".bin");
                ui.Click("toolStripButton_SaveButton_Click");
                Assert.Equal(new[] { "Lancaster Pro ST" }.Concat(saved), File.ReadAllLines(ui.FileName));

                ui.Click("toolStripButton_ClearALLButton_Click");
                Assert.Empty(List(ui).Items);
                ui.Click("openToolStripMenuItem_Click");
                Assert.Equal(saved, List(ui).Items.Cast<string>());

                ui.Click("toolStripButton_ClearALLButton_Click");
                // A file whose first line names another device is refused and loads nothing.
                File.WriteAllText(ui.FileName, "TX Ranger\n" + saved[0]);
                ui.Click("openToolStripMenuItem_Click");
                Assert.Equal("Error:Wrong Data Format!", ui.Messages.Last());
                Assert.Empty(List(ui).Items);
            });
        }

        [Fact]
        public void SaveAndReportAskForASelectionWhenNothingIsChecked()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                Download(ui, 3);
                ((CheckBox)Ui.Get(ui.Form, "checkBox_seletAll_lan")).Checked = false;
                // Unticking Select All unchecks every line, which the CheckedItems count confirms
                // before the two prompts are tested.
                Assert.Equal(0, List(ui).CheckedItems.Count);
                ui.Click("toolStripButton_SaveButton_Click");
                Assert.Equal("Please Select the Results!", ui.Messages.Last());
                ui.Click("toolStripButton_ExportToPDF_Click");
                Assert.Equal("Please Select the Results to Export!", ui.Messages.Last());
            });
        }

        /// <summary>
        /// 3 results fit on one page and 30 need two, matching PagesHold25Then40Each, where 26 to
        /// 65 lines make two pages.
        /// </summary>
        [Theory]
        [InlineData(3, 1)]
        [InlineData(30, 2)]
        public void ReportHasTheHeaderBlockTheRowsAndTheFooterOnItsPages(int results, int pages)
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                Download(ui, results);
                ((TextBox)Ui.Get(ui.Form, "textBox_street1")).Text = "1 High Street";
                ((TextBox)Ui.Get(ui.Form, "textBox_footer")).Text = "Tested to spec";
                ((TextBox)Ui.Get(ui.Form, "textBox_footer")).ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                ((PictureBox)Ui.Get(ui.Form, "pictureBox_logo")).Image = new System.Drawing.Bitmap(300, 80);
                ui.FileName = Ui.Temp(".pdf");
                ui.Click("toolStripButton_ExportToPDF_Click");
                Assert.Equal("PDF File is Exported Successfully!", ui.Messages.Last());

                PdfReader pdf = new PdfReader(ui.FileName);
                Assert.Equal(pages, pdf.NumberOfPages);
                // GetPageContent returns the page's raw content stream, and reading it as ASCII
                // lets the test search it for literal strings.
                string first = Encoding.ASCII.GetString(pdf.GetPageContent(1));
                string last = Encoding.ASCII.GetString(pdf.GetPageContent(pages));
                Assert.Contains("1 High Street", first);
                Assert.Contains("Lancaster Pro ST - Test Results", first);
                // The page number and the footer are looked for on the last page, and the address
                // and title on the first.
                Assert.Contains("Page " + pages, last);
                Assert.Contains("Tested to spec", last);
                // Collects the string operand of every Tj operator on all pages, in content order,
                // joined by | so that consecutive cells of a row form one run.
                string cells = string.Join("|", Enumerable.Range(1, pages).SelectMany(page => Regex.Matches(Encoding.ASCII.GetString(pdf.GetPageContent(page)), @"\((.*?)\)Tj").Cast<Match>().Select(match => match.Groups[1].Value)));
                foreach (string line in List(ui).Items)
                {
                    // Each line's six trimmed fields joined by | must appear as one run among the
                    // cells, so a row's values are written in header order with nothing between
                    // them. Substring also throws unless the line is at least 109 characters long.
                    Assert.Contains(string.Join("|", new[] { 7, 25, 45, 56, 71, 89 }.Select((column, i) => line.Substring(column, new[] { 10, 15, 3, 8, 10, 20 }[i]).Trim())), cells);
                }
            });
        }

        [Theory]
        [InlineData(3, 1)]
        [InlineData(30, 2)]
        public void PrintRendersThePagesThroughTheHandler(int results, int pages)
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                Download(ui, results);
                // The page count is set before printing, as in PagesHold25Then40Each.
                Ui.Call(ui.Form, "PageCheckForLanpro");
                // PreviewPrintController keeps each rendered page in memory instead of printing.
                // Print keeps raising PrintPage while the handler sets HasMorePages, so
                // GetPreviewPageInfo counts the pages that the handler produced.
                PreviewPrintController preview = new PreviewPrintController();
                PrintDocument document = new PrintDocument { PrintController = preview };
                document.PrintPage += (sender, e) => Ui.Call(ui.Form, "printDocument_PrintProcessForLanpro", sender, e);
                document.Print();
                Assert.Equal(pages, preview.GetPreviewPageInfo().Length);
            });
        }

        [Fact]
        public void PagesHold25Then40Each()
        {
            Ui.Run("Lancaster Pro ST", ui =>
            {
                CheckedListBox list = List(ui);
                // Each count is a fresh list of checked lines. The totals put 25 lines on the
                // first page and 40 on each page after it: 26 lines need 2 pages, 65 = 25 + 40
                // still fit in 2, 66 need 3, 105 = 25 + 80 fit in 3 and 106 need 4. No lines give
                // 0 pages.
                int[] pages = new[] { 0, 1, 25, 26, 65, 66, 105, 106 }.Select(count =>
                {
                    list.Items.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        list.Items.Add("line " + i, true);
                    }
                    Ui.Call(ui.Form, "PageCheckForLanpro");
                    return (int)Ui.Get(ui.Form, "print_page_total_num_");
                }).ToArray();
                Assert.Equal(new[] { 0, 1, 1, 2, 2, 3, 3, 4 }, pages);
            });
        }
    }
}
