namespace LorveLor
{
    partial class Downloader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Downloader));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_LocalOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_printer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox_SPort = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton_connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_download = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar_downloading = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_reportPDF = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_clearALL = new System.Windows.Forms.ToolStripButton();
            this.test_date = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.location = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_footer = new System.Windows.Forms.TextBox();
            this.groupBox_ShowDataArea = new System.Windows.Forms.GroupBox();
            this.groupBox_TraceWindow = new System.Windows.Forms.GroupBox();
            this.label_ShowLiveTraceDetails = new System.Windows.Forms.Label();
            this.button_TraceUpload = new System.Windows.Forms.Button();
            this.button_trace_clear = new System.Windows.Forms.Button();
            this.groupBox_LiveTraceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_LiveTraceImp = new System.Windows.Forms.ComboBox();
            this.comboBox_LiveTrace_RangeSel = new System.Windows.Forms.ComboBox();
            this.label_livetrace_imp = new System.Windows.Forms.Label();
            this.numericUpDown_LiveTraceVP = new System.Windows.Forms.NumericUpDown();
            this.label_livetrace_vp = new System.Windows.Forms.Label();
            this.button_liveTrace = new System.Windows.Forms.Button();
            this.label_ShowTraceRange = new System.Windows.Forms.Label();
            this.label_ShowTraceDetails = new System.Windows.Forms.Label();
            this.label_trace_no = new System.Windows.Forms.Label();
            this.hScrollBar_TracePosition = new System.Windows.Forms.HScrollBar();
            this.checkBox_TraceList = new System.Windows.Forms.CheckBox();
            this.label_trace_Time = new System.Windows.Forms.Label();
            this.label_trace_date = new System.Windows.Forms.Label();
            this.label_selected_trace = new System.Windows.Forms.Label();
            this.button_display = new System.Windows.Forms.Button();
            this.pictureBox_traceFigure = new System.Windows.Forms.PictureBox();
            this.listBox_trace = new System.Windows.Forms.CheckedListBox();
            this.checked_counter = new System.Windows.Forms.Label();
            this.checkedListBox_fromLanc = new System.Windows.Forms.CheckedListBox();
            this.res_results = new System.Windows.Forms.Button();
            this.res_wiring = new System.Windows.Forms.Button();
            this.res_length = new System.Windows.Forms.Button();
            this.res_vp = new System.Windows.Forms.Button();
            this.res_portid = new System.Windows.Forms.Button();
            this.res_date = new System.Windows.Forms.Button();
            this.checkBox_seletAll_lan = new System.Windows.Forms.CheckBox();
            this.groupBox_UsrAddrArea = new System.Windows.Forms.GroupBox();
            this.textBox_postcode = new System.Windows.Forms.TextBox();
            this.textBox_country = new System.Windows.Forms.TextBox();
            this.textBox_citytown = new System.Windows.Forms.TextBox();
            this.textBox_street2 = new System.Windows.Forms.TextBox();
            this.textBox_street1 = new System.Windows.Forms.TextBox();
            this.location_postcode = new System.Windows.Forms.Label();
            this.location_country = new System.Windows.Forms.Label();
            this.location_citytown = new System.Windows.Forms.Label();
            this.location_street2 = new System.Windows.Forms.Label();
            this.location_street1 = new System.Windows.Forms.Label();
            this.groupBox_ParameterArea = new System.Windows.Forms.GroupBox();
            this.groupBox_ComLogo = new System.Windows.Forms.GroupBox();
            this.button_LogoDel = new System.Windows.Forms.Button();
            this.button_LogoAdd = new System.Windows.Forms.Button();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.logo = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pbtn = new System.Windows.Forms.ToolStripButton();
            this.timer_LiveTrace = new System.Windows.Forms.Timer(this.components);
            this.label_DeviceName = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox_ShowDataArea.SuspendLayout();
            this.groupBox_TraceWindow.SuspendLayout();
            this.groupBox_LiveTraceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LiveTraceVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_traceFigure)).BeginInit();
            this.groupBox_UsrAddrArea.SuspendLayout();
            this.groupBox_ParameterArea.SuspendLayout();
            this.groupBox_ComLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1109, 24);
            this.menuStrip1.TabIndex = 4;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(154, 24);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(154, 24);
            this.saveToolStripMenuItem.Text = "Save as";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_SaveButton_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(154, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectAllToolStripMenuItem.Image")));
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(166, 24);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.deviceSelectionToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.toolToolStripMenuItem.Text = "Tool";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("connectToolStripMenuItem.Image")));
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_ConnectButton_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("downloadToolStripMenuItem.Image")));
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.downloadToolStripMenuItem.Text = "Download";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_download_Click);
            // 
            // deviceSelectionToolStripMenuItem
            // 
            this.deviceSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deviceSelectionToolStripMenuItem.Image")));
            this.deviceSelectionToolStripMenuItem.Name = "deviceSelectionToolStripMenuItem";
            this.deviceSelectionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.deviceSelectionToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.deviceSelectionToolStripMenuItem.Text = "Device Selection";
            this.deviceSelectionToolStripMenuItem.Click += new System.EventHandler(this.deviceSelection_ToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewHelpToolStripMenuItem.Image")));
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(129, 24);
            this.viewHelpToolStripMenuItem.Text = "View Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(129, 24);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_LocalOpen,
            this.toolStripSeparator7,
            this.toolStripButton_save,
            this.toolStripSeparator1,
            this.toolStripButton_printer,
            this.toolStripSeparator6,
            this.toolStripComboBox_SPort,
            this.toolStripButton_connect,
            this.toolStripSeparator2,
            this.toolStripButton_download,
            this.toolStripProgressBar_downloading,
            this.toolStripSeparator3,
            this.toolStripButton_reportPDF,
            this.toolStripSeparator5,
            this.toolStripButton_clearALL});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1109, 25);
            this.toolStrip1.TabIndex = 5;
            // 
            // toolStripButton_LocalOpen
            // 
            this.toolStripButton_LocalOpen.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_LocalOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LocalOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LocalOpen.Image")));
            this.toolStripButton_LocalOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LocalOpen.Name = "toolStripButton_LocalOpen";
            this.toolStripButton_LocalOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LocalOpen.Text = "toolStripButton1";
            this.toolStripButton_LocalOpen.ToolTipText = "Load the local data ";
            this.toolStripButton_LocalOpen.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_save.Image")));
            this.toolStripButton_save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save.Text = "toolStripButton1";
            this.toolStripButton_save.ToolTipText = "Save as";
            this.toolStripButton_save.Click += new System.EventHandler(this.toolStripButton_SaveButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_printer
            // 
            this.toolStripButton_printer.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_printer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_printer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_printer.Image")));
            this.toolStripButton_printer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_printer.Name = "toolStripButton_printer";
            this.toolStripButton_printer.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_printer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_printer.Click += new System.EventHandler(this.toolStripButton_PrintButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBox_SPort
            // 
            this.toolStripComboBox_SPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripComboBox_SPort.Name = "toolStripComboBox_SPort";
            this.toolStripComboBox_SPort.Size = new System.Drawing.Size(90, 25);
            this.toolStripComboBox_SPort.Text = "COM Port...";
            this.toolStripComboBox_SPort.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_SPort_SelectedIndexChanged);
            this.toolStripComboBox_SPort.Click += new System.EventHandler(this.toolStripComboBox_SPort_Click);
            // 
            // toolStripButton_connect
            // 
            this.toolStripButton_connect.AutoSize = false;
            this.toolStripButton_connect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripButton_connect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripButton_connect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_connect.Image")));
            this.toolStripButton_connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_connect.Name = "toolStripButton_connect";
            this.toolStripButton_connect.Size = new System.Drawing.Size(55, 22);
            this.toolStripButton_connect.Text = "LINK";
            this.toolStripButton_connect.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripButton_connect.ToolTipText = "Connect to the selected serial port";
            this.toolStripButton_connect.Click += new System.EventHandler(this.toolStripButton_ConnectButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_download
            // 
            this.toolStripButton_download.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_download.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_download.Image")));
            this.toolStripButton_download.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_download.Name = "toolStripButton_download";
            this.toolStripButton_download.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_download.Text = "toolStripButton3";
            this.toolStripButton_download.ToolTipText = "Download data from the selected device";
            this.toolStripButton_download.Click += new System.EventHandler(this.toolStripButton_download_Click);
            // 
            // toolStripProgressBar_downloading
            // 
            this.toolStripProgressBar_downloading.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStripProgressBar_downloading.Maximum = 400;
            this.toolStripProgressBar_downloading.Name = "toolStripProgressBar_downloading";
            this.toolStripProgressBar_downloading.Size = new System.Drawing.Size(100, 22);
            this.toolStripProgressBar_downloading.Step = 1;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_reportPDF
            // 
            this.toolStripButton_reportPDF.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_reportPDF.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_reportPDF.Image")));
            this.toolStripButton_reportPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_reportPDF.Name = "toolStripButton_reportPDF";
            this.toolStripButton_reportPDF.Size = new System.Drawing.Size(93, 22);
            this.toolStripButton_reportPDF.Text = "Report(PDF)";
            this.toolStripButton_reportPDF.Click += new System.EventHandler(this.toolStripButton_ExportToPDF_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_clearALL
            // 
            this.toolStripButton_clearALL.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton_clearALL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_clearALL.Image")));
            this.toolStripButton_clearALL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_clearALL.Name = "toolStripButton_clearALL";
            this.toolStripButton_clearALL.Size = new System.Drawing.Size(102, 22);
            this.toolStripButton_clearALL.Text = "Clear Reading";
            this.toolStripButton_clearALL.ToolTipText = "Clear all data";
            this.toolStripButton_clearALL.Click += new System.EventHandler(this.toolStripButton_ClearALLButton_Click);
            // 
            // test_date
            // 
            this.test_date.AutoSize = true;
            this.test_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.test_date.Location = new System.Drawing.Point(5, 19);
            this.test_date.Name = "test_date";
            this.test_date.Size = new System.Drawing.Size(57, 13);
            this.test_date.TabIndex = 6;
            this.test_date.Text = "Test Date:";
            this.test_date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // name
            // 
            this.name.AutoSize = true;
            this.name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.name.Location = new System.Drawing.Point(5, 51);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(38, 13);
            this.name.TabIndex = 7;
            this.name.Text = "Name:";
            // 
            // location
            // 
            this.location.AutoSize = true;
            this.location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.location.Location = new System.Drawing.Point(5, 171);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(51, 13);
            this.location.TabIndex = 8;
            this.location.Text = "Location:";
            // 
            // footer
            // 
            this.footer.AutoSize = true;
            this.footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.footer.Location = new System.Drawing.Point(5, 346);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(75, 13);
            this.footer.TabIndex = 9;
            this.footer.Text = "Report Footer:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(95, 18);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 10;
            // 
            // textBox_name
            // 
            this.textBox_name.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBox_name.Location = new System.Drawing.Point(95, 50);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(200, 20);
            this.textBox_name.TabIndex = 11;
            this.textBox_name.Text = "Type Customer Name";
            this.textBox_name.Enter += new System.EventHandler(this.textBox_name_Enter);
            this.textBox_name.Leave += new System.EventHandler(this.textBox_name_Leave);
            // 
            // textBox_footer
            // 
            this.textBox_footer.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBox_footer.Location = new System.Drawing.Point(96, 345);
            this.textBox_footer.MaxLength = 256;
            this.textBox_footer.Multiline = true;
            this.textBox_footer.Name = "textBox_footer";
            this.textBox_footer.Size = new System.Drawing.Size(200, 84);
            this.textBox_footer.TabIndex = 13;
            this.textBox_footer.Text = "Type Report Comments\r\n";
            this.textBox_footer.Enter += new System.EventHandler(this.textBox_footer_Enter);
            this.textBox_footer.Leave += new System.EventHandler(this.textBox_footer_Leave);
            // 
            // groupBox_ShowDataArea
            // 
            this.groupBox_ShowDataArea.Controls.Add(this.groupBox_TraceWindow);
            this.groupBox_ShowDataArea.Controls.Add(this.checked_counter);
            this.groupBox_ShowDataArea.Controls.Add(this.checkedListBox_fromLanc);
            this.groupBox_ShowDataArea.Controls.Add(this.res_results);
            this.groupBox_ShowDataArea.Controls.Add(this.res_wiring);
            this.groupBox_ShowDataArea.Controls.Add(this.res_length);
            this.groupBox_ShowDataArea.Controls.Add(this.res_vp);
            this.groupBox_ShowDataArea.Controls.Add(this.res_portid);
            this.groupBox_ShowDataArea.Controls.Add(this.res_date);
            this.groupBox_ShowDataArea.Controls.Add(this.checkBox_seletAll_lan);
            this.groupBox_ShowDataArea.Location = new System.Drawing.Point(336, 70);
            this.groupBox_ShowDataArea.Name = "groupBox_ShowDataArea";
            this.groupBox_ShowDataArea.Size = new System.Drawing.Size(745, 440);
            this.groupBox_ShowDataArea.TabIndex = 17;
            this.groupBox_ShowDataArea.TabStop = false;
            this.groupBox_ShowDataArea.Text = "Reading from Unit";
            // 
            // groupBox_TraceWindow
            // 
            this.groupBox_TraceWindow.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox_TraceWindow.Controls.Add(this.label_ShowLiveTraceDetails);
            this.groupBox_TraceWindow.Controls.Add(this.button_TraceUpload);
            this.groupBox_TraceWindow.Controls.Add(this.button_trace_clear);
            this.groupBox_TraceWindow.Controls.Add(this.groupBox_LiveTraceParameter);
            this.groupBox_TraceWindow.Controls.Add(this.button_liveTrace);
            this.groupBox_TraceWindow.Controls.Add(this.label_ShowTraceRange);
            this.groupBox_TraceWindow.Controls.Add(this.label_ShowTraceDetails);
            this.groupBox_TraceWindow.Controls.Add(this.label_trace_no);
            this.groupBox_TraceWindow.Controls.Add(this.hScrollBar_TracePosition);
            this.groupBox_TraceWindow.Controls.Add(this.checkBox_TraceList);
            this.groupBox_TraceWindow.Controls.Add(this.label_trace_Time);
            this.groupBox_TraceWindow.Controls.Add(this.label_trace_date);
            this.groupBox_TraceWindow.Controls.Add(this.label_selected_trace);
            this.groupBox_TraceWindow.Controls.Add(this.button_display);
            this.groupBox_TraceWindow.Controls.Add(this.pictureBox_traceFigure);
            this.groupBox_TraceWindow.Controls.Add(this.listBox_trace);
            this.groupBox_TraceWindow.Location = new System.Drawing.Point(2, 22);
            this.groupBox_TraceWindow.Name = "groupBox_TraceWindow";
            this.groupBox_TraceWindow.Size = new System.Drawing.Size(741, 412);
            this.groupBox_TraceWindow.TabIndex = 24;
            this.groupBox_TraceWindow.TabStop = false;
            this.groupBox_TraceWindow.Visible = false;
            // 
            // label_ShowLiveTraceDetails
            // 
            this.label_ShowLiveTraceDetails.AutoSize = true;
            this.label_ShowLiveTraceDetails.Location = new System.Drawing.Point(215, 40);
            this.label_ShowLiveTraceDetails.Name = "label_ShowLiveTraceDetails";
            this.label_ShowLiveTraceDetails.Size = new System.Drawing.Size(0, 13);
            this.label_ShowLiveTraceDetails.TabIndex = 38;
            // 
            // button_TraceUpload
            // 
            this.button_TraceUpload.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button_TraceUpload.Location = new System.Drawing.Point(407, 358);
            this.button_TraceUpload.Name = "button_TraceUpload";
            this.button_TraceUpload.Size = new System.Drawing.Size(85, 23);
            this.button_TraceUpload.TabIndex = 37;
            this.button_TraceUpload.Text = "Trace Upload";
            this.button_TraceUpload.UseVisualStyleBackColor = false;
            this.button_TraceUpload.Click += new System.EventHandler(this.button_TraceUpload_Click);
            // 
            // button_trace_clear
            // 
            this.button_trace_clear.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button_trace_clear.Location = new System.Drawing.Point(316, 387);
            this.button_trace_clear.Name = "button_trace_clear";
            this.button_trace_clear.Size = new System.Drawing.Size(85, 23);
            this.button_trace_clear.TabIndex = 36;
            this.button_trace_clear.Text = "Trace Clear";
            this.button_trace_clear.UseVisualStyleBackColor = false;
            this.button_trace_clear.Click += new System.EventHandler(this.button_trace_clear_Click);
            // 
            // groupBox_LiveTraceParameter
            // 
            this.groupBox_LiveTraceParameter.Controls.Add(this.comboBox_LiveTraceImp);
            this.groupBox_LiveTraceParameter.Controls.Add(this.comboBox_LiveTrace_RangeSel);
            this.groupBox_LiveTraceParameter.Controls.Add(this.label_livetrace_imp);
            this.groupBox_LiveTraceParameter.Controls.Add(this.numericUpDown_LiveTraceVP);
            this.groupBox_LiveTraceParameter.Controls.Add(this.label_livetrace_vp);
            this.groupBox_LiveTraceParameter.Location = new System.Drawing.Point(498, 363);
            this.groupBox_LiveTraceParameter.Name = "groupBox_LiveTraceParameter";
            this.groupBox_LiveTraceParameter.Size = new System.Drawing.Size(237, 44);
            this.groupBox_LiveTraceParameter.TabIndex = 35;
            this.groupBox_LiveTraceParameter.TabStop = false;
            this.groupBox_LiveTraceParameter.Text = "Live Trace Parameter";
            // 
            // comboBox_LiveTraceImp
            // 
            this.comboBox_LiveTraceImp.FormattingEnabled = true;
            this.comboBox_LiveTraceImp.Items.AddRange(new object[] {
            "25",
            "50",
            "75",
            "100"});
            this.comboBox_LiveTraceImp.Location = new System.Drawing.Point(78, 18);
            this.comboBox_LiveTraceImp.Name = "comboBox_LiveTraceImp";
            this.comboBox_LiveTraceImp.Size = new System.Drawing.Size(38, 21);
            this.comboBox_LiveTraceImp.TabIndex = 38;
            this.comboBox_LiveTraceImp.SelectedIndexChanged += new System.EventHandler(this.comboBox_LiveTraceImp_SelectedIndexChanged);
            // 
            // comboBox_LiveTrace_RangeSel
            // 
            this.comboBox_LiveTrace_RangeSel.FormattingEnabled = true;
            this.comboBox_LiveTrace_RangeSel.Items.AddRange(new object[] {
            "2.5 m",
            "5 m",
            "10 m",
            "20 m",
            "40 m",
            "80 m",
            "160 m",
            "320 m",
            "640 m"});
            this.comboBox_LiveTrace_RangeSel.Location = new System.Drawing.Point(160, 18);
            this.comboBox_LiveTrace_RangeSel.Name = "comboBox_LiveTrace_RangeSel";
            this.comboBox_LiveTrace_RangeSel.Size = new System.Drawing.Size(70, 21);
            this.comboBox_LiveTrace_RangeSel.TabIndex = 37;
            this.comboBox_LiveTrace_RangeSel.SelectedIndexChanged += new System.EventHandler(this.comboBox_LiveTrace_RangeSel_SelectedIndexChanged);
            // 
            // label_livetrace_imp
            // 
            this.label_livetrace_imp.AutoSize = true;
            this.label_livetrace_imp.Location = new System.Drawing.Point(115, 23);
            this.label_livetrace_imp.Name = "label_livetrace_imp";
            this.label_livetrace_imp.Size = new System.Drawing.Size(40, 13);
            this.label_livetrace_imp.TabIndex = 36;
            this.label_livetrace_imp.Text = "Z(ohm)";
            // 
            // numericUpDown_LiveTraceVP
            // 
            this.numericUpDown_LiveTraceVP.Location = new System.Drawing.Point(6, 19);
            this.numericUpDown_LiveTraceVP.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_LiveTraceVP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LiveTraceVP.Name = "numericUpDown_LiveTraceVP";
            this.numericUpDown_LiveTraceVP.Size = new System.Drawing.Size(35, 20);
            this.numericUpDown_LiveTraceVP.TabIndex = 33;
            this.numericUpDown_LiveTraceVP.Value = new decimal(new int[] {
            67,
            0,
            0,
            0});
            this.numericUpDown_LiveTraceVP.ValueChanged += new System.EventHandler(this.numericUpDown_LiveTraceVP_ValueChanged);
            // 
            // label_livetrace_vp
            // 
            this.label_livetrace_vp.AutoSize = true;
            this.label_livetrace_vp.Location = new System.Drawing.Point(40, 23);
            this.label_livetrace_vp.Name = "label_livetrace_vp";
            this.label_livetrace_vp.Size = new System.Drawing.Size(35, 13);
            this.label_livetrace_vp.TabIndex = 34;
            this.label_livetrace_vp.Text = "VP(%)";
            // 
            // button_liveTrace
            // 
            this.button_liveTrace.BackColor = System.Drawing.Color.Lime;
            this.button_liveTrace.Location = new System.Drawing.Point(407, 387);
            this.button_liveTrace.Name = "button_liveTrace";
            this.button_liveTrace.Size = new System.Drawing.Size(85, 23);
            this.button_liveTrace.TabIndex = 2;
            this.button_liveTrace.Text = "Live Trace";
            this.button_liveTrace.UseVisualStyleBackColor = false;
            this.button_liveTrace.Click += new System.EventHandler(this.button_liveTrace_Click);
            // 
            // label_ShowTraceRange
            // 
            this.label_ShowTraceRange.AutoSize = true;
            this.label_ShowTraceRange.Location = new System.Drawing.Point(540, 40);
            this.label_ShowTraceRange.Name = "label_ShowTraceRange";
            this.label_ShowTraceRange.Size = new System.Drawing.Size(0, 13);
            this.label_ShowTraceRange.TabIndex = 32;
            // 
            // label_ShowTraceDetails
            // 
            this.label_ShowTraceDetails.AutoSize = true;
            this.label_ShowTraceDetails.Location = new System.Drawing.Point(215, 17);
            this.label_ShowTraceDetails.Name = "label_ShowTraceDetails";
            this.label_ShowTraceDetails.Size = new System.Drawing.Size(0, 13);
            this.label_ShowTraceDetails.TabIndex = 31;
            // 
            // label_trace_no
            // 
            this.label_trace_no.AutoSize = true;
            this.label_trace_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_trace_no.Location = new System.Drawing.Point(22, 3);
            this.label_trace_no.Name = "label_trace_no";
            this.label_trace_no.Size = new System.Drawing.Size(26, 15);
            this.label_trace_no.TabIndex = 23;
            this.label_trace_no.Text = "No.";
            this.label_trace_no.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_trace_no.Visible = false;
            // 
            // hScrollBar_TracePosition
            // 
            this.hScrollBar_TracePosition.LargeChange = 1;
            this.hScrollBar_TracePosition.Location = new System.Drawing.Point(194, 327);
            this.hScrollBar_TracePosition.Maximum = 127;
            this.hScrollBar_TracePosition.Minimum = 1;
            this.hScrollBar_TracePosition.Name = "hScrollBar_TracePosition";
            this.hScrollBar_TracePosition.Size = new System.Drawing.Size(549, 12);
            this.hScrollBar_TracePosition.TabIndex = 29;
            this.hScrollBar_TracePosition.Value = 1;
            this.hScrollBar_TracePosition.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_TracePosition_Scroll);
            // 
            // checkBox_TraceList
            // 
            this.checkBox_TraceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_TraceList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_TraceList.Location = new System.Drawing.Point(6, 4);
            this.checkBox_TraceList.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_TraceList.Name = "checkBox_TraceList";
            this.checkBox_TraceList.Size = new System.Drawing.Size(30, 17);
            this.checkBox_TraceList.TabIndex = 26;
            this.checkBox_TraceList.UseVisualStyleBackColor = true;
            this.checkBox_TraceList.CheckedChanged += new System.EventHandler(this.checkBox_TraceList_CheckedChanged);
            // 
            // label_trace_Time
            // 
            this.label_trace_Time.AutoSize = true;
            this.label_trace_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_trace_Time.Location = new System.Drawing.Point(62, 3);
            this.label_trace_Time.Name = "label_trace_Time";
            this.label_trace_Time.Size = new System.Drawing.Size(35, 15);
            this.label_trace_Time.TabIndex = 27;
            this.label_trace_Time.Text = "Time";
            this.label_trace_Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_trace_Time.Visible = false;
            // 
            // label_trace_date
            // 
            this.label_trace_date.AutoSize = true;
            this.label_trace_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_trace_date.Location = new System.Drawing.Point(138, 3);
            this.label_trace_date.Name = "label_trace_date";
            this.label_trace_date.Size = new System.Drawing.Size(33, 15);
            this.label_trace_date.TabIndex = 28;
            this.label_trace_date.Text = "Date";
            this.label_trace_date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_trace_date.Visible = false;
            // 
            // label_selected_trace
            // 
            this.label_selected_trace.AutoSize = true;
            this.label_selected_trace.Location = new System.Drawing.Point(220, 360);
            this.label_selected_trace.Name = "label_selected_trace";
            this.label_selected_trace.Size = new System.Drawing.Size(0, 13);
            this.label_selected_trace.TabIndex = 3;
            // 
            // button_display
            // 
            this.button_display.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.button_display.Location = new System.Drawing.Point(316, 358);
            this.button_display.Name = "button_display";
            this.button_display.Size = new System.Drawing.Size(85, 23);
            this.button_display.TabIndex = 1;
            this.button_display.Text = "Trace Display";
            this.button_display.UseVisualStyleBackColor = false;
            this.button_display.Click += new System.EventHandler(this.button_display_Click);
            // 
            // pictureBox_traceFigure
            // 
            this.pictureBox_traceFigure.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox_traceFigure.Location = new System.Drawing.Point(212, 56);
            this.pictureBox_traceFigure.Name = "pictureBox_traceFigure";
            this.pictureBox_traceFigure.Size = new System.Drawing.Size(512, 270);
            this.pictureBox_traceFigure.TabIndex = 0;
            this.pictureBox_traceFigure.TabStop = false;
            this.pictureBox_traceFigure.Visible = false;
            this.pictureBox_traceFigure.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_traceFigure_show);
            this.pictureBox_traceFigure.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_traceFigure_MouseClick);
            this.pictureBox_traceFigure.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_traceFigure_MouseDown);
            this.pictureBox_traceFigure.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_traceFigure_MouseMove);
            this.pictureBox_traceFigure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_traceFigure_MouseUp);
            this.pictureBox_traceFigure.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Cusor_Moving_MouseWheel);
            // 
            // listBox_trace
            // 
            this.listBox_trace.CheckOnClick = true;
            this.listBox_trace.Font = new System.Drawing.Font("Courier New", 9F);
            this.listBox_trace.FormattingEnabled = true;
            this.listBox_trace.Location = new System.Drawing.Point(3, 21);
            this.listBox_trace.Name = "listBox_trace";
            this.listBox_trace.Size = new System.Drawing.Size(188, 388);
            this.listBox_trace.TabIndex = 23;
            this.listBox_trace.Visible = false;
            this.listBox_trace.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_TX_Device_ItemCheck);
            // 
            // checked_counter
            // 
            this.checked_counter.AutoSize = true;
            this.checked_counter.Location = new System.Drawing.Point(655, 420);
            this.checked_counter.Name = "checked_counter";
            this.checked_counter.Size = new System.Drawing.Size(0, 13);
            this.checked_counter.TabIndex = 19;
            // 
            // checkedListBox_fromLanc
            // 
            this.checkedListBox_fromLanc.CheckOnClick = true;
            this.checkedListBox_fromLanc.Font = new System.Drawing.Font("Courier New", 9F);
            this.checkedListBox_fromLanc.FormattingEnabled = true;
            this.checkedListBox_fromLanc.Location = new System.Drawing.Point(9, 58);
            this.checkedListBox_fromLanc.Name = "checkedListBox_fromLanc";
            this.checkedListBox_fromLanc.Size = new System.Drawing.Size(724, 356);
            this.checkedListBox_fromLanc.TabIndex = 25;
            this.checkedListBox_fromLanc.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_fromLanc_ItemCheck);
            // 
            // res_results
            // 
            this.res_results.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_results.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_results.Location = new System.Drawing.Point(550, 22);
            this.res_results.Name = "res_results";
            this.res_results.Size = new System.Drawing.Size(166, 24);
            this.res_results.TabIndex = 21;
            this.res_results.Text = "Results";
            this.res_results.UseVisualStyleBackColor = false;
            // 
            // res_wiring
            // 
            this.res_wiring.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_wiring.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_wiring.Location = new System.Drawing.Point(436, 22);
            this.res_wiring.Name = "res_wiring";
            this.res_wiring.Size = new System.Drawing.Size(117, 24);
            this.res_wiring.TabIndex = 20;
            this.res_wiring.Text = "Wiring";
            this.res_wiring.UseVisualStyleBackColor = false;
            // 
            // res_length
            // 
            this.res_length.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_length.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_length.Location = new System.Drawing.Point(351, 22);
            this.res_length.Name = "res_length";
            this.res_length.Size = new System.Drawing.Size(89, 24);
            this.res_length.TabIndex = 19;
            this.res_length.Text = "Length";
            this.res_length.UseVisualStyleBackColor = false;
            // 
            // res_vp
            // 
            this.res_vp.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_vp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_vp.Location = new System.Drawing.Point(275, 22);
            this.res_vp.Name = "res_vp";
            this.res_vp.Size = new System.Drawing.Size(80, 24);
            this.res_vp.TabIndex = 18;
            this.res_vp.Text = "VP";
            this.res_vp.UseVisualStyleBackColor = false;
            // 
            // res_portid
            // 
            this.res_portid.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_portid.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_portid.Location = new System.Drawing.Point(169, 22);
            this.res_portid.Name = "res_portid";
            this.res_portid.Size = new System.Drawing.Size(109, 24);
            this.res_portid.TabIndex = 17;
            this.res_portid.Text = "Port Ident:";
            this.res_portid.UseVisualStyleBackColor = false;
            // 
            // res_date
            // 
            this.res_date.BackColor = System.Drawing.Color.LightSteelBlue;
            this.res_date.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.res_date.Location = new System.Drawing.Point(32, 22);
            this.res_date.Name = "res_date";
            this.res_date.Size = new System.Drawing.Size(140, 24);
            this.res_date.TabIndex = 22;
            this.res_date.Text = "Date";
            this.res_date.UseVisualStyleBackColor = false;
            // 
            // checkBox_seletAll_lan
            // 
            this.checkBox_seletAll_lan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_seletAll_lan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_seletAll_lan.Location = new System.Drawing.Point(12, 20);
            this.checkBox_seletAll_lan.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_seletAll_lan.Name = "checkBox_seletAll_lan";
            this.checkBox_seletAll_lan.Size = new System.Drawing.Size(14, 24);
            this.checkBox_seletAll_lan.TabIndex = 0;
            this.checkBox_seletAll_lan.UseVisualStyleBackColor = true;
            this.checkBox_seletAll_lan.CheckedChanged += new System.EventHandler(this.checkBox_seletAll_CheckedChanged);
            // 
            // groupBox_UsrAddrArea
            // 
            this.groupBox_UsrAddrArea.Controls.Add(this.textBox_postcode);
            this.groupBox_UsrAddrArea.Controls.Add(this.textBox_country);
            this.groupBox_UsrAddrArea.Controls.Add(this.textBox_citytown);
            this.groupBox_UsrAddrArea.Controls.Add(this.textBox_street2);
            this.groupBox_UsrAddrArea.Controls.Add(this.textBox_street1);
            this.groupBox_UsrAddrArea.Controls.Add(this.location_postcode);
            this.groupBox_UsrAddrArea.Controls.Add(this.location_country);
            this.groupBox_UsrAddrArea.Controls.Add(this.location_citytown);
            this.groupBox_UsrAddrArea.Controls.Add(this.location_street2);
            this.groupBox_UsrAddrArea.Controls.Add(this.location_street1);
            this.groupBox_UsrAddrArea.Location = new System.Drawing.Point(95, 170);
            this.groupBox_UsrAddrArea.Name = "groupBox_UsrAddrArea";
            this.groupBox_UsrAddrArea.Size = new System.Drawing.Size(200, 160);
            this.groupBox_UsrAddrArea.TabIndex = 0;
            this.groupBox_UsrAddrArea.TabStop = false;
            this.groupBox_UsrAddrArea.Text = "Customer Address";
            // 
            // textBox_postcode
            // 
            this.textBox_postcode.Location = new System.Drawing.Point(86, 125);
            this.textBox_postcode.Name = "textBox_postcode";
            this.textBox_postcode.Size = new System.Drawing.Size(108, 20);
            this.textBox_postcode.TabIndex = 22;
            // 
            // textBox_country
            // 
            this.textBox_country.Location = new System.Drawing.Point(86, 100);
            this.textBox_country.Name = "textBox_country";
            this.textBox_country.Size = new System.Drawing.Size(108, 20);
            this.textBox_country.TabIndex = 21;
            // 
            // textBox_citytown
            // 
            this.textBox_citytown.Location = new System.Drawing.Point(86, 75);
            this.textBox_citytown.Name = "textBox_citytown";
            this.textBox_citytown.Size = new System.Drawing.Size(108, 20);
            this.textBox_citytown.TabIndex = 20;
            // 
            // textBox_street2
            // 
            this.textBox_street2.Location = new System.Drawing.Point(86, 50);
            this.textBox_street2.Name = "textBox_street2";
            this.textBox_street2.Size = new System.Drawing.Size(108, 20);
            this.textBox_street2.TabIndex = 19;
            // 
            // textBox_street1
            // 
            this.textBox_street1.Location = new System.Drawing.Point(86, 25);
            this.textBox_street1.Name = "textBox_street1";
            this.textBox_street1.Size = new System.Drawing.Size(108, 20);
            this.textBox_street1.TabIndex = 0;
            // 
            // location_postcode
            // 
            this.location_postcode.AutoSize = true;
            this.location_postcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.location_postcode.Location = new System.Drawing.Point(6, 125);
            this.location_postcode.Name = "location_postcode";
            this.location_postcode.Size = new System.Drawing.Size(61, 15);
            this.location_postcode.TabIndex = 18;
            this.location_postcode.Text = "Postcode:";
            // 
            // location_country
            // 
            this.location_country.AutoSize = true;
            this.location_country.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.location_country.Location = new System.Drawing.Point(7, 100);
            this.location_country.Name = "location_country";
            this.location_country.Size = new System.Drawing.Size(51, 15);
            this.location_country.TabIndex = 17;
            this.location_country.Text = "Country:";
            // 
            // location_citytown
            // 
            this.location_citytown.AutoSize = true;
            this.location_citytown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.location_citytown.Location = new System.Drawing.Point(6, 75);
            this.location_citytown.Name = "location_citytown";
            this.location_citytown.Size = new System.Drawing.Size(62, 15);
            this.location_citytown.TabIndex = 16;
            this.location_citytown.Text = "City/Town:";
            // 
            // location_street2
            // 
            this.location_street2.AutoSize = true;
            this.location_street2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.location_street2.Location = new System.Drawing.Point(6, 50);
            this.location_street2.Name = "location_street2";
            this.location_street2.Size = new System.Drawing.Size(52, 15);
            this.location_street2.TabIndex = 15;
            this.location_street2.Text = "Street 2:";
            // 
            // location_street1
            // 
            this.location_street1.AutoSize = true;
            this.location_street1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.location_street1.Location = new System.Drawing.Point(6, 25);
            this.location_street1.Name = "location_street1";
            this.location_street1.Size = new System.Drawing.Size(52, 15);
            this.location_street1.TabIndex = 14;
            this.location_street1.Text = "Street 1:";
            // 
            // groupBox_ParameterArea
            // 
            this.groupBox_ParameterArea.Controls.Add(this.groupBox_ComLogo);
            this.groupBox_ParameterArea.Controls.Add(this.logo);
            this.groupBox_ParameterArea.Controls.Add(this.groupBox_UsrAddrArea);
            this.groupBox_ParameterArea.Controls.Add(this.textBox_footer);
            this.groupBox_ParameterArea.Controls.Add(this.textBox_name);
            this.groupBox_ParameterArea.Controls.Add(this.dateTimePicker1);
            this.groupBox_ParameterArea.Controls.Add(this.footer);
            this.groupBox_ParameterArea.Controls.Add(this.location);
            this.groupBox_ParameterArea.Controls.Add(this.name);
            this.groupBox_ParameterArea.Controls.Add(this.test_date);
            this.groupBox_ParameterArea.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox_ParameterArea.Location = new System.Drawing.Point(18, 70);
            this.groupBox_ParameterArea.Name = "groupBox_ParameterArea";
            this.groupBox_ParameterArea.Size = new System.Drawing.Size(307, 440);
            this.groupBox_ParameterArea.TabIndex = 18;
            this.groupBox_ParameterArea.TabStop = false;
            this.groupBox_ParameterArea.Text = "Info";
            // 
            // groupBox_ComLogo
            // 
            this.groupBox_ComLogo.Controls.Add(this.button_LogoDel);
            this.groupBox_ComLogo.Controls.Add(this.button_LogoAdd);
            this.groupBox_ComLogo.Controls.Add(this.pictureBox_logo);
            this.groupBox_ComLogo.Location = new System.Drawing.Point(95, 77);
            this.groupBox_ComLogo.Name = "groupBox_ComLogo";
            this.groupBox_ComLogo.Size = new System.Drawing.Size(200, 84);
            this.groupBox_ComLogo.TabIndex = 15;
            this.groupBox_ComLogo.TabStop = false;
            this.groupBox_ComLogo.Text = "Firm Logo";
            // 
            // button_LogoDel
            // 
            this.button_LogoDel.Location = new System.Drawing.Point(106, 58);
            this.button_LogoDel.Name = "button_LogoDel";
            this.button_LogoDel.Size = new System.Drawing.Size(90, 23);
            this.button_LogoDel.TabIndex = 2;
            this.button_LogoDel.Text = "Delete";
            this.button_LogoDel.UseVisualStyleBackColor = true;
            this.button_LogoDel.Click += new System.EventHandler(this.button_LogoDel_Click);
            // 
            // button_LogoAdd
            // 
            this.button_LogoAdd.Location = new System.Drawing.Point(4, 58);
            this.button_LogoAdd.Name = "button_LogoAdd";
            this.button_LogoAdd.Size = new System.Drawing.Size(90, 23);
            this.button_LogoAdd.TabIndex = 1;
            this.button_LogoAdd.Text = "Add Logo";
            this.button_LogoAdd.UseVisualStyleBackColor = true;
            this.button_LogoAdd.Click += new System.EventHandler(this.button_LogoAdd_Click);
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Location = new System.Drawing.Point(4, 15);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(192, 40);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.TabIndex = 0;
            this.pictureBox_logo.TabStop = false;
            // 
            // logo
            // 
            this.logo.AutoSize = true;
            this.logo.Location = new System.Drawing.Point(5, 78);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(31, 13);
            this.logo.TabIndex = 14;
            this.logo.Text = "Logo";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScroll = true;
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(584, 761);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.printPreviewDialog1.UseAntiAlias = true;
            this.printPreviewDialog1.Visible = false;
            // 
            // pbtn
            // 
            this.pbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pbtn.Image = ((System.Drawing.Image)(resources.GetObject("pbtn.Image")));
            this.pbtn.Name = "pbtn";
            this.pbtn.Size = new System.Drawing.Size(23, 23);
            this.pbtn.Click += new System.EventHandler(this.printPreview_PrintClick);
            // 
            // timer_LiveTrace
            // 
            this.timer_LiveTrace.Interval = 3000;
            this.timer_LiveTrace.Tick += new System.EventHandler(this.timer_LiveTrace_Tick);
            // 
            // label_DeviceName
            // 
            this.label_DeviceName.AutoSize = true;
            this.label_DeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DeviceName.ForeColor = System.Drawing.Color.DarkOrange;
            this.label_DeviceName.Location = new System.Drawing.Point(35, 510);
            this.label_DeviceName.Name = "label_DeviceName";
            this.label_DeviceName.Size = new System.Drawing.Size(0, 24);
            this.label_DeviceName.TabIndex = 19;
            // 
            // Downloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1109, 534);
            this.Controls.Add(this.label_DeviceName);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox_ShowDataArea);
            this.Controls.Add(this.groupBox_ParameterArea);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.Name = "Downloader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TraceXtra-Pro";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox_ShowDataArea.ResumeLayout(false);
            this.groupBox_ShowDataArea.PerformLayout();
            this.groupBox_TraceWindow.ResumeLayout(false);
            this.groupBox_TraceWindow.PerformLayout();
            this.groupBox_LiveTraceParameter.ResumeLayout(false);
            this.groupBox_LiveTraceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LiveTraceVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_traceFigure)).EndInit();
            this.groupBox_UsrAddrArea.ResumeLayout(false);
            this.groupBox_UsrAddrArea.PerformLayout();
            this.groupBox_ParameterArea.ResumeLayout(false);
            this.groupBox_ParameterArea.PerformLayout();
            this.groupBox_ComLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.ChooseRightDevice();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_connect;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_SPort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_download;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_downloading;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label test_date;
        private System.Windows.Forms.Label name;
        private System.Windows.Forms.Label location;
        private System.Windows.Forms.Label footer;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_footer;
        private System.Windows.Forms.GroupBox groupBox_ShowDataArea;
        private System.Windows.Forms.ToolStripButton toolStripButton_reportPDF;
        private System.Windows.Forms.GroupBox groupBox_ParameterArea;
        private System.Windows.Forms.GroupBox groupBox_UsrAddrArea;
        private System.Windows.Forms.Label location_street2;
        private System.Windows.Forms.Label location_street1;
        private System.Windows.Forms.TextBox textBox_street1;
        private System.Windows.Forms.Label location_postcode;
        private System.Windows.Forms.Label location_country;
        private System.Windows.Forms.Label location_citytown;
        private System.Windows.Forms.TextBox textBox_postcode;
        private System.Windows.Forms.TextBox textBox_country;
        private System.Windows.Forms.TextBox textBox_citytown;
        private System.Windows.Forms.TextBox textBox_street2;
        private System.Windows.Forms.ToolStripButton toolStripButton_clearALL;
        private System.Windows.Forms.CheckBox checkBox_seletAll_lan;
        private System.Windows.Forms.Button res_length;
        private System.Windows.Forms.Button res_results;
        private System.Windows.Forms.Button res_date;
        private System.Windows.Forms.Button res_wiring;
        private System.Windows.Forms.Button res_vp;
        private System.Windows.Forms.Button res_portid;
        private System.Windows.Forms.CheckedListBox checkedListBox_fromLanc;
        private System.Windows.Forms.GroupBox groupBox_TraceWindow;
        private System.Windows.Forms.CheckedListBox listBox_trace;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox_traceFigure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripButton toolStripButton_printer;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Label checked_counter;
        private System.Windows.Forms.GroupBox groupBox_ComLogo;
        private System.Windows.Forms.Button button_LogoDel;
        private System.Windows.Forms.Button button_LogoAdd;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.Label logo;
        private System.Windows.Forms.ToolStripButton pbtn;
        private System.Windows.Forms.ToolStripButton toolStripButton_LocalOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Button button_liveTrace;
        private System.Windows.Forms.Button button_display;
        private System.Windows.Forms.Label label_selected_trace;
        private System.Windows.Forms.Label label_trace_date;
        private System.Windows.Forms.Label label_trace_Time;
        private System.Windows.Forms.Label label_trace_no;
        private System.Windows.Forms.CheckBox checkBox_TraceList;
        private System.Windows.Forms.HScrollBar hScrollBar_TracePosition;
        private System.Windows.Forms.Label label_ShowTraceDetails;
        private System.Windows.Forms.Label label_ShowTraceRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_LiveTraceVP;
        private System.Windows.Forms.GroupBox groupBox_LiveTraceParameter;
        private System.Windows.Forms.ComboBox comboBox_LiveTrace_RangeSel;
        private System.Windows.Forms.Label label_livetrace_imp;
        private System.Windows.Forms.Label label_livetrace_vp;
        private System.Windows.Forms.Button button_trace_clear;
        private System.Windows.Forms.ComboBox comboBox_LiveTraceImp;
        private System.Windows.Forms.Button button_TraceUpload;
        private System.Windows.Forms.Timer timer_LiveTrace;
        private System.Windows.Forms.Label label_ShowLiveTraceDetails;
        private System.Windows.Forms.Label label_DeviceName;
    }
}
