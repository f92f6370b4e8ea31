/*
 * Builds and runs the stock grid of a reminder form: each row holds a code, a category and market
 * worked out from that code, live quote cells, and sell, buy and Buy1 alert settings. CaseInit
 * adds the columns, names the editable ones for SetGdvLoadSaveIndexs, sets the config path and
 * creates the market object over the grid. On load, rows that have no category get one from their
 * code, and only then is the cell-change handler attached. Each edit goes through
 * GdvCellValueChanged, which re-derives category or market and then recomputes the Buy1 threshold
 * and both target prices from the cells they depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace StockReminder
{
    /// <summary>
    /// Fills the FormReminderBase hooks for stocks; every helper finds cells by column name, so the
    /// names given in InnitCtr4Cell are the contract between them.
    /// </summary>
    public class FormStock : ReminderBase.FormReminderBase
    {
        public FormStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        override protected void CaseInit()
        {
            // Columns must exist before anything below looks them up by name, including the
            // load/save list and the market object built over the grid.
            this.InnitCtr4Cell();

            DataGrid = rowMergeViewStock;

            // Only user-entered columns are listed; live quote columns such as Price, Buy1 and
            // Buy1Max are left out.
            string[] LoadSaveIndexs = { "NotifyStock", "Hand", "CatMarketFromCode", "SchemCatMarket", "ForwardRatio", "High", "SchemForwardHigh", "SchemForwardHighB",
                                        "Low", "SchemForwardLow", "SchemForwardLowB", "StockInitPrice", "Buy1Ratio", "BuyOrderThrehold", "Buy1ThreholdLb" };
            SetGdvLoadSaveIndexs(LoadSaveIndexs);

            conffile = "StockReminderConf\\StockReminderMainConf.xml"; //保存配置信息的xml文件
            tburl = "https://www.quotes.example/tb_zrgprealtime.html"; //tb
            regchecksufix = "1";

            // Built over DataGrid, so the grid must already be assigned above.
            Market = new EmMarket(DataGrid);
            Market.DetectProxy();
        }

        private System.ComponentModel.IContainer components = null;
        private RowMergeView rowMergeViewStock;
        private System.Windows.Forms.Label labelTip;

        private void FormStock_Load(object sender, EventArgs e)
        {
            // Declining the agreement ends the process at once; ticking "don't show again" turns
            // ShowAgreement off for later starts.
            if (ShowAgreement)
            {
                ReminderBase.FormAgreementWithdraw agreement = new ReminderBase.FormAgreementWithdraw();
                agreement.SetSrc("agreement.html");
                agreement.ShowDialog();
                if (!agreement.agree)
                    Environment.Exit(0);
                ShowAgreement = !agreement.checkBoxNotShowAgain.Checked;
            }

            // A row that already has a category keeps it, so a category the user picked by hand is
            // not replaced by the code-derived one.
            foreach (DataGridViewRow row in DataGrid.Rows)
            {
                if (CellHasValue(row.Cells["CatMarketFromCode"]))
                    continue;
                string cat = "";
                string market = "";
                // cat and market start empty, so a row whose code is missing or not a stock code
                // gets empty strings in both cells.
                GenCatMarketFromCode(row, ref cat, ref market);
                row.Cells["CatMarketFromCode"].Value = cat;
                row.Cells["SchemCatMarket"].Value = market;
            }

            // Attached after the loop, so the loop's own writes never reach dgv_CellValueChanged.
            DataGrid.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        /// <summary>
        /// Accepts five or six characters that int.Parse accepts: "00700" and "600519" pass, while
        /// "1234" and "60051A" fail. Leading zeros are allowed.
        /// </summary>
        private static bool IsStockCode(string code)
        {
            if (code.Length != 5 && code.Length != 6)
                return false;
            try
            {
                int.Parse(code);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// IndexOf(prefix) == 0 is a starts-with test; an empty prefix array returns false.
        /// </summary>
        private static bool StartsWithAny(string code, string[] prefixes)
        {
            foreach (string prefix in prefixes)
            {
                if (code.IndexOf(prefix) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Prefix groups are tried in order and the first match wins. Examples: "600519" gives
        /// Shanghai A-shares/sh, "159915" gives fund/sz, and "123456" matches nothing, so it
        /// becomes other/sz because it is below 300000. On an early return, cat and market keep
        /// what the caller passed in.
        /// </summary>
        public static void GenCatMarketFromCode(DataGridViewRow row, ref string cat, ref string market)
        {
            if (!CellHasValue(row.Cells["Code"]))
                return;
            string code = row.Cells["Code"].Value.ToString().Trim();
            if (!IsStockCode(code))
                return;

            // Any valid five-digit code counts as Hong Kong before any prefix is checked.
            if (code.Length == 5)
            {
                cat = "港股";
                market = "hk";
                return;
            }
            if (StartsWithAny(code, new string[] { "001", "002", "003", "004", "300", "301", "302", "000", "303", "304", "305", "306" }))
            {
                cat = "深市A股";
                market = "sz";
                return;
            }
            if (StartsWithAny(code, new string[] { "600", "601", "602", "603", "604", "605", "606", "607", "608", "609", "688", "689", "687" }))
            {
                cat = "沪市A股";
                market = "sh";
                return;
            }
            // B-shares come out in two places with different markets: 200–203 give sz, and 900–904
            // further down give sh.
            if (StartsWithAny(code, new string[] { "200", "201", "202", "203" }))
            {
                cat = "B股";
                market = "sz";
                return;
            }
            if (StartsWithAny(code, new string[] { "399", "395", "396", "397" }))
            {
                cat = "指数";
                market = "sz";
                return;
            }
            if (StartsWithAny(code, new string[] { "150", "151", "159", "160", "161", "162", "163", "164", "165", "166", "167", "168", "169" }))
            {
                cat = "基金";
                market = "sz";
                return;
            }
            if (StartsWithAny(code, new string[] { "900", "901", "902", "903", "904" }))
            {
                cat = "B股";
                market = "sh";
                return;
            }
            if (StartsWithAny(code, new string[] { "999" }))
            {
                cat = "指数";
                market = "sh";
                return;
            }
            if (StartsWithAny(code, new string[] { "500", "501", "502", "505", "506", "508", "510", "511", "512", "513", "515", "516", "518" }))
            {
                cat = "基金";
                market = "sh";
                return;
            }

            // The fallback splits by numeric value: "700001" gives other/sh, and "299999" gives
            // other/sz.
            cat = "其他";
            if (int.Parse(code) >= 300000)
                market = "sh";
            else
                market = "sz";
        }

        /// <summary>
        /// Sets only the market cell, taking the row's current category as given. For "other" the
        /// 300000 split is applied directly. For any other category the market comes from the code
        /// prefix.
        /// </summary>
        private static void GenMarketFromCodeAndCat(DataGridViewRow row)
        {
            if (!CellHasValue(row.Cells["Code"]))
                return;
            string code = row.Cells["Code"].Value.ToString();
            if (!IsStockCode(code))
                return;

            string cat = row.Cells["CatMarketFromCode"].Value.ToString();
            if (cat == "其他")
            {
                if (int.Parse(code) >= 300000)
                    row.Cells["SchemCatMarket"].Value = "sh";
                else
                    row.Cells["SchemCatMarket"].Value = "sz";
                return;
            }

            string genCat = "";
            string market = "";
            GenCatMarketFromCode(row, ref genCat, ref market);
            // A code starting with 000 gets sz from its prefix, but if the user labelled the row
            // Shanghai A-shares its market becomes sh.
            if (code.IndexOf("000") == 0 && cat == "沪市A股")
                market = "sh";
            row.Cells["SchemCatMarket"].Value = market;
        }

        /// <summary>
        /// Shenzhen A, Shanghai A and Hong Kong map straight to a market. B-shares, index, fund and
        /// other fall back to the code, so a B-share row with code 900001 gets sh.
        /// </summary>
        public static void GenMarketFromCat(DataGridViewRow row)
        {
            string cat = row.Cells["CatMarketFromCode"].Value.ToString();
            if (cat == "深市A股")
                row.Cells["SchemCatMarket"].Value = "sz";
            else if (cat == "沪市A股")
                row.Cells["SchemCatMarket"].Value = "sh";
            else if (cat == "港股")
                row.Cells["SchemCatMarket"].Value = "hk";
            else
                GenMarketFromCodeAndCat(row);
        }

        /// <summary>
        /// CheckPriceHighLowThrehold runs first on every edit. The three updates at the end run for
        /// every column too; each one checks itself whether the edited column concerns it.
        /// </summary>
        protected override void GdvCellValueChanged(DataGridViewCellEventArgs e)
        {
            CheckPriceHighLowThrehold(e);

            DataGridViewRow row = DataGrid.Rows[e.RowIndex];
            string cat = "";
            // GenCatMarketFromCode changes these only for a valid code, so an invalid code leaves
            // the category empty and the market as "未知".
            string market = "未知";
            if (e.ColumnIndex == DataGrid.Columns["Code"].Index)
            {
                GenCatMarketFromCode(row, ref cat, ref market);
                row.Cells["CatMarketFromCode"].Value = cat;
                row.Cells["SchemCatMarket"].Value = market;
            }
            else if (e.ColumnIndex == DataGrid.Columns["CatMarketFromCode"].Index)
            {
                // Changing the category clears ForwardRatio before the market is worked out again.
                row.Cells["ForwardRatio"].Value = "";
                GenMarketFromCat(row);
            }

            UpdateBuy1Threhold(e.ColumnIndex, row);
            UpdateTargetPrice(e.ColumnIndex, row, "High", "SchemForwardHigh", "SchemForwardHighB");
            UpdateTargetPrice(e.ColumnIndex, row, "Low", "SchemForwardLow", "SchemForwardLowB");
        }

        /// <summary>
        /// Buy1Max follows the largest Buy1 seen while Price sits at the limit-up price and
        /// ValidCurPrice holds. When ValidCurPrice fails, Buy1Max is reset to the current Buy1.
        /// When the price is off the limit or any parse fails, Buy1Max is cleared. In each case the
        /// threshold is then recalculated.
        /// </summary>
        private void UpdateBuy1Threhold(int columnIndex, DataGridViewRow row)
        {
            if (columnIndex == DataGrid.Columns["Buy1"].Index || columnIndex == DataGrid.Columns["Price"].Index)
            {
                try
                {
                    decimal price = decimal.Parse(row.Cells["Price"].Value.ToString());
                    // The limit-up price is taken as 10% above the prior close, rounded half up as
                    // prices are quoted: to three decimals for B-shares and Hong Kong shares, to
                    // two for the rest (as UpdateTargetPrice writes them), e.g. a close of 10.13
                    // gives 11.14. Both sides are formatted to three decimals before comparing, so
                    // 11.14 and 11.140 count as equal despite their different decimal scale.
                    string cat = Convert.ToString(row.Cells["CatMarketFromCode"].Value);
                    decimal limitUpPrice = Math.Round(decimal.Parse(row.Cells["UsualBeforeOpenPrice"].Value.ToString()) * 1.1m, cat == "B股" || cat == "港股" ? 3 : 2, MidpointRounding.AwayFromZero);
                    if (price.ToString("0.000") == limitUpPrice.ToString("0.000"))
                    {
                        decimal maxBuy1 = 0m;
                        // An empty Buy1Max counts as 0, so the first positive Buy1 seen at the
                        // limit is recorded.
                        if (row.Cells["Buy1Max"].Value != null)
                            maxBuy1 = decimal.Parse(row.Cells["Buy1Max"].Value.ToString());
                        decimal buy1 = decimal.Parse(row.Cells["Buy1"].Value.ToString());
                        if (!ValidCurPrice(row))
                        {
                            row.Cells["Buy1Max"].Value = buy1.ToString();
                            CalcBuy1ThreholdLb(row);
                        }
                        else if (buy1 > maxBuy1)
                        {
                            row.Cells["Buy1Max"].Value = buy1.ToString();
                            CalcBuy1ThreholdLb(row);
                        }
                    }
                    else
                    {
                        row.Cells["Buy1Max"].Value = null;
                        CalcBuy1ThreholdLb(row);
                    }
                }
                catch
                {
                    row.Cells["Buy1Max"].Value = null;
                    CalcBuy1ThreholdLb(row);
                }
            }
            else if (columnIndex == DataGrid.Columns["Buy1Ratio"].Index)
            {
                // A trailing percent sign is stripped and the bare number is written back: "30%"
                // becomes "30".
                string ratio = row.Cells["Buy1Ratio"].Value.ToString().Trim();
                if (ratio.Length > 0 && ratio.LastIndexOf('%') == ratio.Length - 1)
                {
                    ratio = ratio.Substring(0, ratio.Length - 1);
                    row.Cells["Buy1Ratio"].Value = ratio;
                }
                CalcBuy1ThreholdLb(row);
            }
            else if (columnIndex == DataGrid.Columns["Buy1ThreholdLb"].Index)
            {
                // Typing a threshold by hand clears the ratio, so CalcBuy1ThreholdLb takes its
                // empty-ratio branch and keeps the typed value.
                row.Cells["Buy1Ratio"].Value = "";
                CalcBuy1ThreholdLb(row);
            }
        }

        /// <summary>
        /// Threshold = Buy1Max × ratio / 100; for example, Buy1Max 20000 with ratio "30" gives
        /// "6000.000". With no ratio the cell is left as it is, and only its colour status is
        /// reset. If Buy1Max is missing or a parse fails, the cell is emptied.
        /// </summary>
        private void CalcBuy1ThreholdLb(DataGridViewRow row)
        {
            string ratio = "";
            if (row.Cells["Buy1Ratio"].Value != null)
                ratio = row.Cells["Buy1Ratio"].Value.ToString().Trim();

            if (ratio.Length > 0)
            {
                if (row.Cells["Buy1Max"].Value != null)
                {
                    try
                    {
                        decimal maxBuy1 = decimal.Parse(row.Cells["Buy1Max"].Value.ToString());
                        decimal rate = decimal.Parse(row.Cells["Buy1Ratio"].Value.ToString()) * 0.01m;
                        decimal threhold = maxBuy1 * rate;
                        row.Cells["Buy1ThreholdLb"].Value = threhold.ToString("0.000");
                        SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
                    }
                    catch
                    {
                        row.Cells["Buy1ThreholdLb"].Value = "";
                        SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
                    }
                }
                else
                {
                    row.Cells["Buy1ThreholdLb"].Value = "";
                    SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
                }
            }
            else
            {
                SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
            }
        }

        /// <summary>
        /// Serves both the sell pair (High) and the buy pair (Low): target = base × (1 + ratio /
        /// 100). The base is the row's base price, or the prior close when that cell is blank.
        /// Example: blank base, prior close 10.00 and ratio "5%" give a factor of 1.05 and "10.50",
        /// or "10.500" for B-shares and Hong Kong.
        /// </summary>
        private void UpdateTargetPrice(int columnIndex, DataGridViewRow row, string basePriceName, string ratioName, string targetName)
        {
            if (columnIndex == DataGrid.Columns[basePriceName].Index || columnIndex == DataGrid.Columns[ratioName].Index
                || columnIndex == DataGrid.Columns["UsualBeforeOpenPrice"].Index)
            {
                try
                {
                    string ratio = row.Cells[ratioName].Value.ToString().Trim();
                    // An empty or unparsable ratio ends in the empty catch below, which leaves the
                    // target as it was.
                    if (ratio.LastIndexOf('%') == ratio.Length - 1)
                    {
                        ratio = ratio.Substring(0, ratio.Length - 1);
                        row.Cells[ratioName].Value = ratio;
                    }

                    decimal factor = 1 + decimal.Parse(row.Cells[ratioName].Value.ToString()) * 0.01m;
                    decimal basePrice = 0.0m;
                    // A blank base falls back to UsualBeforeOpenPrice, matching the tooltip on the
                    // High and Low columns.
                    if (row.Cells[basePriceName].Value != null && row.Cells[basePriceName].Value.ToString().Trim().Length != 0)
                        basePrice = decimal.Parse(row.Cells[basePriceName].Value.ToString());
                    else
                        basePrice = decimal.Parse(row.Cells["UsualBeforeOpenPrice"].Value.ToString());

                    decimal target = basePrice * factor;
                    string cat = row.Cells["CatMarketFromCode"].Value.ToString();
                    if (cat == "B股" || cat == "港股")
                        row.Cells[targetName].Value = target.ToString("0.000");
                    else
                        row.Cells[targetName].Value = target.ToString("0.00");
                }
                catch
                {
                }
            }
            else if (columnIndex == DataGrid.Columns[targetName].Index)
            {
                // Editing the target by hand clears the ratio, so the typed price is not
                // recomputed from it.
                row.Cells[ratioName].Value = "";
            }
        }

        /// <summary>
        /// New rows start with their alert checkbox ticked.
        /// </summary>
        private void rowMergeViewStock_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.rowMergeViewStock.Rows[e.RowIndex].Cells["NotifyStock"].Value = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Column order matters: each AddSpanHeader call groups three adjacent columns, starting at
        /// High, Low and Buy1Max, so those groups must be added together in this order.
        /// </summary>
        private void InnitCtr4Cell()
        {
            System.Windows.Forms.DataGridViewCheckBoxColumn cbc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn tbc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewComboBoxColumn ddc = new System.Windows.Forms.DataGridViewComboBoxColumn();

            cbc.HeaderText = "报警";
            cbc.Name = "NotifyStock";
            this.rowMergeViewStock.Columns.Add(cbc);

            tbc.HeaderText = "股票代码";
            tbc.Name = "Code";
            this.rowMergeViewStock.Columns.Add(tbc);

            ddc.HeaderText = "板块";
            ddc.Name = "CatMarketFromCode";
            // These items include every category GenCatMarketFromCode can produce, so derived
            // values are valid choices in the dropdown.
            ddc.Items.AddRange(new string[] { "B股", "基金", "其他", "指数", "深市A股", "沪市A股", "港股" });
            this.rowMergeViewStock.Columns.Add(ddc);

            // Each entry reads "header,name,readOnly" with an optional fourth field. Any fourth
            // field hides the column, as with UsualRaiseRate below.
            AddTextColumns(new string[] { "市场,SchemCatMarket,true", "昨收价,UsualBeforeOpenPrice,true", "当前价,Price,true", "涨保比,ForwardRatio,false" });

            AddTextColumns(new string[] { "基准价,High,false", "涨幅,SchemForwardHigh,false", "卖出价,SchemForwardHighB,false",
                                          "基准价,Low,false", "跌幅,SchemForwardLow,false", "买入价,SchemForwardLowB,false" });

            this.rowMergeViewStock.Columns["High"].ToolTipText = @"为空时以昨收价为基准价。";
            this.rowMergeViewStock.Columns["Low"].ToolTipText = @"为空时以昨收价为基准价。";

            AddTextColumns(new string[] { "持有手数,Hand,false", "启动价,StockInitPrice,false", "预期委托,BuyOrderThrehold,false", "实时Buy1,Buy1,true",
                                          "最大Buy1,Buy1Max,true", "比例,Buy1Ratio,false", "Buy1下限,Buy1ThreholdLb,false",
                                          "实时Buy2,Buy2,true", "实时Buy3,Buy3,true", "实时Sell1,Sell1,true", "实时Sell2,Sell2,true", "实时Sell3,Sell3,true",
                                          "Spread,Spread,true", "工作状态,WrokState,true", "交易所状态,ExchangeState,true", "剩余秒,SecondsLeft2Change,true",
                                          "日涨幅,UsualRaiseRate,true,false" });

            this.rowMergeViewStock.AddSpanHeader(this.rowMergeViewStock.Columns["High"].Index, 3, "卖出提醒");
            this.rowMergeViewStock.AddSpanHeader(this.rowMergeViewStock.Columns["Low"].Index, 3, "买入提醒");
            this.rowMergeViewStock.AddSpanHeader(this.rowMergeViewStock.Columns["Buy1Max"].Index, 3, "涨停封单");
        }

        /// <summary>
        /// Fields are split on ASCII or full-width commas, and empty fields are dropped. The third
        /// field must parse as a bool, or bool.Parse throws. Read-only columns are shaded grey. A
        /// fourth field hides the column whatever its value.
        /// </summary>
        private void AddTextColumns(string[] columnDefs)
        {
            foreach (string columnDef in columnDefs)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn tbc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                string[] parts = columnDef.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                tbc.HeaderText = parts[0].Trim();
                tbc.Name = parts[1].Trim();
                if (bool.Parse(parts[2]))
                {
                    tbc.ReadOnly = true;
                    tbc.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                }
                if (parts.Count() > 3)
                    tbc.Visible = false;
                this.rowMergeViewStock.Columns.Add(tbc);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the base class is called
            // in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStock));
            this.labelTip = new System.Windows.Forms.Label();
            this.rowMergeViewStock = new RowMergeView();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).BeginInit();
            this.panelWarningInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeViewStock)).BeginInit();
            this.SuspendLayout();
            // 
            // panelWarningInterval
            // 
            this.panelWarningInterval.Location = new System.Drawing.Point(884, 9);
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(894, 81);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(271, 13);
            this.labelTip.TabIndex = 25;
            this.labelTip.Text = "in transaction's time facing the hundred million shares opening price";
            // 
            // rowMergeViewStock
            // 
            this.rowMergeViewStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rowMergeViewStock.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rowMergeViewStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rowMergeViewStock.Location = new System.Drawing.Point(4, 215);
            this.rowMergeViewStock.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rowMergeViewStock.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rowMergeViewStock.MergeColumnNames")));
            this.rowMergeViewStock.Name = "rowMergeViewStock";
            this.rowMergeViewStock.RowTemplate.Height = 23;
            this.rowMergeViewStock.Size = new System.Drawing.Size(1324, 275);
            this.rowMergeViewStock.TabIndex = 24;
            this.rowMergeViewStock.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.rowMergeViewStock_RowsAdded);
            // 
            // FormStk
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1334, 502);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.rowMergeViewStock);
            this.Name = "FormStk";
            this.Text = "股市行情提醒器";
            this.Load += new System.EventHandler(this.FormStock_Load);
            this.Controls.SetChildIndex(this.panelWarningInterval, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.rowMergeViewStock, 0);
            this.Controls.SetChildIndex(this.labelTip, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).EndInit();
            this.panelWarningInterval.ResumeLayout(false);
            this.panelWarningInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowMergeViewStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
