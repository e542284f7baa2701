/*
 * Lets the user pick a device and stores the choice as an integer code in the public
 * selected_device field. Each radio button's CheckedChanged handler writes its own code, 0 to 5,
 * when that button becomes checked. The OK button only hides the form, so the instance and its
 * field can still be read afterwards. Two buttons are created hidden, and the starting value 0
 * matches the hidden RapidTrace 700 button.
 */
using System;

namespace LorveLor
{
    public class Device_selection : System.Windows.Forms.Form
    {
        public System.Windows.Forms.RadioButton radioButton_rapidtrace700;

        public System.Windows.Forms.RadioButton radioButton_TXRanger;

        public System.Windows.Forms.RadioButton radioButton_TX6000;

        private System.Windows.Forms.Button button_ok_DeviceSelect;

        /// <summary>
        /// Codes written by the handlers: 0 RapidTrace 700, 1 TX Ranger, 2 TX 6000, 3 TDR510, 4
        /// Lancaster Pro St, 5 TX Ranger Edge.
        /// </summary>
        public int selected_device;

        public System.Windows.Forms.RadioButton radioButton_TDR510;

        public System.Windows.Forms.RadioButton radioButton_lancasterpro;

        public System.Windows.Forms.RadioButton radioButton_rangerEDGE;

        private System.Windows.Forms.Label label_please_sele_device;

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.ComponentModel.Container components;

