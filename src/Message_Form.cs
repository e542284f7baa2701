/*
 * Shows a fixed notice asking the user to make a serial port selection, with an OK button that
 * dismisses it. The label is public, so a caller can replace its text before the form is shown.
 */
using System;

namespace LorveLor
{
    public class Message_Form : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label label_makeSelection_P3;

        private System.Windows.Forms.Button button_OK_P3;

        private System.ComponentModel.Container components;

        public Message_Form()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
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
            // The null test lets disposal go ahead even when no component container exists.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.label_makeSelection_P3 = new System.Windows.Forms.Label();
            this.button_OK_P3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label_makeSelection_P3.AutoSize = true;
            this.label_makeSelection_P3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_makeSelection_P3.Location = new System.Drawing.Point(49, 38);
            this.label_makeSelection_P3.Name = "label_makeSelection_P3";
            this.label_makeSelection_P3.Size = new System.Drawing.Size(234, 16);
            this.label_makeSelection_P3.TabIndex = 0;
            this.label_makeSelection_P3.Text = "Please make selection for Serial Port !";
            this.button_OK_P3.Location = new System.Drawing.Point(236, 85);
            this.button_OK_P3.Name = "button_OK_P3";
            this.button_OK_P3.Size = new System.Drawing.Size(75, 23);
            this.button_OK_P3.TabIndex = 1;
            this.button_OK_P3.Text = "OK";
            this.button_OK_P3.UseVisualStyleBackColor = true;
            this.button_OK_P3.Click += new System.EventHandler(this.button_OK_P3_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 120);
            this.Controls.Add(this.button_OK_P3);
            this.Controls.Add(this.label_makeSelection_P3);
            this.Name = "Message_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button_OK_P3_Click(object sender, System.EventArgs e)
        {
            // Hiding rather than closing leaves the instance undisposed, so the same form can be
            // shown again.
            this.Hide();
        }
    }
}
