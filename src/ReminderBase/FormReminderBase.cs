/*
 * A Windows Forms base window for a reminder app that keeps parallel lists of per-row controls and
 * checks a registration code for each row, plus helpers for an editable DataGridView. The
 * constructor calls RunBootstrap, then InitializeComponent, then fills the lists, so index i in
 * every list refers to the same row. On load, OnFormLoad runs CaseInit, LoadSettings,
 * RefreshAccountStatus, ApplyReminderState and FinishCaseInit in that order. RefreshAccountStatus
 * sends each row's cell text and note text through CheckPassword, which tries VerifyHash and then
 * CheckDateCode. Grid edits pass through dgv_CellValueChanged, which uses gdvLoaded and
 * gdvInChecking to skip events during loading and re-entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using Newtonsoft.Json;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        string defaultMessage;

        bool mailSent;
        /// <summary>
        /// Parallel per-row lists: index i of EnableCheckBoxes, cbCarriers, tbCells, tbPasswds,
        /// cellNoteBoxes and AccountLabels all belong to the same row, and loops bounded by
        /// EnableCheckBoxes.Count index the others with that count.
        /// </summary>
        List<CheckBox> EnableCheckBoxes;
        public List<ComboBox> cbCarriers;
        public List<TextBox> tbCells;
        public List<TextBox> tbPasswds;

        FormMsg messageForm;
        int formWidth;

        List<TextBox> cellNoteBoxes;
        List<Label> AccountLabels;
        protected DataGridView DataGrid;

        List<int> columnIndexes;
        /// <summary>
        /// While false, dgv_CellValueChanged ignores every grid change; gdvInChecking blocks
        /// handling of the changes that handler makes itself.
        /// </summary>
        protected bool gdvLoaded;
        protected string conffile;
        protected bool gdvInChecking;

        /// <summary>
        /// Appended to the text hashed in VerifyHash, so changing it makes every code that used to
        /// match stop matching.
        /// </summary>
        protected string regchecksufix;

        protected string tburl;
        protected bool ShowAgreement;

        int formHeight;
        bool isRunning;
        bool closeOnExit;

        protected Icon ico;
        protected MarketBase Market;

        List<ClockInfo> clocks;

        private int attemptCount;
        protected int ReminderCount4Unreg;

        private Brarafen.WxApi wxApi;
        private IContainer components;
        private GroupBox groupBoxReminder;
        private CheckBox chkAlarmOption;
        private CheckBox chkEnableEmail;
        private Button btnBrowse;
        private Button btnApply;
        private Label lblInterval;
        private NumericUpDown intervalSeconds;
        private CheckBox chkAutoStart;
        private Button btnBrowseConfig;
        private Label lblStatus;
        private Label lblTitle;
        private System.Windows.Forms.Timer checkTimer;
        private OpenFileDialog openConfigDialog;
        private LinkLabel linkHelp;
        private GroupBox groupBoxCarriers;
        private TableLayoutPanel layoutPanel;
        private Label lblCarrier;
        private Label lblCell;
        private Label lblPassword;
        private ComboBox cbCarrier2;
        private CheckBox chkRule1;
        private TextBox tbCell1;
        private Label lblHeader;
        private TextBox tbPassword2;
        private Label lblPasswordLabel;
        private TextBox tbPassword3;
        private Label lblWarning;
        private Label lblLimit;
        private Panel panelRules;
        private CheckBox autoStartCheck;
        private CheckBox chkRule3;
        private ComboBox cbCarrier3;
        private TextBox tbCell2;
        private TextBox tbPassword4;
        private TextBox tbExtra;
        private Label lblExtra;
        private CheckBox chkRule4;
        private Label lblRule4;
        private Button btnAddRow;
        private Button btnRemoveRow;
        protected Label label6;
        private Label lblNote;
        private Label lblHint;
        protected NotifyIcon notifyIcon1;
        private CheckBox chkRule5;
        private Label lblThreshold;
        private TextBox messageTextBox;
        private NumericUpDown minuteUpDown;
        private NumericUpDown delayUpDown;
        private Label lblRatio;
        private System.Windows.Forms.Timer alarmTimer;
        private Button btnStart;
        protected Panel panelClock;
        public NumericUpDown numericUpDownRangeRatio;
        private Button btnStop;
        private System.Windows.Forms.Timer clockTimer;
        protected Label label10;
        private Button btnWarning;
        protected Panel panelWarningInterval;
        private CheckBox chkEnableSound;
        private Label lblWarningInterval;
        private Button btnIntervalUp;
        private Button btnIntervalDown;
        private System.Windows.Forms.Timer blinkTimer;

        public FormReminderBase()
        {
            EnableCheckBoxes = new List<CheckBox>();
            cbCarriers = new List<ComboBox>();
            tbCells = new List<TextBox>();
            tbPasswds = new List<TextBox>();
            cellNoteBoxes = new List<TextBox>();
            AccountLabels = new List<Label>();
            columnIndexes = new List<int>();

            conffile = StringTable.StringLookup.GetString(13636);

            regchecksufix = "";
            tburl = "";
            ShowAgreement = true;

            ReminderCount4Unreg = 3;

            defaultMessage = StringTable.StringLookup.GetString(13662);
            messageForm = new FormMsg();
            closeOnExit = true;
            clocks = new List<ClockInfo>();
            RunBootstrap();

            // The lists below can only be filled after InitializeComponent has created the
            // controls they hold.
            InitializeComponent();

            EnableCheckBoxes.Add(chkRule1);
            EnableCheckBoxes.Add(chkRule3);

            cbCarriers.Add(cbCarrier2);
            cbCarriers.Add(cbCarrier3);

            tbCells.Add(tbCell1);
            tbCells.Add(tbCell2);

            tbPasswds.Add(tbPassword2);
            tbPasswds.Add(tbPassword4);

            cellNoteBoxes.Add(tbPassword3);
            cellNoteBoxes.Add(tbExtra);

            AccountLabels.Add(lblLimit);
            AccountLabels.Add(lblExtra);

            ico = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.StringLookup.GetString(13710)));
        }

        /// <summary>
        /// Appends the index of each named column to columnIndexes and never clears it, so calling
        /// it twice adds duplicates. DataGrid must already be set and must contain every name.
        /// </summary>
        protected void SetGdvLoadSaveIndexs(string[] colnames)
        {
            for (int i = 0; i < colnames.Length; i++)
            {
                string e = colnames[i];
                columnIndexes.Add(DataGrid.Columns[e].Index);
            }
        }

        /// <summary>
        /// Runs only for edits in either of the two compared columns; if the first value is greater
        /// than or equal to the second, a message box is shown.
        /// </summary>
        protected void CheckPriceHighLowThrehold(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == DataGrid.Columns[StringTable.StringLookup.GetString(2804)].Index
                || e.ColumnIndex == DataGrid.Columns[StringTable.StringLookup.GetString(2866)].Index)
            {
                DataGridViewRow dr = DataGrid.Rows[e.RowIndex];
                try
                {
                    decimal value = Convert.ToDecimal(dr.Cells[StringTable.StringLookup.GetString(2804)].Value.ToString());
                    decimal holdprice = Convert.ToDecimal(dr.Cells[StringTable.StringLookup.GetString(2866)].Value.ToString());
                    if (value >= holdprice)
                    {
                        MessageBox.Show(StringTable.StringLookup.GetString(13752), StringTable.StringLookup.GetString(13786));
                    }
                }
                catch
                {

                }
                dr.Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
            }
        }

        private bool CheckPassword(string t_P, string expireDateStr)
        {
            if (VerifyHash(t_P, expireDateStr, "")) return true;
            
            if (CheckDateCode(t_P, expireDateStr)) return true;

            return false;
        }

        /// <summary>
        /// The first eight characters are read as yyyyMMdd and the rest is the code; input shorter
        /// than eight characters fails at once.
        /// </summary>
        private bool CheckDateCode(string t_P, string expireDateStr)
        {
            if (expireDateStr.Length < 8) return false;

            string expires = expireDateStr.Substring(0, 8);
            string code = expireDateStr.Substring(8);
            try
            {
                int yyyyMMdd = Convert.ToInt32(expires);
                int y = yyyyMMdd / 10000;
                // Integer division splits the digits: for "12345678" y is 1234, M is 56 and d is
                // 78, so the DateTime constructor throws and the catch returns false.
                int M = (yyyyMMdd - yyyyMMdd / 10000 * 10000) / 100;
                int d = yyyyMMdd % 100;

                // An expiry equal to today's date still passes; only dates earlier than today are
                // rejected.
                if (new DateTime(y, M, d) < DateTime.Now.Date) return false;
            }
            catch
            {
                return false;
            }

            // The date digits go into the hash input, so a code only matches the date it was made
            // with.
            return VerifyHash(t_P, code, expires);
        }

        private bool VerifyHash(string t_P, string code, string expires)
        {
            // MD5 gives 16 bytes, which Base64 turns into 24 characters.
            byte[] bMd5 = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(t_P + regchecksufix + expires));
            string t_C = Convert.ToBase64String(bMd5);

            // The sum of the character codes of t_P picks the slice to compare. For "AB" the sum
            // is 65+66=131, so start is 131%7+3=8 and length is 7+131%5=8.
            int sum = 0;
            for (int i = 0; i < t_P.Length; i++)
            {
                sum += t_P[i];
            }

            // start is between 3 and 9 and length between 7 and 11, so the slice ends by character
            // 20 and always fits in the 24 characters; an empty code can never match.
            int start = sum % 7 + 3;
            int length = 7 + sum % 5;

            return code == t_C.Substring(start, length);
        }

        /// <summary>
        /// Returns true as soon as any one row's label shows the valid text, not only when every
        /// row does.
        /// </summary>
        private bool AllRulesValid()
        {
            int i;
            for (i = 0; i < EnableCheckBoxes.Count; i++)
            {
                if (AccountLabels[i].Text == StringTable.StringLookup.GetString(13798))
                    return true;
            }
            return false;
        }

        private void RefreshAccountStatus(object sender, EventArgs e)
        {
            for (int i = 0; i < EnableCheckBoxes.Count; i++)
            {
                TextBox tb = tbCells[i];
                TextBox db = cellNoteBoxes[i];
                Label lb = AccountLabels[i];
                string t_P = tb.Text.Trim();
                string expires = db.Text.Trim();

                // A row with both boxes empty gets a cleared label and is not checked.
                if (t_P.Length == 0 && expires.Length == 0)
                {
                    lb.Text = "";
                    continue;
                }

                if (CheckPassword(t_P, expires))
                {
                    lb.Text = StringTable.StringLookup.GetString(13798);
                    // After a successful check the note box is masked; after a failed one the mask
                    // is removed so the text can be corrected.
                    db.PasswordChar = '*';
                }
                else
                {
                    lb.Text = StringTable.StringLookup.GetString(13810);
                    db.PasswordChar = '\0';
                }
            }

            // lblStatus changes only when at least one row is valid; otherwise it keeps its
            // current text.
            if (AllRulesValid())
            {
                lblStatus.Text = StringTable.StringLookup.GetString(13822);
            }
        }

        protected void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!gdvLoaded) return;
            if (gdvInChecking) return;

            // Setting a cell value below raises CellValueChanged again; this flag makes that
            // nested call return at once.
            gdvInChecking = true;
            DataGridViewRow dr = DataGrid.Rows[e.RowIndex];
            // An edit in this column clears another cell in the same row before the shared
            // handling runs.
            if (e.ColumnIndex == DataGrid.Columns[StringTable.StringLookup.GetString(220)].Index)
            {
                dr.Cells[StringTable.StringLookup.GetString(538)].Value = "";
            }
            GdvCellValueChanged(e);
            gdvInChecking = false;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            CaseInit();
            LoadSettings();
            // Called with null arguments because it does not use sender or e; it checks the box
            // values present after CaseInit and LoadSettings.
            RefreshAccountStatus(null, null);
            ApplyReminderState();
            FinishCaseInit();
        }
    }
}
