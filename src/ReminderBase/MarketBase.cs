using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// A quote source for the rows of a grid. ReadFromWeb fills hqs, keyed by the combined code
    /// that GetCombineCode gives for a row.
    /// </summary>
    public abstract class MarketBase
    {
        protected DataGridView gdv;
        protected Dictionary<string, Dictionary<string, string>> hqs;
        private IWebProxy webProxy;

        public MarketBase(DataGridView gdv)
        {
            this.gdv = gdv;
            hqs = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// The last result read for the code, or null when there is none.
        /// </summary>
        public Dictionary<string, string> GetResult(string code)
        {
            Dictionary<string, string> result;
            return hqs.TryGetValue(code, out result) ? result : null;
        }

        public abstract string GetCombineCode(DataGridViewRow row);

        public abstract void ReadFromWeb();

        public abstract void DetectProxy();

        protected static bool CellHasValue(DataGridViewCell cell)
        {
            return FormReminderBase.HasCellValue(cell);
        }

        protected string DownloadString(string url, Encoding encoding)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = encoding;
                if (webProxy != null)
                {
                    client.Proxy = webProxy;
                }
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// An amount in yuan for display: 亿 from a hundred million up, 万 from ten thousand up.
        /// Text that is not a number is shown as it is.
        /// </summary>
        protected string FmtMoney(string text)
        {
            decimal amount;
            if (!decimal.TryParse(text, out amount))
            {
                return text;
            }
            if (amount >= 100000000m)
            {
                return (amount / 100000000m).ToString("0.00") + "亿";
            }
            if (amount >= 10000m)
            {
                return (amount / 10000m).ToString("0.00") + "万";
            }
            return amount.ToString("0.00");
        }

        /// <summary>
        /// Sets the proxy that DownloadString goes through; an empty one leaves the system's.
        /// </summary>
        protected void TestNetwork(string proxy)
        {
            webProxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy);
        }
    }
}
