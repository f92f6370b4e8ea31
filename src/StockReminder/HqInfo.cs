using System.Collections.Generic;
using System.Threading;

namespace StockReminder
{
    /// <summary>
    /// One security polled by its own worker thread; the worker sets the result and the window
    /// reads it.
    /// </summary>
    public class HqInfo
    {
        public string ccode;
        public string code;
        public string mkt;
        public string cat;
        public Thread t;
        public volatile bool stop;
        public volatile bool tried;
        private Dictionary<string, string> results = new Dictionary<string, string>();
        private readonly object sync = new object();

        public HqInfo(string ccode, string code, string mkt, string cat)
        {
            this.ccode = ccode;
            this.code = code;
            this.mkt = mkt;
            this.cat = cat;
        }

        public void Set(Dictionary<string, string> results)
        {
            lock (sync)
            {
                this.results = results;
            }
        }

        public Dictionary<string, string> Get()
        {
            lock (sync)
            {
                return results;
            }
        }

        public override bool Equals(object obj)
        {
            HqInfo other = obj as HqInfo;
            return other != null && other.ccode == ccode;
        }

        public override int GetHashCode()
        {
            return ccode.GetHashCode();
        }
    }
}
