using System;
using System.Drawing;
namespace Brarafen
{
    public partial class FormWxLogin : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_status = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(47, 119);
            this.pictureBox1.Name = StringTable.StringLookup.GetString(4764);
            this.pictureBox1.Size = new System.Drawing.Size(301, 301);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(4790), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_status.Location = new System.Drawing.Point(12, 16);
            this.label_status.Name = StringTable.StringLookup.GetString(4834);
            this.label_status.Size = new System.Drawing.Size(251, 16);
            this.label_status.TabIndex = 1;
            this.label_status.Text = StringTable.StringLookup.GetString(4850);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(4790), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = StringTable.StringLookup.GetString(4890);
            this.label2.Size = new System.Drawing.Size(383, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = StringTable.StringLookup.GetString(4906);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(144, 426);
            this.button1.Name = StringTable.StringLookup.GetString(4960);
            this.button1.Size = new System.Drawing.Size(98, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = StringTable.StringLookup.GetString(4988);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(4790), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 63);
            this.label3.Name = StringTable.StringLookup.GetString(5004);
            this.label3.Size = new System.Drawing.Size(398, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = StringTable.StringLookup.GetString(5020);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(StringTable.StringLookup.GetString(4790), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 86);
            this.label4.Name = StringTable.StringLookup.GetString(5076);
            this.label4.Size = new System.Drawing.Size(398, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = StringTable.StringLookup.GetString(5092);
            // 
            // FormWxLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(399, 461);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.pictureBox1);
            this.Name = StringTable.StringLookup.GetString(5148);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.StringLookup.GetString(5174);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWxLogin_FormClosing);
            this.Load += new System.EventHandler(this.FormWxLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
