using System;
using System.Windows.Forms;


namespace ReminderBase
{
	/// <summary>
	/// 协议提示框
	/// </summary>
	public partial class FormAgreementWithdraw : Form
	{
		/// <summary>
		/// 是否同意协议
		/// </summary>
		public bool agree;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormAgreementWithdraw()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 窗口加载事件
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void FormAgreement_Load(object sender, EventArgs e) { }

		/// <summary>
		/// 设置网站地址
		/// </summary>
		/// <param name="src">网站地址</param>
		public void SetSrc(string src)
		{
			// Only the first call has an effect, since the placeholder is gone after replacing;
			// text without "{0}" stays unchanged.
			labelCopyright.Text = labelCopyright.Text.Replace("{0}", src);
		}

		/// <summary>
		/// 点击 [同意并继续] 按钮
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// Set before Close, because Close raises FormClosing, which reads this flag.
			agree = true;
			Close();
		}

		/// <summary>
		/// 点击 [不同意，退出软件] 按钮
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void ButtonNO_Click(object sender, EventArgs e)
		{
			agree = false;
			Close();
		}

		/// <summary>
		/// 选中改变事件
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void CheckBoxYes_CheckedChanged(object sender, EventArgs e)
		{
			// The button starts disabled and follows the tick.
			if (checkBoxYes.Checked) buttonOK.Enabled = true;
			else buttonOK.Enabled = false;
		}

		/// <summary>
		/// 窗口正在关闭时事件
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void AgreementForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// FormClosing runs on every close path, the title-bar close included, so any close
			// that did not go through the OK button shows the notice.
			if (!agree)
			{
				_ = MessageBox.Show(转换提示框.Text10014);
			}
		}

		/// <summary>
		/// 点击事件
		/// </summary>
		/// <param name="sender">事件发生对象</param>
		/// <param name="e">事件发生对象参数集合</param>
		private void LabelCopyright_Click(object sender, EventArgs e)
		{
			_ = System.Diagnostics.Process.Start(转换提示框.Text10058, AppDomain.CurrentDomain.BaseDirectory + 转换提示框.Text10076);
		}
	}
}
