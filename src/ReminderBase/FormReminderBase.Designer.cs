namespace ReminderBase
{
    public partial class FormReminderBase : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxReminder = new System.Windows.Forms.GroupBox();
            this.btnIntervalDown = new System.Windows.Forms.Button();
            this.btnIntervalUp = new System.Windows.Forms.Button();
            this.lblWarningInterval = new System.Windows.Forms.Label();
            this.chkEnableSound = new System.Windows.Forms.CheckBox();
            this.groupBoxCarriers = new System.Windows.Forms.GroupBox();
            this.lblRule4 = new System.Windows.Forms.Label();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.tbCell1 = new System.Windows.Forms.TextBox();
            this.cbCarrier2 = new System.Windows.Forms.ComboBox();
            this.chkRule1 = new System.Windows.Forms.CheckBox();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblCell = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword2 = new System.Windows.Forms.TextBox();
            this.lblPasswordLabel = new System.Windows.Forms.Label();
            this.tbPassword3 = new System.Windows.Forms.TextBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblLimit = new System.Windows.Forms.Label();
            this.panelRules = new System.Windows.Forms.Panel();
            this.autoStartCheck = new System.Windows.Forms.CheckBox();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkRule3 = new System.Windows.Forms.CheckBox();
            this.cbCarrier3 = new System.Windows.Forms.ComboBox();
            this.tbCell2 = new System.Windows.Forms.TextBox();
            this.tbPassword4 = new System.Windows.Forms.TextBox();
            this.tbExtra = new System.Windows.Forms.TextBox();
            this.lblExtra = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkAlarmOption = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkEnableEmail = new System.Windows.Forms.CheckBox();
            this.panelWarningInterval = new System.Windows.Forms.Panel();
            this.numericUpDownRangeRatio = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.intervalSeconds = new System.Windows.Forms.NumericUpDown();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.btnBrowseConfig = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.openConfigDialog = new System.Windows.Forms.OpenFileDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.chkRule4 = new System.Windows.Forms.CheckBox();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnRemoveRow = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.chkRule5 = new System.Windows.Forms.CheckBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.panelClock = new System.Windows.Forms.Panel();
            this.minuteUpDown = new System.Windows.Forms.NumericUpDown();
            this.delayUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblRatio = new System.Windows.Forms.Label();
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.btnWarning = new System.Windows.Forms.Button();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxReminder.SuspendLayout();
            this.groupBoxCarriers.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.panelRules.SuspendLayout();
            this.panelWarningInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalSeconds)).BeginInit();
            this.panelClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minuteUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxReminder
            // 
            this.groupBoxReminder.Controls.Add(this.btnIntervalDown);
            this.groupBoxReminder.Controls.Add(this.btnIntervalUp);
            this.groupBoxReminder.Controls.Add(this.lblWarningInterval);
            this.groupBoxReminder.Controls.Add(this.chkEnableSound);
            this.groupBoxReminder.Controls.Add(this.groupBoxCarriers);
            this.groupBoxReminder.Controls.Add(this.btnApply);
            this.groupBoxReminder.Controls.Add(this.chkAlarmOption);
            this.groupBoxReminder.Controls.Add(this.btnBrowse);
            this.groupBoxReminder.Controls.Add(this.chkEnableEmail);
            this.groupBoxReminder.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxReminder.Location = new System.Drawing.Point(12, 0);
            this.groupBoxReminder.Name = "groupBoxReminder";
            this.groupBoxReminder.Size = new System.Drawing.Size(854, 169);
            this.groupBoxReminder.TabIndex = 2;
            this.groupBoxReminder.TabStop = false;
            this.groupBoxReminder.Text = "";
            // 
            // btnIntervalDown
            // 
            this.btnIntervalDown.Location = new System.Drawing.Point(739, 17);
            this.btnIntervalDown.Name = "btnIntervalDown";
            this.btnIntervalDown.Size = new System.Drawing.Size(94, 23);
            this.btnIntervalDown.TabIndex = 18;
            this.btnIntervalDown.Text = "生成定闹脚本";
            this.btnIntervalDown.UseVisualStyleBackColor = true;
            this.btnIntervalDown.Click += new System.EventHandler(this.OnWxSendClick);
            // 
            // btnIntervalUp
            // 
            this.btnIntervalUp.Location = new System.Drawing.Point(615, 16);
            this.btnIntervalUp.Name = "btnIntervalUp";
            this.btnIntervalUp.Size = new System.Drawing.Size(92, 23);
            this.btnIntervalUp.TabIndex = 17;
            this.btnIntervalUp.Text = "打开音乐选项";
            this.btnIntervalUp.UseVisualStyleBackColor = true;
            this.btnIntervalUp.Click += new System.EventHandler(this.StartWxLogin);
            // 
            // lblWarningInterval
            // 
            this.lblWarningInterval.AutoSize = true;
            this.lblWarningInterval.Location = new System.Drawing.Point(485, 22);
            this.lblWarningInterval.Name = "lblWarningInterval";
            this.lblWarningInterval.Size = new System.Drawing.Size(115, 13);
            this.lblWarningInterval.TabIndex = 16;
            this.lblWarningInterval.Text = "不要删脚本文件夹！";
            // 
            // chkEnableSound
            // 
            this.chkEnableSound.AutoSize = true;
            this.chkEnableSound.Location = new System.Drawing.Point(405, 21);
            this.chkEnableSound.Name = "chkEnableSound";
            this.chkEnableSound.Size = new System.Drawing.Size(74, 17);
            this.chkEnableSound.TabIndex = 15;
            this.chkEnableSound.Text = "启用监控";
            this.chkEnableSound.UseVisualStyleBackColor = true;
            this.chkEnableSound.CheckedChanged += new System.EventHandler(this.OnStartupChanged);
            // 
            // groupBoxCarriers
            // 
            this.groupBoxCarriers.Controls.Add(this.lblRule4);
            this.groupBoxCarriers.Controls.Add(this.layoutPanel);
            this.groupBoxCarriers.Location = new System.Drawing.Point(6, 46);
            this.groupBoxCarriers.Name = "groupBoxCarriers";
            this.groupBoxCarriers.Size = new System.Drawing.Size(842, 117);
            this.groupBoxCarriers.TabIndex = 14;
            this.groupBoxCarriers.TabStop = false;
            this.groupBoxCarriers.Text = "";
            // 
            // lblRule4
            // 
            this.lblRule4.AutoSize = true;
            this.lblRule4.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRule4.Location = new System.Drawing.Point(466, 0);
            this.lblRule4.Name = "lblRule4";
            this.lblRule4.Size = new System.Drawing.Size(235, 13);
            this.lblRule4.TabIndex = 15;
            this.lblRule4.Text = "（支持 “$INSTRUMENTID”, “$TICKTIMESTRING” 变量）";
            // 
            // layoutPanel
            // 
            this.layoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.layoutPanel.ColumnCount = 7;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.layoutPanel.Controls.Add(this.lblHeader, 3, 0);
            this.layoutPanel.Controls.Add(this.tbCell1, 2, 1);
            this.layoutPanel.Controls.Add(this.cbCarrier2, 1, 1);
            this.layoutPanel.Controls.Add(this.chkRule1, 0, 1);
            this.layoutPanel.Controls.Add(this.lblCarrier, 0, 0);
            this.layoutPanel.Controls.Add(this.lblCell, 1, 0);
            this.layoutPanel.Controls.Add(this.lblPassword, 2, 0);
            this.layoutPanel.Controls.Add(this.tbPassword2, 3, 1);
            this.layoutPanel.Controls.Add(this.lblPasswordLabel, 4, 0);
            this.layoutPanel.Controls.Add(this.tbPassword3, 4, 1);
            this.layoutPanel.Controls.Add(this.lblWarning, 5, 0);
            this.layoutPanel.Controls.Add(this.lblLimit, 5, 1);
            this.layoutPanel.Controls.Add(this.panelRules, 6, 0);
            this.layoutPanel.Controls.Add(this.chkRule3, 0, 2);
            this.layoutPanel.Controls.Add(this.cbCarrier3, 1, 2);
            this.layoutPanel.Controls.Add(this.tbCell2, 2, 2);
            this.layoutPanel.Controls.Add(this.tbPassword4, 3, 2);
            this.layoutPanel.Controls.Add(this.tbExtra, 4, 2);
            this.layoutPanel.Controls.Add(this.lblExtra, 5, 2);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(3, 16);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutPanel.Size = new System.Drawing.Size(836, 98);
            this.layoutPanel.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(239, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(55, 13);
            this.lblHeader.TabIndex = 15;
            this.lblHeader.Text = "。例如：";
            // 
            // tbCell1
            // 
            this.tbCell1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbCell1.Location = new System.Drawing.Point(123, 37);
            this.tbCell1.Name = "tbCell1";
            this.tbCell1.Size = new System.Drawing.Size(86, 20);
            this.tbCell1.TabIndex = 15;
            this.tbCell1.Validated += new System.EventHandler(this.RefreshAccountStatus);
            // 
            // cbCarrier2
            // 
            this.cbCarrier2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbCarrier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCarrier2.FormattingEnabled = true;
            this.cbCarrier2.Items.AddRange(new object[] {
            "现价 ≥",
            "现价 ≤",
            "现价 ±"});
            this.cbCarrier2.Location = new System.Drawing.Point(52, 36);
            this.cbCarrier2.Name = "cbCarrier2";
            this.cbCarrier2.Size = new System.Drawing.Size(52, 21);
            this.cbCarrier2.TabIndex = 15;
            // 
            // chkRule1
            // 
            this.chkRule1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRule1.AutoSize = true;
            this.chkRule1.Location = new System.Drawing.Point(14, 40);
            this.chkRule1.Name = "chkRule1";
            this.chkRule1.Size = new System.Drawing.Size(15, 14);
            this.chkRule1.TabIndex = 13;
            this.chkRule1.UseVisualStyleBackColor = true;
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(6, 9);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(31, 13);
            this.lblCarrier.TabIndex = 15;
            this.lblCarrier.Text = "当前";
            // 
            // lblCell
            // 
            this.lblCell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCell.AutoSize = true;
            this.lblCell.Location = new System.Drawing.Point(57, 9);
            this.lblCell.Name = "lblCell";
            this.lblCell.Size = new System.Drawing.Size(43, 13);
            this.lblCell.TabIndex = 15;
            this.lblCell.Text = "距离";
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(138, 9);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(55, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "系统重读";
            // 
            // tbPassword2
            // 
            this.tbPassword2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPassword2.Location = new System.Drawing.Point(223, 37);
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.PasswordChar = '*';
            this.tbPassword2.Size = new System.Drawing.Size(86, 20);
            this.tbPassword2.TabIndex = 15;
            // 
            // lblPasswordLabel
            // 
            this.lblPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPasswordLabel.AutoSize = true;
            this.lblPasswordLabel.Location = new System.Drawing.Point(367, 9);
            this.lblPasswordLabel.Name = "lblPasswordLabel";
            this.lblPasswordLabel.Size = new System.Drawing.Size(43, 13);
            this.lblPasswordLabel.TabIndex = 15;
            this.lblPasswordLabel.Text = "爱听哪";
            // 
            // tbPassword3
            // 
            this.tbPassword3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPassword3.Location = new System.Drawing.Point(322, 37);
            this.tbPassword3.Name = "tbPassword3";
            this.tbPassword3.Size = new System.Drawing.Size(133, 20);
            this.tbPassword3.TabIndex = 15;
            this.tbPassword3.TextChanged += new System.EventHandler(this.RefreshAccountStatus);
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(470, 9);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(55, 13);
            this.lblWarning.TabIndex = 15;
            this.lblWarning.Text = "";
            // 
            // lblLimit
            // 
            this.lblLimit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLimit.AutoSize = true;
            this.lblLimit.Location = new System.Drawing.Point(470, 40);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(55, 13);
            this.lblLimit.TabIndex = 15;
            this.lblLimit.Text = "主界面图";
            // 
            // panelRules
            // 
            this.panelRules.Controls.Add(this.autoStartCheck);
            this.panelRules.Controls.Add(this.linkHelp);
            this.panelRules.Controls.Add(this.lblTitle);
            this.panelRules.Controls.Add(this.lblStatus);
            this.panelRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRules.Location = new System.Drawing.Point(533, 1);
            this.panelRules.Margin = new System.Windows.Forms.Padding(0);
            this.panelRules.Name = "panelRules";
            this.layoutPanel.SetRowSpan(this.panelRules, 3);
            this.panelRules.Size = new System.Drawing.Size(302, 96);
            this.panelRules.TabIndex = 16;
            // 
            // autoStartCheck
            // 
            this.autoStartCheck.AutoSize = true;
            this.autoStartCheck.Checked = true;
            this.autoStartCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoStartCheck.Location = new System.Drawing.Point(13, 71);
            this.autoStartCheck.Name = "autoStartCheck";
            this.autoStartCheck.Size = new System.Drawing.Size(158, 17);
            this.autoStartCheck.TabIndex = 19;
            this.autoStartCheck.Text = "";
            this.autoStartCheck.UseVisualStyleBackColor = true;
            // 
            // linkHelp
            // 
            this.linkHelp.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkHelp.Location = new System.Drawing.Point(8, 6);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(266, 18);
            this.linkHelp.TabIndex = 12;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "其他语音奸商（基于腾讯5分钟歌单试听版liunx）";
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HandleLinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle.Location = new System.Drawing.Point(9, 47);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(287, 18);
            this.lblTitle.TabIndex = 18;
            this.lblTitle.Text = "讯飞开放平台(XFL3.0.4)";
            this.lblTitle.Click += new System.EventHandler(this.ShowCellHelp);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(10, 24);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(281, 17);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "推荐啦流汗 Jarvis！其他的声音奸商的，我也可能做折";
            // 
            // chkRule3
            // 
            this.chkRule3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRule3.AutoSize = true;
            this.chkRule3.Location = new System.Drawing.Point(14, 73);
            this.chkRule3.Name = "chkRule3";
            this.chkRule3.Size = new System.Drawing.Size(15, 14);
            this.chkRule3.TabIndex = 13;
            this.chkRule3.UseVisualStyleBackColor = true;
            // 
            // cbCarrier3
            // 
            this.cbCarrier3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbCarrier3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCarrier3.FormattingEnabled = true;
            this.cbCarrier3.Items.AddRange(new object[] {
            "现价 ≥",
            "现价 ≤",
            "现价 ±"});
            this.cbCarrier3.Location = new System.Drawing.Point(52, 69);
            this.cbCarrier3.Name = "cbCarrier3";
            this.cbCarrier3.Size = new System.Drawing.Size(52, 21);
            this.cbCarrier3.TabIndex = 15;
            // 
            // tbCell2
            // 
            this.tbCell2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbCell2.Location = new System.Drawing.Point(123, 70);
            this.tbCell2.Name = "tbCell2";
            this.tbCell2.Size = new System.Drawing.Size(86, 20);
            this.tbCell2.TabIndex = 15;
            this.tbCell2.Validated += new System.EventHandler(this.RefreshAccountStatus);
            // 
            // tbPassword4
            // 
            this.tbPassword4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPassword4.Location = new System.Drawing.Point(223, 70);
            this.tbPassword4.Name = "tbPassword4";
            this.tbPassword4.PasswordChar = '*';
            this.tbPassword4.Size = new System.Drawing.Size(86, 20);
            this.tbPassword4.TabIndex = 15;
            // 
            // tbExtra
            // 
            this.tbExtra.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbExtra.Location = new System.Drawing.Point(322, 70);
            this.tbExtra.Name = "tbExtra";
            this.tbExtra.Size = new System.Drawing.Size(133, 20);
            this.tbExtra.TabIndex = 15;
            this.tbExtra.TextChanged += new System.EventHandler(this.RefreshAccountStatus);
            // 
            // lblExtra
            // 
            this.lblExtra.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExtra.AutoSize = true;
            this.lblExtra.Location = new System.Drawing.Point(470, 73);
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.Size = new System.Drawing.Size(55, 13);
            this.lblExtra.TabIndex = 15;
            this.lblExtra.Text = "主界面图";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(287, 17);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(81, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "停止科大讯飞";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.BrowseConfigFile);
            // 
            // chkAlarmOption
            // 
            this.chkAlarmOption.AutoSize = true;
            this.chkAlarmOption.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlarmOption.Location = new System.Drawing.Point(22, 19);
            this.chkAlarmOption.Name = "chkAlarmOption";
            this.chkAlarmOption.Size = new System.Drawing.Size(74, 19);
            this.chkAlarmOption.TabIndex = 13;
            this.chkAlarmOption.Text = "启用闹钟";
            this.chkAlarmOption.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(198, 17);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(84, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "发起\"3s测试\"";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.PlaySound);
            // 
            // chkEnableEmail
            // 
            this.chkEnableEmail.AutoSize = true;
            this.chkEnableEmail.Checked = true;
            this.chkEnableEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableEmail.Location = new System.Drawing.Point(120, 20);
            this.chkEnableEmail.Name = "chkEnableEmail";
            this.chkEnableEmail.Size = new System.Drawing.Size(74, 17);
            this.chkEnableEmail.TabIndex = 13;
            this.chkEnableEmail.Text = "现价文本";
            this.chkEnableEmail.UseVisualStyleBackColor = true;
            // 
            // panelWarningInterval
            // 
            this.panelWarningInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWarningInterval.Controls.Add(this.numericUpDownRangeRatio);
            this.panelWarningInterval.Controls.Add(this.lblNote);
            this.panelWarningInterval.Controls.Add(this.lblHint);
            this.panelWarningInterval.Location = new System.Drawing.Point(884, 10);
            this.panelWarningInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelWarningInterval.Name = "panelWarningInterval";
            this.panelWarningInterval.Size = new System.Drawing.Size(300, 28);
            this.panelWarningInterval.TabIndex = 15;
            // 
            // numericUpDownRangeRatio
            // 
            this.numericUpDownRangeRatio.DecimalPlaces = 1;
            this.numericUpDownRangeRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.Location = new System.Drawing.Point(94, 3);
            this.numericUpDownRangeRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRangeRatio.Name = "numericUpDownRangeRatio";
            this.numericUpDownRangeRatio.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownRangeRatio.TabIndex = 2;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(151, 6);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(147, 13);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "秒后关闭声音（0秒则不关闭）";
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(1, 6);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(91, 13);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "语音引擎内容：";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(1008, 187);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(79, 13);
            this.lblInterval.TabIndex = 10;
            this.lblInterval.Text = "mp3/wav路径:";
            // 
            // intervalSeconds
            // 
            this.intervalSeconds.DecimalPlaces = 1;
            this.intervalSeconds.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.intervalSeconds.Location = new System.Drawing.Point(960, 185);
            this.intervalSeconds.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.intervalSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.intervalSeconds.Name = "intervalSeconds";
            this.intervalSeconds.Size = new System.Drawing.Size(42, 20);
            this.intervalSeconds.TabIndex = 9;
            this.intervalSeconds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(884, 187);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(74, 17);
            this.chkAutoStart.TabIndex = 8;
            this.chkAutoStart.Text = "任务计划";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.RefreshControls);
            // 
            // btnBrowseConfig
            // 
            this.btnBrowseConfig.Location = new System.Drawing.Point(882, 158);
            this.btnBrowseConfig.Name = "btnBrowseConfig";
            this.btnBrowseConfig.Size = new System.Drawing.Size(67, 23);
            this.btnBrowseConfig.TabIndex = 1;
            this.btnBrowseConfig.Text = "icon文件";
            this.btnBrowseConfig.UseVisualStyleBackColor = true;
            this.btnBrowseConfig.Click += new System.EventHandler(this.HandleRefreshClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(571, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "\"定闹脚本.bat\"是定闹时间是提醒的触发条件，基于Windows计划任务。注意：每隔一分钟刷新一次脚本。";
            // 
            // checkTimer
            // 
            this.checkTimer.Tick += new System.EventHandler(this.UpdateTimerState);
            // 
            // openConfigDialog
            // 
            this.openConfigDialog.FileName = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(608, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "";
            // 
            // chkRule4
            // 
            this.chkRule4.AutoSize = true;
            this.chkRule4.Checked = true;
            this.chkRule4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRule4.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRule4.Location = new System.Drawing.Point(955, 162);
            this.chkRule4.Name = "chkRule4";
            this.chkRule4.Size = new System.Drawing.Size(134, 17);
            this.chkRule4.TabIndex = 8;
            this.chkRule4.Text = "指定ICON（程序同目录下）";
            this.chkRule4.UseVisualStyleBackColor = true;
            this.chkRule4.CheckedChanged += new System.EventHandler(this.RefreshControls);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(615, 183);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(59, 21);
            this.btnAddRow.TabIndex = 16;
            this.btnAddRow.Text = "取现价";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.MoveRowUp);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.Location = new System.Drawing.Point(697, 182);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Size = new System.Drawing.Size(61, 21);
            this.btnRemoveRow.TabIndex = 16;
            this.btnRemoveRow.Text = "开启监控";
            this.btnRemoveRow.UseVisualStyleBackColor = true;
            this.btnRemoveRow.Click += new System.EventHandler(this.MoveRowDown);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "";
            this.notifyIcon1.Click += new System.EventHandler(this.HandleTrayIconClick);
            // 
            // chkRule5
            // 
            this.chkRule5.AutoSize = true;
            this.chkRule5.Location = new System.Drawing.Point(3, 6);
            this.chkRule5.Name = "chkRule5";
            this.chkRule5.Size = new System.Drawing.Size(50, 17);
            this.chkRule5.TabIndex = 17;
            this.chkRule5.Text = "想听时听想听的股票";
            this.chkRule5.UseVisualStyleBackColor = true;
            this.chkRule5.CheckedChanged += new System.EventHandler(this.OnRemindCheckChanged);
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(133, 8);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(70, 13);
            this.lblThreshold.TabIndex = 19;
            this.lblThreshold.Text = "隔多少4秒后";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageTextBox.Location = new System.Drawing.Point(202, 4);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(89, 20);
            this.messageTextBox.TabIndex = 20;
            this.messageTextBox.Text = "";
            // 
            // panelClock
            // 
            this.panelClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClock.Controls.Add(this.minuteUpDown);
            this.panelClock.Controls.Add(this.delayUpDown);
            this.panelClock.Controls.Add(this.messageTextBox);
            this.panelClock.Controls.Add(this.chkRule5);
            this.panelClock.Controls.Add(this.lblRatio);
            this.panelClock.Controls.Add(this.lblThreshold);
            this.panelClock.Location = new System.Drawing.Point(884, 125);
            this.panelClock.Margin = new System.Windows.Forms.Padding(0);
            this.panelClock.Name = "panelClock";
            this.panelClock.Size = new System.Drawing.Size(300, 30);
            this.panelClock.TabIndex = 21;
            // 
            // minuteUpDown
            // 
            this.minuteUpDown.Location = new System.Drawing.Point(100, 5);
            this.minuteUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minuteUpDown.Name = "minuteUpDown";
            this.minuteUpDown.Size = new System.Drawing.Size(33, 20);
            this.minuteUpDown.TabIndex = 21;
            this.minuteUpDown.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.minuteUpDown.ValueChanged += new System.EventHandler(this.OnRemindMinuteChanged);
            // 
            // delayUpDown
            // 
            this.delayUpDown.Location = new System.Drawing.Point(48, 5);
            this.delayUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.delayUpDown.Name = "delayUpDown";
            this.delayUpDown.Size = new System.Drawing.Size(33, 20);
            this.delayUpDown.TabIndex = 21;
            this.delayUpDown.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.delayUpDown.ValueChanged += new System.EventHandler(this.OnRemindHourChanged);
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(82, 8);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(19, 13);
            this.lblRatio.TabIndex = 19;
            this.lblRatio.Text = "秒";
            // 
            // alarmTimer
            // 
            this.alarmTimer.Interval = 1000;
            this.alarmTimer.Tick += new System.EventHandler(this.CheckTimeTick);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(1105, 158);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 22;
            this.btnStart.Text = "mp3/wav..";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.ShowMessageForm);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(1091, 186);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(97, 23);
            this.btnStop.TabIndex = 23;
            this.btnStop.Text = "保存配置文件";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.OnMoreRemindersClick);
            // 
            // clockTimer
            // 
            this.clockTimer.Enabled = true;
            this.clockTimer.Tick += new System.EventHandler(this.CheckClocks);
            // 
            // btnWarning
            // 
            this.btnWarning.Location = new System.Drawing.Point(782, 182);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(75, 23);
            this.btnWarning.TabIndex = 24;
            this.btnWarning.Text = "预览提醒内容";
            this.btnWarning.UseVisualStyleBackColor = true;
            this.btnWarning.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // blinkTimer
            // 
            this.blinkTimer.Interval = 20000;
            this.blinkTimer.Tick += new System.EventHandler(this.OnWxRefreshClick);
            // 
            // FormReminderBase
            // 
            this.AcceptButton = this.btnBrowseConfig;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1194, 591);
            this.Controls.Add(this.panelWarningInterval);
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.panelClock);
            this.Controls.Add(this.btnRemoveRow);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnBrowseConfig);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.intervalSeconds);
            this.Controls.Add(this.chkRule4);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.groupBoxReminder);
            this.DoubleBuffered = true;
            this.Name = "FormReminderBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.SizeChanged += new System.EventHandler(this.HandleResize);
            this.groupBoxReminder.ResumeLayout(false);
            this.groupBoxReminder.PerformLayout();
            this.groupBoxCarriers.ResumeLayout(false);
            this.groupBoxCarriers.PerformLayout();
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.panelRules.ResumeLayout(false);
            this.panelRules.PerformLayout();
            this.panelWarningInterval.ResumeLayout(false);
            this.panelWarningInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalSeconds)).EndInit();
            this.panelClock.ResumeLayout(false);
            this.panelClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minuteUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
