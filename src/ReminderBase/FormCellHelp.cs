/*
 * Guides the user through a step-by-step check for one cell of the main form, drawn from
 * FormReminderBase.tbCells. Picking a cell looks up its index in dicCellToIndex and reads the
 * carrier and password at that same index from the main form. It then chooses the URL, setting
 * name and guide tab for that carrier and shows the first step panel. A Yes answer reveals the
 * next panel, while a No answer, or any answer at step three, shows a message and closes the form.
 * SetCell must run before the form loads, so that OnFormLoad can preselect that cell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// 帮助窗口
    /// </summary>
    public class FormCellHelp : Form
    {
        /// <summary>
        /// 主界面引用
        /// </summary>
        private FormReminderBase ReminderForm;
        /// <summary>
        /// Maps each listed cell text to its position in ReminderForm.tbCells, so that the same
        /// index can be used in cbCarriers and tbPasswds.
        /// </summary>
        private Dictionary<string, int>  dicCellToIndex;
        /// <summary>
        /// 外部单元格值
        /// </summary>
        private string strCell;
        /// <summary>
        /// 链接文字模板
        /// </summary>
        private string strLinkText;
        /// <summary>
        /// 当前选中的单元格
        /// </summary>
        private string strCellName;
        /// <summary>
        /// Password, carrier, URL and setting name are all refreshed by OnCellChanged and then read
        /// by the later step handlers and by the link handler.
        /// </summary>
        private string strPassword;
        private string strUrl;
        private string strSettingName;
        private string strCarrier;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainf"></param>
        public FormCellHelp(FormReminderBase mainf)
        {
            dicCellToIndex = new Dictionary<string, int>();
            strCell = "";
            // Link template; OnCellChanged replaces a placeholder in it with the carrier text.
            strLinkText = StringTable.StringLookup.GetString(11058);
            strCellName = "";
            strPassword = "";
            strUrl = "";
            strSettingName = "";
            strCarrier = "";
            InitializeComponent();
            // ReminderForm is first read in OnFormLoad, so it only needs to be set before the form
            // is shown.
            ReminderForm = mainf;
        }

        /// <summary>
        /// 外部给的单元格值
        /// </summary>
        /// <param name="givenCell"></param>
        public void SetCell(string givenCell)
        {
            // Read only in OnFormLoad, so a call made after the form has loaded has no effect.
            strCell = givenCell;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnFormLoad(object sender, EventArgs e)
        {
            int i = 0;
            string Cell = "";

            //调取单元格选项
            dicCellToIndex.Clear();
            // The list and the map are rebuilt on every load, so edits made on the main form since
            // the last load are picked up.
            cbCells.Items.Clear();
            for (i = 0; i < ReminderForm.tbCells.Count; i++)
            {
                Cell = ReminderForm.tbCells[i].Text.Trim();
                // Blank or whitespace-only cells are skipped. For tbCells texts "A", " ", "B", the
                // list holds A and B, with A mapped to 0 and B mapped to 2.
                if (Cell.Length > 0)
                {
                    cbCells.Items.Add(Cell);
                    // If two boxes hold the same text, both appear in the list, but the map keeps
                    // the later index.
                    dicCellToIndex[Cell] = i;
                }
            }
            // Hides all steps before any preselection, so the form opens with only the cell picker
            // visible.
            ResetSteps();
            //预设单元格值
            if (strCell.Length <= 0)
            {
                return;
            }
            // In DropDownList style, setting Text to a listed item selects it. This raises
            // SelectedIndexChanged, so OnCellChanged runs as if the user had picked that cell.
            cbCells.Text = strCell;
        }

        /// <summary>
        /// 隐藏各步骤并清除选择
        /// </summary>
        void ResetSteps()
        {
            panelStep1.Visible = false;
            panelStep2.Visible = false;
            panelStep3.Visible = false;
            // Checking the hidden None buttons unchecks Yes and No. The CheckedChanged handlers
            // that fire then match neither branch and do nothing.
            rbStep1None.Checked = true;
            rbStep2None.Checked = true;
        }

        /// <summary>
        /// 选择单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCellChanged(object sender, EventArgs e)
        {
            strCellName = cbCells.Text;
            // The key comes from the combo text, which is always an item that OnFormLoad put into
            // the map.
            int index = dicCellToIndex[strCellName];
            strCarrier = ReminderForm.cbCarriers[index].Text;
            strPassword = ReminderForm.tbPasswds[index].Text;
            // Any answers left over from a previously chosen cell are cleared.
            ResetSteps();

            // With no carrier set for this cell, the guide cannot continue, so a message is shown
            // and the form closes.
            if (strCarrier.Length == 0)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(11098));
                Close();
                return;
            }

            if (strCarrier == StringTable.StringLookup.GetString(11130))
            {
                strUrl = StringTable.StringLookup.GetString(11138);
                strSettingName = StringTable.StringLookup.GetString(11196);
                // Setting Parent to null removes a tab page from tabGuides, so only the matching
                // carrier's guide page stays. If the carrier matches none of the three, the URL,
                // setting name and tabs keep their previous values.
                tabPageCarrier1.Parent = tabGuides;
                tabPageCarrier3.Parent = null;
                tabPageCarrier2.Parent = null;
            }
            else if (strCarrier == StringTable.StringLookup.GetString(11210))
            {
                strUrl = StringTable.StringLookup.GetString(11218);
                strSettingName = StringTable.StringLookup.GetString(11264);
                tabPageCarrier1.Parent = null;
                tabPageCarrier3.Parent = null;
                tabPageCarrier2.Parent = tabGuides;
            }
            else if (strCarrier == StringTable.StringLookup.GetString(11278))
            {
                strUrl = StringTable.StringLookup.GetString(11286);
                strSettingName = StringTable.StringLookup.GetString(11360);
                tabPageCarrier1.Parent = null;
                tabPageCarrier3.Parent = tabGuides;
                tabPageCarrier2.Parent = null;
            }

            linkStep2.Text = strLinkText.Replace(StringTable.StringLookup.GetString(11374), strCarrier);
            panelStep1.Visible = true;
            // The question is built from the cell name and the carrier, with fixed text between
            // them.
            lblStep1Question.Text = strCellName + StringTable.StringLookup.GetString(11382) + strCarrier + StringTable.StringLookup.GetString(11388);
        }

        /// <summary>
        /// 第一步选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStep1Changed(object sender, EventArgs e)
        {
            if (rbStep1Yes.Checked)
            {
                string text;
                // If a password is stored, the hint shows the cell name and the password, each
                // followed by the same fragment. Otherwise it is built from fixed text plus the
                // carrier and setting name.
                if (strPassword.Length > 0)
                {
                    text = StringTable.StringLookup.GetString(11400);
                    text = text + strCellName + StringTable.StringLookup.GetString(11450);
                    text = text + strPassword + StringTable.StringLookup.GetString(11450);
                }
                else
                {
                    text = StringTable.StringLookup.GetString(11458);
                    text = text + StringTable.StringLookup.GetString(11508);
                    text = text + StringTable.StringLookup.GetString(11558);
                    text = string.Concat(new string[] { text, StringTable.StringLookup.GetString(11606), strCarrier, StringTable.StringLookup.GetString(11628), strSettingName, StringTable.StringLookup.GetString(11640) });
                }
                lblStep2Hint.Text = text;
                panelStep2.Visible = true;
                return;
            }
            // Reached when No is checked; an uncheck with neither Yes nor No checked falls through
            // silently.
            if (rbStep1No.Checked)
            {
                panelStep2.Visible = false;
                MessageBox.Show(StringTable.StringLookup.GetString(11646));
                Close();
            }
        }

        /// <summary>
        /// 第二步选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStep2Changed(object sender, EventArgs e)
        {
            if (rbStep2Yes.Checked)
            {
                panelStep3.Visible = true;
                return;
            }
            if (rbStep2No.Checked)
            {
                panelStep3.Visible = false;
                // The closing message names the carrier and setting name that OnCellChanged chose.
                MessageBox.Show(string.Concat(new string[] { StringTable.StringLookup.GetString(11684), strCarrier, StringTable.StringLookup.GetString(11748), strSettingName, StringTable.StringLookup.GetString(11762) }));
                Close();
            }
        }

        /// <summary>
        /// 第三步选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStep3Changed(object sender, EventArgs e)
        {
            // Any check change that leaves Yes unchecked takes the second message. Unlike steps
            // one and two, ResetSteps does not reset these buttons.
            if (rbStep3Yes.Checked)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(11772));
                Close();
                return;
            }
            MessageBox.Show(StringTable.StringLookup.GetString(11802));
            Close();
        }

        /// <summary>
        /// 打开说明链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the URL chosen by the most recent OnCellChanged; the link is only visible once
            // a cell has passed step one.
            Process.Start(strUrl);
        }

        /// <summary>
        /// 释放窗口
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when disposing is true and it is non-null;
                // base.Dispose then releases the form's child controls.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCellHelp));
            this.lblCell = new System.Windows.Forms.Label();
            this.cbCells = new System.Windows.Forms.ComboBox();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.rbStep1None = new System.Windows.Forms.RadioButton();
            this.rbStep1No = new System.Windows.Forms.RadioButton();
            this.rbStep1Yes = new System.Windows.Forms.RadioButton();
            this.lblStep1Question = new System.Windows.Forms.Label();
            this.panelStep2 = new System.Windows.Forms.Panel();
            this.rbStep2None = new System.Windows.Forms.RadioButton();
            this.lblStep2Hint = new System.Windows.Forms.Label();
            this.linkStep2 = new System.Windows.Forms.LinkLabel();
            this.lblStep2Question = new System.Windows.Forms.Label();
            this.rbStep2No = new System.Windows.Forms.RadioButton();
            this.rbStep2Yes = new System.Windows.Forms.RadioButton();
            this.panelStep3 = new System.Windows.Forms.Panel();
            this.rbStep3No = new System.Windows.Forms.RadioButton();
            this.rbStep3Yes = new System.Windows.Forms.RadioButton();
            this.lblStep3Question = new System.Windows.Forms.Label();
            this.tabGuides = new System.Windows.Forms.TabControl();
            this.tabPageCarrier2 = new System.Windows.Forms.TabPage();
            this.panelCarrier2 = new System.Windows.Forms.Panel();
            this.pbCarrier2 = new System.Windows.Forms.PictureBox();
            this.tabPageCarrier1 = new System.Windows.Forms.TabPage();
            this.panelCarrier1 = new System.Windows.Forms.Panel();
            this.pbCarrier1 = new System.Windows.Forms.PictureBox();
            this.tabPageCarrier3 = new System.Windows.Forms.TabPage();
            this.panelCarrier3 = new System.Windows.Forms.Panel();
            this.pbCarrier3 = new System.Windows.Forms.PictureBox();
            this.lblStep3Tip = new System.Windows.Forms.Label();
            this.panelStep1.SuspendLayout();
            this.panelStep2.SuspendLayout();
            this.panelStep3.SuspendLayout();
            this.tabGuides.SuspendLayout();
            this.tabPageCarrier2.SuspendLayout();
            this.panelCarrier2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier2)).BeginInit();
            this.tabPageCarrier1.SuspendLayout();
            this.panelCarrier1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier1)).BeginInit();
            this.tabPageCarrier3.SuspendLayout();
            this.panelCarrier3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCell
            // 
            this.lblCell.AutoSize = true;
            this.lblCell.Location = new System.Drawing.Point(30, 38);
            this.lblCell.Name = StringTable.StringLookup.GetString(4834);
            this.lblCell.Size = new System.Drawing.Size(151, 13);
            this.lblCell.TabIndex = 0;
            this.lblCell.Text = StringTable.StringLookup.GetString(11938);
            // 
            // cbCells
            // 
            this.cbCells.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCells.FormattingEnabled = true;
            this.cbCells.Location = new System.Drawing.Point(197, 35);
            this.cbCells.Name = StringTable.StringLookup.GetString(11966);
            this.cbCells.Size = new System.Drawing.Size(159, 21);
            this.cbCells.TabIndex = 1;
            this.cbCells.SelectedIndexChanged += new System.EventHandler(this.OnCellChanged);
            // 
            // panelStep1
            // 
            this.panelStep1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStep1.Controls.Add(this.rbStep1None);
            this.panelStep1.Controls.Add(this.rbStep1No);
            this.panelStep1.Controls.Add(this.rbStep1Yes);
            this.panelStep1.Controls.Add(this.lblStep1Question);
            this.panelStep1.Location = new System.Drawing.Point(33, 75);
            this.panelStep1.Name = StringTable.StringLookup.GetString(11994);
            this.panelStep1.Size = new System.Drawing.Size(356, 49);
            this.panelStep1.TabIndex = 0;
            // 
            // rbStep1None
            // 
            this.rbStep1None.AutoSize = true;
            this.rbStep1None.Checked = true;
            this.rbStep1None.Location = new System.Drawing.Point(171, 17);
            this.rbStep1None.Name = StringTable.StringLookup.GetString(12022);
            this.rbStep1None.Size = new System.Drawing.Size(85, 17);
            this.rbStep1None.TabIndex = 2;
            this.rbStep1None.TabStop = true;
            this.rbStep1None.Text = StringTable.StringLookup.GetString(12070);
            this.rbStep1None.UseVisualStyleBackColor = true;
            this.rbStep1None.Visible = false;
            // 
            // rbStep1No
            // 
            this.rbStep1No.AutoSize = true;
            this.rbStep1No.Location = new System.Drawing.Point(305, 17);
            this.rbStep1No.Name = StringTable.StringLookup.GetString(12098);
            this.rbStep1No.Size = new System.Drawing.Size(37, 17);
            this.rbStep1No.TabIndex = 1;
            this.rbStep1No.Text = StringTable.StringLookup.GetString(12142);
            this.rbStep1No.UseVisualStyleBackColor = true;
            this.rbStep1No.CheckedChanged += new System.EventHandler(this.OnStep1Changed);
            // 
            // rbStep1Yes
            // 
            this.rbStep1Yes.AutoSize = true;
            this.rbStep1Yes.Location = new System.Drawing.Point(262, 17);
            this.rbStep1Yes.Name = StringTable.StringLookup.GetString(12148);
            this.rbStep1Yes.Size = new System.Drawing.Size(37, 17);
            this.rbStep1Yes.TabIndex = 1;
            this.rbStep1Yes.Text = StringTable.StringLookup.GetString(11382);
            this.rbStep1Yes.UseVisualStyleBackColor = true;
            this.rbStep1Yes.CheckedChanged += new System.EventHandler(this.OnStep1Changed);
            // 
            // lblStep1Question
            // 
            this.lblStep1Question.AutoSize = true;
            this.lblStep1Question.Location = new System.Drawing.Point(17, 17);
            this.lblStep1Question.Name = StringTable.StringLookup.GetString(12194);
            this.lblStep1Question.Size = new System.Drawing.Size(35, 13);
            this.lblStep1Question.TabIndex = 0;
            this.lblStep1Question.Text = StringTable.StringLookup.GetString(4890);
            // 
            // panelStep2
            // 
            this.panelStep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStep2.Controls.Add(this.rbStep2None);
            this.panelStep2.Controls.Add(this.lblStep2Hint);
            this.panelStep2.Controls.Add(this.linkStep2);
            this.panelStep2.Controls.Add(this.lblStep2Question);
            this.panelStep2.Controls.Add(this.rbStep2No);
            this.panelStep2.Controls.Add(this.rbStep2Yes);
            this.panelStep2.Location = new System.Drawing.Point(468, 12);
            this.panelStep2.Name = StringTable.StringLookup.GetString(12222);
            this.panelStep2.Size = new System.Drawing.Size(356, 112);
            this.panelStep2.TabIndex = 0;
            // 
            // rbStep2None
            // 
            this.rbStep2None.AutoSize = true;
            this.rbStep2None.Checked = true;
            this.rbStep2None.Location = new System.Drawing.Point(220, 62);
            this.rbStep2None.Name = StringTable.StringLookup.GetString(12246);
            this.rbStep2None.Size = new System.Drawing.Size(85, 17);
            this.rbStep2None.TabIndex = 2;
            this.rbStep2None.TabStop = true;
            this.rbStep2None.Text = StringTable.StringLookup.GetString(12070);
            this.rbStep2None.UseVisualStyleBackColor = true;
            this.rbStep2None.Visible = false;
            // 
            // lblStep2Hint
            // 
            this.lblStep2Hint.Location = new System.Drawing.Point(17, 34);
            this.lblStep2Hint.Name = StringTable.StringLookup.GetString(12290);
            this.lblStep2Hint.Size = new System.Drawing.Size(325, 50);
            this.lblStep2Hint.TabIndex = 3;
            this.lblStep2Hint.Text = StringTable.StringLookup.GetString(4890);
            // 
            // linkStep2
            // 
            this.linkStep2.AutoSize = true;
            this.linkStep2.Location = new System.Drawing.Point(17, 10);
            this.linkStep2.Name = StringTable.StringLookup.GetString(12324);
            this.linkStep2.Size = new System.Drawing.Size(213, 13);
            this.linkStep2.TabIndex = 2;
            this.linkStep2.TabStop = true;
            this.linkStep2.Text = StringTable.StringLookup.GetString(11058);
            this.linkStep2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // lblStep2Question
            // 
            this.lblStep2Question.AutoSize = true;
            this.lblStep2Question.Location = new System.Drawing.Point(17, 91);
            this.lblStep2Question.Name = StringTable.StringLookup.GetString(4890);
            this.lblStep2Question.Size = new System.Drawing.Size(91, 13);
            this.lblStep2Question.TabIndex = 0;
            this.lblStep2Question.Text = StringTable.StringLookup.GetString(12356);
            // 
            // rbStep2No
            // 
            this.rbStep2No.AutoSize = true;
            this.rbStep2No.Location = new System.Drawing.Point(238, 91);
            this.rbStep2No.Name = StringTable.StringLookup.GetString(12374);
            this.rbStep2No.Size = new System.Drawing.Size(37, 17);
            this.rbStep2No.TabIndex = 1;
            this.rbStep2No.TabStop = true;
            this.rbStep2No.Text = StringTable.StringLookup.GetString(12142);
            this.rbStep2No.UseVisualStyleBackColor = true;
            this.rbStep2No.CheckedChanged += new System.EventHandler(this.OnStep2Changed);
            // 
            // rbStep2Yes
            // 
            this.rbStep2Yes.AutoSize = true;
            this.rbStep2Yes.Location = new System.Drawing.Point(160, 91);
            this.rbStep2Yes.Name = StringTable.StringLookup.GetString(12414);
            this.rbStep2Yes.Size = new System.Drawing.Size(37, 17);
            this.rbStep2Yes.TabIndex = 1;
            this.rbStep2Yes.TabStop = true;
            this.rbStep2Yes.Text = StringTable.StringLookup.GetString(11382);
            this.rbStep2Yes.UseVisualStyleBackColor = true;
            this.rbStep2Yes.CheckedChanged += new System.EventHandler(this.OnStep2Changed);
            // 
            // panelStep3
            // 
            this.panelStep3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStep3.Controls.Add(this.rbStep3No);
            this.panelStep3.Controls.Add(this.rbStep3Yes);
            this.panelStep3.Controls.Add(this.lblStep3Question);
            this.panelStep3.Controls.Add(this.tabGuides);
            this.panelStep3.Controls.Add(this.lblStep3Tip);
            this.panelStep3.Location = new System.Drawing.Point(12, 151);
            this.panelStep3.Name = StringTable.StringLookup.GetString(12456);
            this.panelStep3.Size = new System.Drawing.Size(870, 383);
            this.panelStep3.TabIndex = 0;
            // 
            // rbStep3No
            // 
            this.rbStep3No.AutoSize = true;
            this.rbStep3No.Location = new System.Drawing.Point(306, 350);
            this.rbStep3No.Name = StringTable.StringLookup.GetString(12476);
            this.rbStep3No.Size = new System.Drawing.Size(37, 17);
            this.rbStep3No.TabIndex = 5;
            this.rbStep3No.TabStop = true;
            this.rbStep3No.Text = StringTable.StringLookup.GetString(12142);
            this.rbStep3No.UseVisualStyleBackColor = true;
            this.rbStep3No.CheckedChanged += new System.EventHandler(this.OnStep3Changed);
            // 
            // rbStep3Yes
            // 
            this.rbStep3Yes.AutoSize = true;
            this.rbStep3Yes.Location = new System.Drawing.Point(226, 350);
            this.rbStep3Yes.Name = StringTable.StringLookup.GetString(12528);
            this.rbStep3Yes.Size = new System.Drawing.Size(37, 17);
            this.rbStep3Yes.TabIndex = 5;
            this.rbStep3Yes.TabStop = true;
            this.rbStep3Yes.Text = StringTable.StringLookup.GetString(11382);
            this.rbStep3Yes.UseVisualStyleBackColor = true;
            this.rbStep3Yes.CheckedChanged += new System.EventHandler(this.OnStep3Changed);
            // 
            // lblStep3Question
            // 
            this.lblStep3Question.AutoSize = true;
            this.lblStep3Question.Location = new System.Drawing.Point(77, 352);
            this.lblStep3Question.Name = StringTable.StringLookup.GetString(5076);
            this.lblStep3Question.Size = new System.Drawing.Size(91, 13);
            this.lblStep3Question.TabIndex = 4;
            this.lblStep3Question.Text = StringTable.StringLookup.GetString(12574);
            // 
            // tabGuides
            // 
            this.tabGuides.Controls.Add(this.tabPageCarrier2);
            this.tabGuides.Controls.Add(this.tabPageCarrier1);
            this.tabGuides.Controls.Add(this.tabPageCarrier3);
            this.tabGuides.Location = new System.Drawing.Point(3, 35);
            this.tabGuides.Name = StringTable.StringLookup.GetString(12592);
            this.tabGuides.SelectedIndex = 0;
            this.tabGuides.Size = new System.Drawing.Size(862, 303);
            this.tabGuides.TabIndex = 1;
            // 
            // tabPageCarrier2
            // 
            this.tabPageCarrier2.Controls.Add(this.panelCarrier2);
            this.tabPageCarrier2.Location = new System.Drawing.Point(4, 22);
            this.tabPageCarrier2.Name = StringTable.StringLookup.GetString(12618);
            this.tabPageCarrier2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCarrier2.Size = new System.Drawing.Size(854, 277);
            this.tabPageCarrier2.TabIndex = 0;
            this.tabPageCarrier2.Text = StringTable.StringLookup.GetString(11210);
            this.tabPageCarrier2.UseVisualStyleBackColor = true;
            // 
            // panelCarrier2
            // 
            this.panelCarrier2.AutoScroll = true;
            this.panelCarrier2.Controls.Add(this.pbCarrier2);
            this.panelCarrier2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarrier2.Location = new System.Drawing.Point(3, 3);
            this.panelCarrier2.Margin = new System.Windows.Forms.Padding(0);
            this.panelCarrier2.Name = StringTable.StringLookup.GetString(12640);
            this.panelCarrier2.Size = new System.Drawing.Size(848, 271);
            this.panelCarrier2.TabIndex = 0;
            // 
            // pbCarrier2
            // 
            this.pbCarrier2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringLookup.GetString(12656))));
            this.pbCarrier2.Location = new System.Drawing.Point(10, 3);
            this.pbCarrier2.Name = StringTable.StringLookup.GetString(4764);
            this.pbCarrier2.Size = new System.Drawing.Size(804, 959);
            this.pbCarrier2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCarrier2.TabIndex = 0;
            this.pbCarrier2.TabStop = false;
            // 
            // tabPageCarrier1
            // 
            this.tabPageCarrier1.Controls.Add(this.panelCarrier1);
            this.tabPageCarrier1.Location = new System.Drawing.Point(4, 22);
            this.tabPageCarrier1.Name = StringTable.StringLookup.GetString(12694);
            this.tabPageCarrier1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCarrier1.Size = new System.Drawing.Size(854, 277);
            this.tabPageCarrier1.TabIndex = 1;
            this.tabPageCarrier1.Text = StringTable.StringLookup.GetString(11130);
            this.tabPageCarrier1.UseVisualStyleBackColor = true;
            // 
            // panelCarrier1
            // 
            this.panelCarrier1.AutoScroll = true;
            this.panelCarrier1.Controls.Add(this.pbCarrier1);
            this.panelCarrier1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarrier1.Location = new System.Drawing.Point(3, 3);
            this.panelCarrier1.Margin = new System.Windows.Forms.Padding(0);
            this.panelCarrier1.Name = StringTable.StringLookup.GetString(12716);
            this.panelCarrier1.Size = new System.Drawing.Size(848, 271);
            this.panelCarrier1.TabIndex = 0;
            // 
            // pbCarrier1
            // 
            this.pbCarrier1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringLookup.GetString(12732))));
            this.pbCarrier1.Location = new System.Drawing.Point(0, 0);
            this.pbCarrier1.Name = StringTable.StringLookup.GetString(12770);
            this.pbCarrier1.Size = new System.Drawing.Size(777, 512);
            this.pbCarrier1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCarrier1.TabIndex = 0;
            this.pbCarrier1.TabStop = false;
            // 
            // tabPageCarrier3
            // 
            this.tabPageCarrier3.Controls.Add(this.panelCarrier3);
            this.tabPageCarrier3.Location = new System.Drawing.Point(4, 22);
            this.tabPageCarrier3.Name = StringTable.StringLookup.GetString(12796);
            this.tabPageCarrier3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCarrier3.Size = new System.Drawing.Size(854, 277);
            this.tabPageCarrier3.TabIndex = 2;
            this.tabPageCarrier3.Text = StringTable.StringLookup.GetString(11278);
            this.tabPageCarrier3.UseVisualStyleBackColor = true;
            // 
            // panelCarrier3
            // 
            this.panelCarrier3.AutoScroll = true;
            this.panelCarrier3.Controls.Add(this.pbCarrier3);
            this.panelCarrier3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarrier3.Location = new System.Drawing.Point(3, 3);
            this.panelCarrier3.Margin = new System.Windows.Forms.Padding(0);
            this.panelCarrier3.Name = StringTable.StringLookup.GetString(12818);
            this.panelCarrier3.Size = new System.Drawing.Size(848, 271);
            this.panelCarrier3.TabIndex = 0;
            // 
            // pbCarrier3
            // 
            this.pbCarrier3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringLookup.GetString(12834))));
            this.pbCarrier3.Location = new System.Drawing.Point(3, 3);
            this.pbCarrier3.Name = StringTable.StringLookup.GetString(12872);
            this.pbCarrier3.Size = new System.Drawing.Size(819, 390);
            this.pbCarrier3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCarrier3.TabIndex = 0;
            this.pbCarrier3.TabStop = false;
            // 
            // lblStep3Tip
            // 
            this.lblStep3Tip.AutoSize = true;
            this.lblStep3Tip.Location = new System.Drawing.Point(14, 7);
            this.lblStep3Tip.Name = StringTable.StringLookup.GetString(5004);
            this.lblStep3Tip.Size = new System.Drawing.Size(139, 13);
            this.lblStep3Tip.TabIndex = 0;
            this.lblStep3Tip.Text = StringTable.StringLookup.GetString(12898);
            // 
            // FormCellHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(894, 546);
            this.Controls.Add(this.panelStep2);
            this.Controls.Add(this.panelStep3);
            this.Controls.Add(this.panelStep1);
            this.Controls.Add(this.cbCells);
            this.Controls.Add(this.lblCell);
            this.Name = StringTable.StringLookup.GetString(12924);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringLookup.GetString(12952);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.panelStep1.ResumeLayout(false);
            this.panelStep1.PerformLayout();
            this.panelStep2.ResumeLayout(false);
            this.panelStep2.PerformLayout();
            this.panelStep3.ResumeLayout(false);
            this.panelStep3.PerformLayout();
            this.tabGuides.ResumeLayout(false);
            this.tabPageCarrier2.ResumeLayout(false);
            this.panelCarrier2.ResumeLayout(false);
            this.panelCarrier2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier2)).EndInit();
            this.tabPageCarrier1.ResumeLayout(false);
            this.panelCarrier1.ResumeLayout(false);
            this.panelCarrier1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier1)).EndInit();
            this.tabPageCarrier3.ResumeLayout(false);
            this.panelCarrier3.ResumeLayout(false);
            this.panelCarrier3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCarrier3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCell;
        private System.Windows.Forms.ComboBox cbCells;
        private System.Windows.Forms.Panel panelStep1;
        /// <summary>
        /// Hidden radio used only by ResetSteps to clear the Yes and No choices; it has no handler.
        /// </summary>
        private System.Windows.Forms.RadioButton rbStep1None;
        private System.Windows.Forms.RadioButton rbStep1No;
        private System.Windows.Forms.RadioButton rbStep1Yes;
        private System.Windows.Forms.Label lblStep1Question;
        private System.Windows.Forms.Panel panelStep2;
        /// <summary>
        /// Hidden counterpart for step two, also set by ResetSteps.
        /// </summary>
        private System.Windows.Forms.RadioButton rbStep2None;
        private System.Windows.Forms.Label lblStep2Hint;
        private System.Windows.Forms.LinkLabel linkStep2;
        private System.Windows.Forms.Label lblStep2Question;
        private System.Windows.Forms.RadioButton rbStep2No;
        private System.Windows.Forms.RadioButton rbStep2Yes;
        private System.Windows.Forms.Panel panelStep3;
        private System.Windows.Forms.RadioButton rbStep3No;
        private System.Windows.Forms.RadioButton rbStep3Yes;
        private System.Windows.Forms.Label lblStep3Question;
        /// <summary>
        /// Holds the three carrier pages; OnCellChanged reparents them so that just one is shown.
        /// </summary>
        private System.Windows.Forms.TabControl tabGuides;
        private System.Windows.Forms.TabPage tabPageCarrier2;
        private System.Windows.Forms.Panel panelCarrier2;
        private System.Windows.Forms.PictureBox pbCarrier2;
        private System.Windows.Forms.TabPage tabPageCarrier1;
        private System.Windows.Forms.Panel panelCarrier1;
        private System.Windows.Forms.PictureBox pbCarrier1;
        private System.Windows.Forms.TabPage tabPageCarrier3;
        private System.Windows.Forms.Panel panelCarrier3;
        private System.Windows.Forms.PictureBox pbCarrier3;
        private System.Windows.Forms.Label lblStep3Tip;
    }
}
