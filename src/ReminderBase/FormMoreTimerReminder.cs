/*
 * Shows a grid dialog for editing up to twelve clock reminders and writes the edited rows back
 * into the list passed to the constructor. The constructor first adds six header labels and then
 * six editors per grid row, so each control sits at Controls index row × 6 + column, and every
 * handler relies on that order. On Load, InitData copies list entries into the rows. Picking a
 * type in column 1 refills or hides that row's frequency box in column 2. The first button checks
 * every row and replaces the list's contents, while the second closes with no change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringTable;

namespace ReminderBase
{
    public class FormMoreTimerReminder : Form
    {
        /// <summary>
        /// The caller's list itself, not a copy: bt1_Click clears and refills it, so the caller
        /// sees the saved rows after the dialog closes.
        /// </summary>
        List<ClockInfo> _cinfos;
        IContainer components = null;
        Button bt1;
        Button bt2;
        TableLayoutPanel tableLayoutPanel1;
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        public FormMoreTimerReminder(List<ClockInfo> cinfos)
        {
            // InitializeComponent must run first: it sets RowCount and adds the header labels as
            // Controls 0–5, and InitUI's per-row controls follow them.
            InitializeComponent();
            InitUI();
            // Assigned after the grid is built; InitData reads it only on Load, so it is set by
            // then.
            _cinfos = cinfos;
        }
        void InitData(object sender, EventArgs e)
        {
            int index = 1;
            ClockInfo cinfo;
            for (int i = 0; i < _cinfos.Count; i++)
            {
                // Only RowCount − 1 editable rows exist (12), so with 15 entries rows 1–12 are
                // filled and the last three entries are not shown.
                if (index >= tableLayoutPanel1.RowCount)
                {
                    break;
                }
                cinfo = _cinfos[i];
                var cb0 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount] as CheckBox;
                cb0.Checked = cinfo.enabled;
                var cb1 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 1] as ComboBox;
                // Set before freq: if this selects a matching item, the change handler refills the
                // frequency list, and only then can cb2.Text match one of its items.
                cb1.Text = cinfo.perwhat;
                var cb2 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 2] as ComboBox;
                cb2.Text = cinfo.freq;
                var nu3 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 3] as NumericUpDown;
                // NumericUpDown rejects values outside its range, so hour must be 0–23 and minute
                // 0–59 as set in InitUI.
                nu3.Value = cinfo.hour;
                var nu4 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 4] as NumericUpDown;
                nu4.Value = cinfo.minute;
                var tb5 = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 5] as TextBox;
                tb5.Text = cinfo.remark;
                index++;
            }
        }
        void bt1_Click(object sender, EventArgs e)
        {
            // Rows are gathered here first so that a failed check returns before _cinfos is
            // touched, leaving the caller's list unchanged.
            var list = new List<ClockInfo>();
            var cnt = 1;
            for (; cnt < tableLayoutPanel1.RowCount; cnt++)
            {
                var ck = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount] as CheckBox;
                var cb1 = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount + 1] as ComboBox;
                var cb2 = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount + 2] as ComboBox;
                var nu3 = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount + 3] as NumericUpDown;
                var nu4 = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount + 4] as NumericUpDown;
                var tb5 = tableLayoutPanel1.Controls[cnt * tableLayoutPanel1.ColumnCount + 5] as TextBox;
                var cinf = new ClockInfo();
                cinf.enabled = ck.Checked;
                cinf.perwhat = cb1.Text;
                // Unchecked rows skip every check and are still saved, so a successful save always
                // leaves 12 entries.
                if (cb1.Text.Length == 0)
                {
                    if (ck.Checked)
                    {
                        MessageBox.Show("行β<" + cnt + "> 忘记选择提醒类型");
                        return;
                    }
                }
                if (cb2.Text.Length == 0 && ck.Checked && cinf.perwhat != StringLookup.GetString(13214))
                {
                    MessageBox.Show("行β<" + cnt + "> 忘记选择频率");
                    return;
                }
                // For this reminder type the frequency box is hidden, so freq keeps its default
                // rather than leftover text.
                if (cinf.perwhat != StringLookup.GetString(13214))
                {
                    cinf.freq = cb2.Text;
                }
                cinf.hour = (int)nu3.Value;
                cinf.minute = (int)nu4.Value;
                cinf.remark = tb5.Text;
                if (tb5.Text.Length == 0 && ck.Checked)
                {
                    MessageBox.Show("行β<" + cnt + StringLookup.GetString(13282));
                    return;
                }
                list.Add(cinf);
            }
            _cinfos.Clear();
            foreach (var item in list)
            {
                _cinfos.Add(item);
            }
            Close();
        }

        void bt2_Click(object sender, EventArgs e)
        {
            Close();
        }


        void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Despite its name, col ends up holding the row of the combo that raised the event,
            // found by comparing each row's column-1 control with sender.
            int col = -1;
            Control combopwhat = null;
            for (int index = 1; index < tableLayoutPanel1.RowCount; index++)
            {
                combopwhat = tableLayoutPanel1.Controls[index * tableLayoutPanel1.ColumnCount + 1];
                if (combopwhat == sender)
                {
                    col = index;
                    break;
                }
            }
            if (col == -1)
            {
                return;
            }
            var combofreq = tableLayoutPanel1.Controls[col * tableLayoutPanel1.ColumnCount + 2] as ComboBox;
            if (combopwhat.Text == StringLookup.GetString(13214))
            {
                combofreq.Visible = false;
                return;
            }
            combofreq.Visible = true;
            // Clearing drops any earlier pick, so changing the type always needs a new frequency
            // choice.
            combofreq.Items.Clear();
            if (combopwhat.Text == StringLookup.GetString(13222))
            {
                // Seven entries: the looked-up prefix followed by 1 to 7.
                for (int day = 1; day < 8; day++)
                {
                    combofreq.Items.Add(StringLookup.GetString(13298) + day);
                }
            }
            else if (combopwhat.Text == "位置")
            {
                // 31 entries: 1 to 31 followed by the looked-up suffix. Any other type text leaves
                // the box visible but empty.
                for (int day = 1; day < 32; day++)
                {
                    combofreq.Items.Add(day + StringLookup.GetString(13304));
                }
            }
        }

        void InitUI()
        {
            // Row 0 holds the labels. Each later row gets six controls added in column order,
            // which fixes the row × ColumnCount + column arithmetic used by the handlers.
            for (int r = 1; r < tableLayoutPanel1.RowCount; r++)
            {
                var check1 = new CheckBox();
                tableLayoutPanel1.Controls.Add(check1, 0, r);
                check1.AutoSize = true;
                check1.Anchor = AnchorStyles.None;
                var combopwhat = new ComboBox();
                tableLayoutPanel1.Controls.Add(combopwhat, 1, r);
                combopwhat.SelectedValueChanged += ComboBox_SelectedValueChanged;
                combopwhat.DropDownStyle = ComboBoxStyle.DropDownList;
                combopwhat.Items.Add(StringLookup.GetString(13214));
                combopwhat.Items.Add(StringLookup.GetString(13222));
                combopwhat.Items.Add("位置");
                var combofreq = new ComboBox();
                tableLayoutPanel1.Controls.Add(combofreq, 2, r);
                combofreq.DropDownStyle = ComboBoxStyle.DropDownList;
                var nup1 = new NumericUpDown();
                tableLayoutPanel1.Controls.Add(nup1, 3, r);
                nup1.Minimum = decimal.Zero;
                nup1.Maximum = new decimal(23);
                // New rows start at 10:15 until InitData overwrites them.
                nup1.Value = new decimal(10);

                var nup2 = new NumericUpDown();
                tableLayoutPanel1.Controls.Add(nup2, 4, r);
                nup2.Minimum = decimal.Zero;
                nup2.Maximum = new decimal(59);
                nup2.Value = new decimal(15);

                var textbox3 = new TextBox();
                tableLayoutPanel1.Controls.Add(textbox3, 5, r);
                textbox3.Dock = DockStyle.Fill;
            }

        }

        /// <summary>
        /// RowCount 13 gives one header row and twelve editable rows, each 30 px high. ControlBox
        /// is off, so the two buttons are the way to close the dialog, and Load is wired to
        /// InitData.
        /// </summary>
        void InitializeComponent()
        {
            bt1 = new Button();
            bt2 = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label6 = new Label();
            label5 = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            bt1.Location = new Point(151, 421);
            bt1.Name = StringLookup.GetString(13310);
            bt1.Size = new Size(75, 23);
            bt1.TabIndex = 0;
            bt1.Text = StringLookup.GetString(13162);
            bt1.UseVisualStyleBackColor = true;
            bt1.Click += bt1_Click;

            bt2.Location = new Point(407, 421);
            bt2.Name = StringLookup.GetString(4960);
            bt2.Size = new Size(75, 23);
            bt2.TabIndex = 0;
            bt2.Text = StringLookup.GetString(13334);
            bt2.UseVisualStyleBackColor = true;
            bt2.Click += bt2_Click;

            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 47f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 68f));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 1, 0);
            tableLayoutPanel1.Controls.Add(label3, 2, 0);
            tableLayoutPanel1.Controls.Add(label4, 3, 0);
            tableLayoutPanel1.Controls.Add(label6, 5, 0);
            tableLayoutPanel1.Controls.Add(label5, 4, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = StringLookup.GetString(13342);
            tableLayoutPanel1.RowCount = 13;
            for (int i = 0; i < 13; i++)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            }
            tableLayoutPanel1.Size = new Size(651, 405);
            tableLayoutPanel1.TabIndex = 1;

            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new Point(6, 9);
            label1.Name = StringLookup.GetString(4834);
            label1.Size = new Size(31, 13);
            label1.TabIndex = 2;
            label1.Text = StringLookup.GetString(1234);

            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Location = new Point(64, 9);
            label2.Name = StringLookup.GetString(4890);
            label2.Size = new Size(31, 13);
            label2.TabIndex = 2;
            label2.Text = StringLookup.GetString(13380);

            label3.Anchor = AnchorStyles.None;
            label3.AutoSize = true;
            label3.Location = new Point(134, 9);
            label3.Name = StringLookup.GetString(5004);
            label3.Size = new Size(31, 13);
            label3.TabIndex = 2;
            label3.Text = StringLookup.GetString(13388);

            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Location = new Point(191, 9);
            label4.Name = StringLookup.GetString(5076);
            label4.Size = new Size(31, 13);
            label4.TabIndex = 2;
            label4.Text = StringLookup.GetString(13396);

            label6.Anchor = AnchorStyles.None;
            label6.AutoSize = true;
            label6.Location = new Point(436, 9);
            label6.Name = StringLookup.GetString(13404);
            label6.Size = new Size(55, 13);
            label6.TabIndex = 2;
            label6.Text = StringLookup.GetString(13420);

            label5.Anchor = AnchorStyles.None;
            label5.AutoSize = true;
            label5.Location = new Point(238, 9);
            label5.Name = StringLookup.GetString(13432);
            label5.Size = new Size(31, 13);
            label5.TabIndex = 2;
            label5.Text = StringLookup.GetString(13448);

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(651, 456);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(bt2);
            Controls.Add(bt1);
            Name = StringLookup.GetString(13456);
            StartPosition = FormStartPosition.CenterParent;
            Text = StringLookup.GetString(13502);
            Load += InitData;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
