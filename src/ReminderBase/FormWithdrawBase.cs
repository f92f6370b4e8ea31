/*
 * A Windows Forms reminder screen built on FormReminderBase that adds two price checks for each
 * grid row and saves their settings. When CalcWdPrice gets a cell event in the NewPrice,
 * HighPrice, WithdrawRatio or YDClosePrice column, it writes the row's withdraw price into
 * DayWithdrawRatio, and CheckPriceReminder later reads that value back. The first check compares
 * BasePrice2 with a percentage below NewPrice and latches once per row through the NewPrice cell's
 * Tag. The second check tracks BasePrice2 against the withdraw price as a WithdrawMode kept in the
 * BasePrice2 cell's Tag, and it reminds only when that mode changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ReminderBase
{
    //回撤设置界面
    public class FormWithdrawBase : FormReminderBase
    {
        /// <summary>
        /// The position of BasePrice2 relative to the row's withdraw price, stored per row in the
        /// BasePrice2 cell's Tag by CheckPriceColor_wd.
        /// </summary>
        public enum WithdrawMode
        {
            Above = 0,
            Near = 1,
            Below = 2
        }

        private IContainer components;
        /// <summary>
        /// checkEnableWithdraw and numericUpDownWithdrawRatio drive CheckPriceReminder_r, while
        /// checkEnableRange and numericUpDownRange drive CheckPriceReminder_w.
        /// </summary>
        private CheckBox checkEnableWithdraw;
        private NumericUpDown numericUpDownWithdrawRatio;
        private NumericUpDown numericUpDownRange;
        private CheckBox checkEnableRange;
        private Label labelWithdrawRatio;
        private Label labelRangeRatio;
        private Panel panelRangeRatio;
        private Panel panelWithdrawRatio;

        public FormWithdrawBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The field order (range enabled, range percent, withdraw enabled, withdraw percent) must
        /// match the indexes LoadMoreFromFile reads, because the line carries no field names.
        /// </summary>
        public override void SaveMore2File(StreamWriter file)
        {
            string str = this.checkEnableRange.Checked.ToString();
            str += "," + this.numericUpDownRange.Value.ToString();
            str += "," + this.checkEnableWithdraw.Checked.ToString();
            str += "," + this.numericUpDownWithdrawRatio.Value.ToString();

            file.WriteLine(str);
        }
        /// <summary>
        /// Reads exactly one line; a missing line, fewer than four fields or an unparsable value
        /// throws out of this method, and a NumericUpDown's Value setter rejects a decimal outside
        /// its Minimum–Maximum.
        /// </summary>
        public override void LoadMoreFromFile(StreamReader objReader)
        {
            string[] strAry =
                    objReader.ReadLine().Split(',');

            this.checkEnableRange.Checked =
                Boolean.Parse(strAry[0]);
            this.numericUpDownRange.Value =
                Decimal.Parse(strAry[1]);
            this.checkEnableWithdraw.Checked =
                Boolean.Parse(strAry[2]);
            this.numericUpDownWithdrawRatio.Value =
                Decimal.Parse(strAry[3]);
        }
        /// <summary>
        /// Alerts when BasePrice2 is at or below NewPrice reduced by the withdraw percent: with 10
        /// the factor is 0.90, so NewPrice 20 gives 18, BasePrice2 18 alerts and 18.5 does not; any
        /// parse failure is swallowed.
        /// </summary>
        private void CheckPriceReminder_r(DataGridViewRow row)
        {
            if (checkEnableWithdraw.Checked == false)
            {
                return;
            }
            try
            {
                Decimal _rangeratio =
                    numericUpDownWithdrawRatio.Value * 0.01M;
                Decimal _nNewPrice =
                    Decimal.Parse(row.Cells["NewPrice"].Value.ToString());
                Decimal _nRangeMinPrice =
                    _nNewPrice * (1 - _rangeratio);
                if (Decimal.Parse(row.Cells["BasePrice2"].Value.ToString())
                    > _nRangeMinPrice)
                {
                    return;
                }
                // The Tag acts as a latch: once it is set to "eByChild" below, later calls return
                // here, so the reminder and the green color apply at most once while the Tag stays
                // set.
                if (row.Cells["NewPrice"].Tag != null)
                {
                    return;
                }
                string _text = "跌幅提醒";
                row.Cells["NewPrice"].Tag = "eByChild";
                row.Cells["NewPrice"].Style.ForeColor =
                    System.Drawing.Color.Green;

                this.SendPriceReminder(row, _text);

            }
            catch
            {
            }
        }
        /// <summary>
        /// True when HighPrice lies within the range percent above NewPrice, measured against
        /// NewPrice: with 10 and New 10, High 10.5 gives 0.05 &lt; 0.10 (true) and High 11 gives
        /// exactly 0.10 (false); a NewPrice of 0 divides by zero and the catch returns false.
        /// </summary>
        private bool CheckPriceReminder_w(DataGridViewRow row)
        {
            if (checkEnableRange.Checked == false)
            {
                return false;
            }
            try
            {
                Decimal _wdratio =
                    numericUpDownRange.Value * 0.01M;
                Decimal _nNewPrice =
                    Decimal.Parse(row.Cells["NewPrice"].Value.ToString());
                if ((Decimal.Parse(row.Cells["HighPrice"].Value.ToString()) - _nNewPrice) / _nNewPrice
                    < _wdratio)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// The mode written to the Tag becomes the row's state for GetWithdrawMessage; with a
        /// WithdrawRatio of 0 only Below turns DayWithdrawRatio green, otherwise Near and Below
        /// both do, and an unparsable WithdrawRatio throws to the caller.
        /// </summary>
        private void CheckPriceColor_wd(DataGridViewRow row, WithdrawMode mode)
        {
            row.Cells["BasePrice2"].Tag = mode;

            bool _highlight;
            if (Decimal.Parse(row.Cells["WithdrawRatio"].Value.ToString()) == 0)
            {
                _highlight = mode == WithdrawMode.Below;
            }
            else
            {
                _highlight = mode != WithdrawMode.Above;
            }

            row.Cells["DayWithdrawRatio"].Style.ForeColor =
                _highlight ? System.Drawing.Color.Green : System.Drawing.Color.Black;
        }
        /// <summary>
        /// Widens the withdraw price from DayWithdrawRatio into a band by the percent in
        /// numericUpDownRangeRatio and moves the row between modes, returning text only on a move;
        /// with price 10 and 2% the band is 9.8 to 10.2, so from Above, 9.9 goes to Near and 9.7 to
        /// Below.
        /// </summary>
        private string GetWithdrawMessage(DataGridViewRow row)
        {
            string msg = "";
            Decimal _wdPrice = 0;
            Decimal _basePrice = 0;
            try
            {
                _wdPrice =
                    Decimal.Parse(row.Cells["DayWithdrawRatio"].Value.ToString());
                _basePrice =
                    Decimal.Parse(row.Cells["BasePrice2"].Value.ToString());
            }
            catch
            {
                // A blank or unreadable pullback or base price gives no message and leaves the
                // stored state unchanged.
                return "";
            }

            // A row seen for the first time starts in Near when WithdrawRatio is 0 and in Above
            // otherwise; this same call may still report a move from that start.
            if (row.Cells["BasePrice2"].Tag == null)
            {
                if (Decimal.Parse(row.Cells["WithdrawRatio"].Value.ToString()) == 0)
                {
                    this.CheckPriceColor_wd(row, WithdrawMode.Near);
                }
                else
                {
                    this.CheckPriceColor_wd(row, WithdrawMode.Above);
                }
            }

            WithdrawMode mode = (WithdrawMode)row.Cells["BasePrice2"].Tag;
            Decimal _rangeratio =
                numericUpDownRangeRatio.Value * 0.01M;
            Decimal _upperPrice = (1 + _rangeratio) * _wdPrice;
            Decimal _lowerPrice = (1 - _rangeratio) * _wdPrice;

            // With 0 percent the lower bound equals the withdraw price, so any lower price goes
            // straight to Below and the third branch cannot match.
            if (mode == WithdrawMode.Above)
            {
                if (_basePrice < _lowerPrice)
                {
                    msg = "跌破回撤价";
                    if (_rangeratio > 0)
                    {
                        msg += "(范围)";
                    }
                    this.CheckPriceColor_wd(row, WithdrawMode.Below);
                }
                else if (_basePrice == _wdPrice)
                {
                    msg = "到达回撤价";
                    this.CheckPriceColor_wd(row, WithdrawMode.Near);
                }
                else if (_basePrice < _wdPrice)
                {
                    msg = "接近回撤价";
                    this.CheckPriceColor_wd(row, WithdrawMode.Near);
                }
            }
            else if (mode == WithdrawMode.Near)
            {
                // Near holds while BasePrice2 stays inside the band, inclusive at both ends.
                if (_basePrice > _upperPrice)
                {
                    this.CheckPriceColor_wd(row, WithdrawMode.Above);
                    msg = "回升至回撤价之上";
                }
                else if (_basePrice < _lowerPrice)
                {
                    msg = "跌破回撤价";
                    if (_rangeratio > 0)
                    {
                        msg += "(范围)";
                    }
                    this.CheckPriceColor_wd(row, WithdrawMode.Below);
                }
            }
            else
            {
                // From Below, a price above the withdraw price but still inside the band moves to
                // Near with the same text as the move to Above.
                if (_basePrice > _upperPrice)
                {
                    this.CheckPriceColor_wd(row, WithdrawMode.Above);
                    msg = "回升至回撤价之上";
                }
                else if (_basePrice == _wdPrice)
                {
                    msg = "到达回撤价";
                    this.CheckPriceColor_wd(row, WithdrawMode.Near);
                }
                else if (_basePrice > _wdPrice)
                {
                    msg = "回升至回撤价之上";
                    this.CheckPriceColor_wd(row, WithdrawMode.Near);
                }
            }
            return msg;
        }
        /// <summary>
        /// While CheckPriceReminder_w reports HighPrice close to NewPrice, GetWithdrawMessage is
        /// skipped, so the row's mode is not updated either.
        /// </summary>
        private void CheckWithdrawReminder(DataGridViewRow row)
        {
            if (this.CheckPriceReminder_w(row))
            {
                return;
            }
            string msg = this.GetWithdrawMessage(row);
            if (msg.Length > 0)
            {
                this.SendPriceReminder(row, msg);
            }
        }
        /// <summary>
        /// The two checks are independent, and both can remind for the same row in one call.
        /// </summary>
        protected override void CheckPriceReminder(DataGridViewRow row)
        {
            this.CheckPriceReminder_r(row);

            this.CheckWithdrawReminder(row);
        }
        #region 控件函数
        /// <summary>
        /// Lays out two bordered 300x28 panels at x 884, y 66 and 94, each with a checkbox, a
        /// numeric box defaulting to 10 and a percent label, and moves panelClock below them to y
        /// 122.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWithdrawRatio = new System.Windows.Forms.Panel();
            this.labelWithdrawRatio = new System.Windows.Forms.Label();
            this.labelRangeRatio = new System.Windows.Forms.Label();
            this.panelRangeRatio = new System.Windows.Forms.Panel();
            this.checkEnableWithdraw = new System.Windows.Forms.CheckBox();
            this.numericUpDownWithdrawRatio = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRange = new System.Windows.Forms.NumericUpDown();
            this.checkEnableRange = new System.Windows.Forms.CheckBox();
            this.panelWithdrawRatio.SuspendLayout();
            this.panelRangeRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithdrawRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRange)).BeginInit();
            this.SuspendLayout();
            // 
            // panelClock
            // 
            this.panelClock.Location = new System.Drawing.Point(884, 122);
            // 
            // panelWithdrawRatio
            // 
            this.panelWithdrawRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWithdrawRatio.Controls.Add(this.labelWithdrawRatio);
            this.panelWithdrawRatio.Controls.Add(this.checkEnableWithdraw);
            this.panelWithdrawRatio.Controls.Add(this.numericUpDownWithdrawRatio);
            this.panelWithdrawRatio.Location = new System.Drawing.Point(884, 66);
            this.panelWithdrawRatio.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithdrawRatio.Name = "panelWithdrawRatio";
            this.panelWithdrawRatio.Size = new System.Drawing.Size(300, 28);
            this.panelWithdrawRatio.TabIndex = 28;
            // 
            // labelWithdrawRatio
            // 
            this.labelWithdrawRatio.AutoSize = true;
            this.labelWithdrawRatio.Location = new System.Drawing.Point(159, 6);
            this.labelWithdrawRatio.Name = "labelWithdrawRatio";
            this.labelWithdrawRatio.Size = new System.Drawing.Size(75, 13);
            this.labelWithdrawRatio.TabIndex = 27;
            this.labelWithdrawRatio.Text = "% - 单日跌幅";
            // 
            // labelRangeRatio
            // 
            this.labelRangeRatio.AutoSize = true;
            this.labelRangeRatio.Location = new System.Drawing.Point(132, 6);
            this.labelRangeRatio.Name = "labelRangeRatio";
            this.labelRangeRatio.Size = new System.Drawing.Size(99, 13);
            this.labelRangeRatio.TabIndex = 27;
            this.labelRangeRatio.Text = "% - 高低价近单日";
            // 
            // panelRangeRatio
            // 
            this.panelRangeRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRangeRatio.Controls.Add(this.labelRangeRatio);
            this.panelRangeRatio.Controls.Add(this.checkEnableRange);
            this.panelRangeRatio.Controls.Add(this.numericUpDownRange);
            this.panelRangeRatio.Location = new System.Drawing.Point(884, 94);
            this.panelRangeRatio.Margin = new System.Windows.Forms.Padding(0);
            this.panelRangeRatio.Name = "panelRangeRatio";
            this.panelRangeRatio.Size = new System.Drawing.Size(300, 28);
            this.panelRangeRatio.TabIndex = 29;
            // 
            // checkEnableWithdraw
            // 
            this.checkEnableWithdraw.AutoSize = true;
            this.checkEnableWithdraw.Location = new System.Drawing.Point(3, 4);
            this.checkEnableWithdraw.Name = "checkEnableWithdraw";
            this.checkEnableWithdraw.Size = new System.Drawing.Size(110, 17);
            this.checkEnableWithdraw.TabIndex = 23;
            this.checkEnableWithdraw.Text = "开启 - 连续跌幅";
            this.checkEnableWithdraw.UseVisualStyleBackColor = true;
            // 
            // numericUpDownWithdrawRatio
            // 
            this.numericUpDownWithdrawRatio.Location = new System.Drawing.Point(114, 3);
            this.numericUpDownWithdrawRatio.Name = "numericUpDownWithdrawRatio";
            this.numericUpDownWithdrawRatio.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownWithdrawRatio.TabIndex = 24;
            this.numericUpDownWithdrawRatio.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownRange
            // 
            this.numericUpDownRange.Location = new System.Drawing.Point(90, 3);
            this.numericUpDownRange.Name = "numericUpDownRangeRatio";
            this.numericUpDownRange.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownRange.TabIndex = 26;
            this.numericUpDownRange.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkEnableRange
            // 
            this.checkEnableRange.AutoSize = true;
            this.checkEnableRange.Location = new System.Drawing.Point(3, 5);
            this.checkEnableRange.Name = "checkEnableRange";
            this.checkEnableRange.Size = new System.Drawing.Size(86, 17);
            this.checkEnableRange.TabIndex = 25;
            this.checkEnableRange.Text = "开启 - 范围";
            this.checkEnableRange.UseVisualStyleBackColor = true;
            // 
            // FormWithdrawBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1194, 591);
            this.Controls.Add(this.panelRangeRatio);
            this.Controls.Add(this.panelWithdrawRatio);
            this.Name = "FormWithdrawBase";
            this.Text = "FormWithdrawBase";
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.panelWithdrawRatio, 0);
            this.Controls.SetChildIndex(this.panelRangeRatio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWithdrawRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRange)).EndInit();
            this.panelWithdrawRatio.ResumeLayout(false);
            this.panelWithdrawRatio.PerformLayout();
            this.panelRangeRatio.ResumeLayout(false);
            this.panelRangeRatio.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Reacts only to the four input columns; it first raises HighPrice to a positive
        /// YDClosePrice that is higher, counting an unreadable HighPrice as 0.
        /// </summary>
        protected void CalcWdPrice(DataGridViewCellEventArgs e)
        {
            DataGridViewRow _row =
                DataGrid.Rows[e.RowIndex];

            if (e.ColumnIndex != DataGrid.Columns["NewPrice"].Index
                && e.ColumnIndex != DataGrid.Columns["HighPrice"].Index
                && e.ColumnIndex != DataGrid.Columns["WithdrawRatio"].Index
                && e.ColumnIndex != DataGrid.Columns["YDClosePrice"].Index)
            {
                return;
            }

            Decimal _closePrice = 0;
            try
            {
                _closePrice =
                    Decimal.Parse(_row.Cells["YDClosePrice"].Value.ToString());
            }
            catch
            {
            }
            if (_closePrice > 0)
            {
                Decimal _highPrice = 0;
                try
                {
                    _highPrice =
                        Decimal.Parse(
                            _row.Cells["HighPrice"].Value.ToString());
                }
                catch
                {
                }
                if (_closePrice > _highPrice)
                {
                    _row.Cells["HighPrice"].Value =
                        _row.Cells["YDClosePrice"].Value.ToString();
                }
            }

            try
            {
                Decimal _basePrice =
                    Decimal.Parse(
                        _row.Cells["HighPrice"].Value.ToString());
                Decimal _newPrice =
                    Decimal.Parse(_row.Cells["NewPrice"].Value.ToString());
                // Each rejected or unreadable input empties DayWithdrawRatio, so
                // GetWithdrawMessage returns no message for the row.
                if (_newPrice > _basePrice)
                {
                    MessageBox.Show("最新价高于最高价");
                    _row.Cells["DayWithdrawRatio"].Value = "";
                    return;
                }
                Decimal _ratio =
                    Decimal.Parse(_row.Cells["WithdrawRatio"].Value.ToString());
                if (_ratio < 0)
                {
                    MessageBox.Show("回撤比例不能小于0");
                    _row.Cells["DayWithdrawRatio"].Value = "";
                    return;
                }
                // For example, HighPrice 12, NewPrice 10 and WithdrawRatio 50 give 12 - 2 * 0.5 =
                // 11.000; a ratio of 0 yields HighPrice and 100 yields NewPrice.
                Decimal _wdPrice =
                    _basePrice - (_basePrice - _newPrice) * _ratio * 0.01M;

                _row.Cells["DayWithdrawRatio"].Value = _wdPrice.ToString("0.000");
            }
            catch
            {
                _row.Cells["DayWithdrawRatio"].Value = "";
            }
        }
    }
}