        public Device_selection()
        {
            // No button starts checked, so pressing OK without a choice leaves code 0, which is
            // the hidden RapidTrace 700 button.
            this.selected_device = 0;
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                // If control setup throws, the partly built form is disposed before the exception
                // is rethrown to the caller.
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only on an explicit Dispose. The finally block still
                // lets the base form clean up if that release throws.
                if (disposing)
                {
                    this.DisposeComponents();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LorveLor.Device_selection));
            this.radioButton_rapidtrace700 = new System.Windows.Forms.RadioButton();
            this.radioButton_TXRanger = new System.Windows.Forms.RadioButton();
            this.button_ok_DeviceSelect = new System.Windows.Forms.Button();
            this.radioButton_TX6000 = new System.Windows.Forms.RadioButton();
            this.radioButton_TDR510 = new System.Windows.Forms.RadioButton();
            this.radioButton_lancasterpro = new System.Windows.Forms.RadioButton();
            this.radioButton_rangerEDGE = new System.Windows.Forms.RadioButton();
            this.label_please_sele_device = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.radioButton_rapidtrace700.AutoSize = true;
            this.radioButton_rapidtrace700.Location = new System.Drawing.Point(301, 42);
            this.radioButton_rapidtrace700.Name = "radioButton_rapidtrace700";
            this.radioButton_rapidtrace700.Size = new System.Drawing.Size(102, 17);
            this.radioButton_rapidtrace700.TabIndex = 0;
            this.radioButton_rapidtrace700.Text = "RapidTrace 700";
            this.radioButton_rapidtrace700.UseVisualStyleBackColor = true;
            this.radioButton_rapidtrace700.Visible = false;
            this.radioButton_rapidtrace700.CheckedChanged += new System.EventHandler(this.radioButton_rapidtrace700_CheckedChanged);
            this.radioButton_TXRanger.AutoSize = true;
            this.radioButton_TXRanger.Location = new System.Drawing.Point(113, 113);
            this.radioButton_TXRanger.Name = "radioButton_TXRanger";
            this.radioButton_TXRanger.Size = new System.Drawing.Size(77, 17);
            this.radioButton_TXRanger.TabIndex = 1;
            this.radioButton_TXRanger.Text = "TX Ranger";
            this.radioButton_TXRanger.UseVisualStyleBackColor = true;
            this.radioButton_TXRanger.CheckedChanged += new System.EventHandler(this.radioButton_TXRanger_CheckedChanged);
            this.button_ok_DeviceSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_ok_DeviceSelect.Location = new System.Drawing.Point(252, 223);
            this.button_ok_DeviceSelect.Name = "button_ok_DeviceSelect";
            this.button_ok_DeviceSelect.Size = new System.Drawing.Size(75, 23);
            this.button_ok_DeviceSelect.TabIndex = 2;
            this.button_ok_DeviceSelect.Text = "OK";
            this.button_ok_DeviceSelect.UseVisualStyleBackColor = true;
            this.button_ok_DeviceSelect.Click += new System.EventHandler(this.button_ok_DeviceSelect_Click);
            this.radioButton_TX6000.AutoSize = true;
            this.radioButton_TX6000.Location = new System.Drawing.Point(113, 159);
            this.radioButton_TX6000.Name = "radioButton_TX6000";
            this.radioButton_TX6000.Size = new System.Drawing.Size(66, 17);
            this.radioButton_TX6000.TabIndex = 3;
            this.radioButton_TX6000.Text = "TX 6000";
            this.radioButton_TX6000.UseVisualStyleBackColor = true;
            this.radioButton_TX6000.CheckedChanged += new System.EventHandler(this.radioButton_TX6000_CheckedChanged);
            this.radioButton_TDR510.AutoSize = true;
            this.radioButton_TDR510.Location = new System.Drawing.Point(301, 79);
            this.radioButton_TDR510.Name = "radioButton_TDR510";
            this.radioButton_TDR510.Size = new System.Drawing.Size(66, 17);
            this.radioButton_TDR510.TabIndex = 4;
            this.radioButton_TDR510.Text = "TDR510";
            this.radioButton_TDR510.UseVisualStyleBackColor = true;
            this.radioButton_TDR510.Visible = false;
            this.radioButton_TDR510.CheckedChanged += new System.EventHandler(this.radioButton_TDR510_CheckedChanged);
            this.radioButton_lancasterpro.AutoSize = true;
            this.radioButton_lancasterpro.Location = new System.Drawing.Point(113, 90);
            this.radioButton_lancasterpro.Name = "radioButton_lancasterpro";
            this.radioButton_lancasterpro.Size = new System.Drawing.Size(104, 17);
            this.radioButton_lancasterpro.TabIndex = 5;
            this.radioButton_lancasterpro.Text = "Lancaster Pro St";
            this.radioButton_lancasterpro.UseVisualStyleBackColor = true;
            this.radioButton_lancasterpro.CheckedChanged += new System.EventHandler(this.radioButton_lancasterpro_CheckedChanged);
            this.radioButton_rangerEDGE.AutoSize = true;
            this.radioButton_rangerEDGE.Location = new System.Drawing.Point(113, 136);
            this.radioButton_rangerEDGE.Name = "radioButton_rangerEDGE";
            this.radioButton_rangerEDGE.Size = new System.Drawing.Size(105, 17);
            this.radioButton_rangerEDGE.TabIndex = 6;
            this.radioButton_rangerEDGE.Text = "TX Ranger Edge";
            this.radioButton_rangerEDGE.UseVisualStyleBackColor = true;
            this.radioButton_rangerEDGE.CheckedChanged += new System.EventHandler(this.radioButton_rangerEDGE_CheckedChanged);
            this.label_please_sele_device.AutoSize = true;
            this.label_please_sele_device.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_please_sele_device.Location = new System.Drawing.Point(70, 29);
            this.label_please_sele_device.Name = "label_please_sele_device";
            this.label_please_sele_device.Size = new System.Drawing.Size(190, 20);
            this.label_please_sele_device.TabIndex = 7;
            this.label_please_sele_device.Text = "Please select your device!";
            this.pictureBox1.ErrorImage = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.ErrorImage");
            this.pictureBox1.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.InitialImage");
            this.pictureBox1.Location = new System.Drawing.Point(4, 207);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(227, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 269);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_please_sele_device);
            this.Controls.Add(this.radioButton_rangerEDGE);
            this.Controls.Add(this.radioButton_lancasterpro);
            this.Controls.Add(this.radioButton_TDR510);
            this.Controls.Add(this.radioButton_TX6000);
            this.Controls.Add(this.button_ok_DeviceSelect);
            this.Controls.Add(this.radioButton_TXRanger);
            this.Controls.Add(this.radioButton_rapidtrace700);
            this.Name = "Device_selection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device";
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button_ok_DeviceSelect_Click(object sender, System.EventArgs e)
        {
            // Hiding instead of closing keeps the form undisposed, so its selected_device stays
            // readable and the form can be shown again.
            this.Hide();
        }

        private void radioButton_rapidtrace700_CheckedChanged(object sender, System.EventArgs e)
        {
            // All radio buttons sit directly on the form, so checking one unchecks the others, and
            // CheckedChanged fires for the unchecked one too. This test keeps that event from
            // overwriting the code.
            if (this.radioButton_rapidtrace700.Checked)
            {
                this.selected_device = 0;
            }
        }

        private void radioButton_TXRanger_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_TXRanger.Checked)
            {
                this.selected_device = 1;
            }
        }

        private void radioButton_TX6000_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_TX6000.Checked)
            {
                this.selected_device = 2;
            }
        }

        private void radioButton_TDR510_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_TDR510.Checked)
            {
                this.selected_device = 3;
            }
        }

        private void radioButton_lancasterpro_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_lancasterpro.Checked)
            {
                this.selected_device = 4;
            }
        }

        private void radioButton_rangerEDGE_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_rangerEDGE.Checked)
            {
                this.selected_device = 5;
            }
        }
    }
}
