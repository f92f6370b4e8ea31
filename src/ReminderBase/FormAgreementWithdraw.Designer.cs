using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
	partial class FormAgreementWithdraw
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
			labelSrc = new Label();
			labelCopyright = new Label();
			checkBoxYes = new CheckBox();
			buttonOK = new Button();
			buttonNO = new Button();
			checkBoxNotShowAgain = new CheckBox();
			SuspendLayout();
			// 
			// labelSrc
			// 
			labelSrc.AutoSize = true;
			labelSrc.BorderStyle = BorderStyle.FixedSingle;
			labelSrc.FlatStyle = FlatStyle.Popup;
			labelSrc.Font = new Font("微软雅黑 Light", 15.75F, FontStyle.Underline, GraphicsUnit.Point, 134);
			labelSrc.Location = new Point(184, 40);
			labelSrc.Margin = new Padding(4, 0, 4, 0);
			labelSrc.Name = "labelSrc";
			labelSrc.Size = new Size(264, 23);
			labelSrc.TabIndex = 17;
			labelSrc.Text = "https://site.example";
			labelSrc.Click += LabelCopyright_Click;
			// 
			// labelCopyright
			// 
			labelCopyright.AutoSize = true;
			labelCopyright.Font = new Font("微软雅黑 Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelCopyright.ForeColor = Color.DarkRed;
			labelCopyright.Location = new Point(48, 120);
			labelCopyright.Name = "labelCopyright";
			labelCopyright.Size = new Size(551, 26);
			labelCopyright.TabIndex = 18;
			labelCopyright.Text = "欢迎您使用本软件，非常感谢您对本软件的喜爱与支持！\r\n请您仔细阅读本协议，当您使用本软件时将视为您已阅读并接受本协议条款。";
			// 
			// checkBoxYes
			// 
			checkBoxYes.AutoSize = true;
			checkBoxYes.Location = new Point(27, 84);
			checkBoxYes.Name = "checkBoxYes";
			checkBoxYes.Size = new Size(572, 24);
			checkBoxYes.TabIndex = 14;
			checkBoxYes.Text = "您已阅读《用户使用软件相关注意事项》等版权条款，并且您的使用行为是：";
			checkBoxYes.UseVisualStyleBackColor = true;
			checkBoxYes.CheckedChanged += CheckBoxYes_CheckedChanged;
			// 
			// buttonOK
			// 
			buttonOK.Enabled = false;
			buttonOK.Location = new Point(163, 164);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 32);
			buttonOK.TabIndex = 16;
			buttonOK.Text = "同意并继续";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += ButtonOK_Click;
			// 
			// buttonNO
			// 
			buttonNO.Location = new Point(380, 164);
			buttonNO.Name = "buttonNO";
			buttonNO.Size = new Size(75, 32);
			buttonNO.TabIndex = 16;
			buttonNO.Text = "放弃退出";
			buttonNO.UseVisualStyleBackColor = true;
			buttonNO.Click += ButtonNO_Click;
			// 
			// checkBoxNotShowAgain
			// 
			checkBoxNotShowAgain.AutoSize = true;
			checkBoxNotShowAgain.Font = new Font("微软雅黑 Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			checkBoxNotShowAgain.Location = new Point(24, 200);
			checkBoxNotShowAgain.Name = "checkBoxNotShowAgain";
			checkBoxNotShowAgain.Size = new Size(98, 17);
			checkBoxNotShowAgain.TabIndex = 19;
			checkBoxNotShowAgain.Text = "不再显示本协议";
			checkBoxNotShowAgain.Checked = true;
			checkBoxNotShowAgain.CheckState = CheckState.Checked;
			checkBoxNotShowAgain.UseVisualStyleBackColor = true;
			// 
			// FormAgreement
			// 
			AcceptButton = buttonNO;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(681, 234);
			Controls.Add(checkBoxNotShowAgain);
			Controls.Add(labelCopyright);
			Controls.Add(labelSrc);
			Controls.Add(buttonNO);
			Controls.Add(buttonOK);
			Controls.Add(checkBoxYes);
			Font = new Font("微软雅黑 Light", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "FormAgreement";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "用户使用软件相关注意事项";
			FormClosing += AgreementForm_FormClosing;
			Load += FormAgreement_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label labelSrc;
		private Label labelCopyright;
		private CheckBox checkBoxYes;
		private Button buttonOK;
		private Button buttonNO;
		public CheckBox checkBoxNotShowAgain;
	}
}
