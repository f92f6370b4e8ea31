using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    public class FormMinOption : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButtonMaxOption;
        private System.Windows.Forms.RadioButton radioButtonNormal;
        private System.Windows.Forms.CheckBox checkBoxRememberMinOption;
        private System.Windows.Forms.Button buttonOk;

        public FormMinOption(bool minChooseNormal)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which checks radioButtonMaxOption. The two radio
            // buttons share the form as their group, so true moves the selection to
            // radioButtonNormal, while false leaves radioButtonMaxOption checked.
            radioButtonNormal.Checked = minChooseNormal;
        }
        /// <summary>
        /// 是否保存最小化选项
        /// </summary>
        public bool RememberMinOption()
        {
            // Starts unchecked, so the result is false unless the user ticks the box before
            // pressing the button.
            return this.checkBoxRememberMinOption.Checked;
        }

        /// <summary>
        /// 选中了平常的
        /// </summary>
        public bool MinChooseNormal()
        {
            // False means radioButtonMaxOption is selected, since only these two radio buttons sit
            // on the form.
            return this.radioButtonNormal.Checked;
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With ControlBox false, this button is the only visible way to close the form. The
            // caller then reads the choices through the two accessors.
            this.Close();
        }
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
            this.radioButtonMaxOption = new System.Windows.Forms.RadioButton();
            this.radioButtonNormal = new System.Windows.Forms.RadioButton();
            this.checkBoxRememberMinOption = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonMaxOption
            // 
            this.radioButtonMaxOption.AutoSize = true;
            this.radioButtonMaxOption.Checked = true;
            this.radioButtonMaxOption.Location = new System.Drawing.Point(166, 22);
            this.radioButtonMaxOption.Name = StringTable.StringLookup.GetString(12960);
            this.radioButtonMaxOption.Size = new System.Drawing.Size(145, 17);
            this.radioButtonMaxOption.TabIndex = 0;
            this.radioButtonMaxOption.TabStop = true;
            this.radioButtonMaxOption.Text = StringTable.StringLookup.GetString(13008);
            this.radioButtonMaxOption.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormal
            // 
            this.radioButtonNormal.AutoSize = true;
            this.radioButtonNormal.Location = new System.Drawing.Point(35, 22);
            this.radioButtonNormal.Name = StringTable.StringLookup.GetString(13032);
            this.radioButtonNormal.Size = new System.Drawing.Size(109, 17);
            this.radioButtonNormal.TabIndex = 0;
            this.radioButtonNormal.Text = StringTable.StringLookup.GetString(13070);
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            // 
            // checkBoxRememberMinOption
            // 
            this.checkBoxRememberMinOption.AutoSize = true;
            this.checkBoxRememberMinOption.Location = new System.Drawing.Point(12, 61);
            this.checkBoxRememberMinOption.Name = StringTable.StringLookup.GetString(13088);
            this.checkBoxRememberMinOption.Size = new System.Drawing.Size(74, 17);
            this.checkBoxRememberMinOption.TabIndex = 1;
            this.checkBoxRememberMinOption.Text = StringTable.StringLookup.GetString(13130);
            this.checkBoxRememberMinOption.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(139, 63);
            this.buttonOk.Name = StringTable.StringLookup.GetString(13142);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = StringTable.StringLookup.GetString(13162);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormMinOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(341, 98);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxRememberMinOption);
            this.Controls.Add(this.radioButtonNormal);
            this.Controls.Add(this.radioButtonMaxOption);
            this.Name = StringTable.StringLookup.GetString(13170);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringLookup.GetString(13200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
