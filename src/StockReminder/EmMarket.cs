/*
 * Keeps one background polling thread per qualifying grid row and copies each row's latest quote
 * into hqs. ReadFromWeb builds HqInfo entries from the rows, stops and drops entries in mapToday
 * that no longer match a row, and starts a thread running ThreadQuery for each new entry. It then
 * waits until every entry has made at least one attempt and keeps the results that IsNewer
 * accepts. Each worker calls QueryHq, which picks a download parser by the row's category cell.
 * Every parser splits the downloaded text and copies tokens at fixed positions into a result
 * dictionary handed to HqInfo.Set. The UI thread and the workers share each HqInfo through its
 * stop and tried flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace StockReminder {

public partial class EmMarket : ReminderBase.MarketBase {
    /// <summary>
    /// Keyed by combined code, this holds only the entries that currently have a polling thread;
    /// ReadFromWeb adds new keys and removes stale ones.
    /// </summary>
    private Dictionary<string, HqInfo> mapToday;
    private string proxy;

    /// <summary>
    /// Returns "" when the code cell is empty. Otherwise it returns the code text untrimmed; when
    /// the second cell is non-null, its value is appended between two table strings. For example,
    /// code "X" and second cell "Y" give "X", the first string, "Y", then the second string.
    /// </summary>
    public override string GetCombineCode(DataGridViewRow row) {
      if (!CellHasValue(row.Cells[StringTable.StringLookup.GetString(220)])) {
        return "";
      }
      string code = row.Cells[StringTable.StringLookup.GetString(220)].Value.ToString();
      if (row.Cells[StringTable.StringLookup.GetString(232)].Value != null) {
        code = code + StringTable.StringLookup.GetString(242) + row.Cells[StringTable.StringLookup.GetString(232)].Value.ToString() + StringTable.StringLookup.GetString(248);
      }
      return code;
    }
    /// <summary>
    /// Returns false without calling Set when the response does not split into exactly 52 tokens,
    /// so the entry keeps whatever Set received last. Tokens are split on commas and spaces, and
    /// each result is read from a fixed token index.
    /// </summary>
    private bool ProcessHqJson(HqInfo hqInfo) {
      string mkt, url;
      string[] jsons;
      Dictionary<string, string> results;
      mkt = hqInfo.code;
      url = StringTable.StringLookup.GetString(254) + mkt + StringTable.StringLookup.GetString(532);
      jsons = DownloadString(url, Encoding.UTF8).Split(new char[]{',', ' '});
      if (jsons.Length != 52) {
        return false;
      }
      results = new Dictionary<string, string>();
      results[StringTable.StringLookup.GetString(538)] = jsons[2];
      results[StringTable.StringLookup.GetString(560)] = jsons[23];
      results[StringTable.StringLookup.GetString(588)] = jsons[29];
      results[StringTable.StringLookup.GetString(612)] = jsons[30];
      results[StringTable.StringLookup.GetString(634)] = jsons[31];
      results[StringTable.StringLookup.GetString(654)] = jsons[48];
      results[StringTable.StringLookup.GetString(666)] = jsons[47];
      // When token 34 equals the marker string, a fixed replacement is stored; otherwise the token
      // is stored with the same suffix the other parsers append.
      if (jsons[34] == StringTable.StringLookup.GetString(678)) {
        results[StringTable.StringLookup.GetString(684)] = StringTable.StringLookup.GetString(700);
      } else {
        results[StringTable.StringLookup.GetString(684)] = jsons[34] + StringTable.StringLookup.GetString(706);
      }
      // When token 26 equals the marker, key 712 takes the value already stored from token 23, and
      // key 732 gets a fixed string.
      if (jsons[26] == StringTable.StringLookup.GetString(678)) {
        results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(560)];
        results[StringTable.StringLookup.GetString(732)] = StringTable.StringLookup.GetString(746);
      } else {
        results[StringTable.StringLookup.GetString(712)] = jsons[26];
        results[StringTable.StringLookup.GetString(732)] = jsons[28];
      }
      // Token 37 is the only value passed through FmtMoney before storing.
      results[StringTable.StringLookup.GetString(760)] = FmtMoney(jsons[37]);
      hqInfo.Set(results);
      return true;
    }
    public override void ReadFromWeb() {
      List<HqInfo> hqList = new List<HqInfo>();
      foreach (DataGridViewRow row in gdv.Rows) {
        // The column is checked only when the grid has it. An empty cell counts as unticked;
        // any other value must parse as True or False, or bool.Parse throws.
        if (row.DataGridView.Columns.Contains(StringTable.StringLookup.GetString(774))) {
          if (!CellHasValue(row.Cells[StringTable.StringLookup.GetString(774)]) || !bool.Parse(row.Cells[StringTable.StringLookup.GetString(774)].Value.ToString())) {
            continue;
          }
        }
        // A row lacking any of the three cells is skipped, so it never gets a thread and its
        // existing entry is treated as removed below.
        if (!CellHasValue(row.Cells[StringTable.StringLookup.GetString(220)])) {
          continue;
        }
        if (!CellHasValue(row.Cells[StringTable.StringLookup.GetString(232)])) {
          continue;
        }
        if (!CellHasValue(row.Cells[StringTable.StringLookup.GetString(792)])) {
          continue;
        }
        string ccode = GetCombineCode(row);
        if (ccode.Length == 0) {
          continue;
        }
        string code = row.Cells[StringTable.StringLookup.GetString(220)].Value.ToString().Trim();
        string mkt = row.Cells[StringTable.StringLookup.GetString(232)].Value.ToString().Trim();
        string cat = row.Cells[StringTable.StringLookup.GetString(792)].Value.ToString().Trim();
        HqInfo hqInfo = new HqInfo(ccode, code, mkt, cat);
        // Duplicate filtering relies on HqInfo's own equality through List.Contains.
        if (!hqList.Contains(hqInfo)) {
          hqList.Add(hqInfo);
        }
      }
      // Removal happens in a second pass because changing a Dictionary while enumerating it makes
      // the enumerator throw InvalidOperationException.
      List<string> removed = new List<string>();
      foreach (KeyValuePair<string, HqInfo> pair in mapToday) {
        bool found = false;
        foreach (HqInfo hqInfo in hqList) {
          if (hqInfo.ccode == pair.Key) {
            found = true;
            break;
          }
        }
        if (!found) {
          // Setting stop makes the worker leave its loop after its current attempt and sleep.
          pair.Value.stop = true;
          removed.Add(pair.Key);
        }
      }
      foreach (string key in removed) {
        mapToday.Remove(key);
      }
      // An entry whose combined code is already polled keeps its old HqInfo and thread, so a
      // changed category cell on that row has no effect until the entry is dropped.
      foreach (HqInfo hqInfo in hqList) {
        string ccode = hqInfo.ccode;
        if (mapToday.ContainsKey(ccode)) {
          continue;
        }
        Thread thread = new Thread(new ParameterizedThreadStart(ThreadQuery));
        hqInfo.t = thread;
        // As a background thread, it does not keep the process alive on exit.
        thread.IsBackground = true;
        // The entry is stored before Start, so the wait loop below sees it even if the thread has
        // not run yet.
        mapToday[ccode] = hqInfo;
        thread.Start(hqInfo);
      }
      foreach (KeyValuePair<string, HqInfo> pair in mapToday) {
        string ccode = pair.Key;
        HqInfo hqInfo = pair.Value;
        // This busy-waits until the worker has finished its first attempt, whether or not that
        // attempt succeeded. DoEvents lets the form keep handling messages meanwhile.
        while (!hqInfo.tried) {
          Application.DoEvents();
        }
        Dictionary<string, string> results = hqInfo.Get();
        if (IsNewer(ccode, results)) {
          hqs[ccode] = results;
        }
      }
    }
    /// <summary>
    /// Empty results are refused. A code with no stored entry, or with an empty one, takes the new
    /// results. For example, with equal dates and times old 10:00:00 and new 10:00:05, it returns
    /// true; with equal times, it returns false.
    /// </summary>
    private bool IsNewer(string ccode, Dictionary<string, string> results) {
      if (results.Count == 0) {
        return false;
      }
      if (!hqs.ContainsKey(ccode)) {
        return true;
      }
      Dictionary<string, string> old = hqs[ccode];
      if (old.Count == 0) {
        return true;
      }
      DateTime oldDate = DateTime.Parse(old[StringTable.StringLookup.GetString(654)]);
      DateTime newDate = DateTime.Parse(results[StringTable.StringLookup.GetString(654)]);
      // A later date is accepted at once and an earlier one refused. The time field is compared
      // only on the same date. DateTime.Parse throws FormatException on text it cannot read.
      if (newDate != oldDate) {
        return newDate > oldDate;
      }
      DateTime oldTime = DateTime.Parse(old[StringTable.StringLookup.GetString(666)]);
      if (DateTime.Parse(results[StringTable.StringLookup.GetString(666)]) > oldTime) {
        return true;
      }
      return false;
    }
    /// <summary>
    /// The parameter must be an HqInfo; any other object becomes null and the first stop check
    /// throws.
    /// </summary>
    public void ThreadQuery(object ParObject) {
      HqInfo hqInfo = ParObject as HqInfo;
      while (!hqInfo.stop) {
        try {
          // Every exception from a download or parse is swallowed, so a bad response never ends
          // the thread; it only leaves the previous results in place.
          QueryHq(hqInfo);
        } catch {
        }
        // tried is set after each attempt, including failed ones, which releases the wait in
        // ReadFromWeb.
        hqInfo.tried = true;
        Thread.Sleep(100);
      }
    }
    /// <summary>
    /// Four category values pick a specific parser, and any other category falls back to ReadStock.
    /// </summary>
    private void QueryHq(HqInfo hqInfo) {
      string cat = hqInfo.cat;
      if (cat == StringTable.StringLookup.GetString(808)) {
        ProcessHqJson(hqInfo);
      } else if (cat == StringTable.StringLookup.GetString(818) || cat == StringTable.StringLookup.GetString(826)) {
        ProcessHqOther(hqInfo);
      } else if (cat == StringTable.StringLookup.GetString(834) || cat == StringTable.StringLookup.GetString(842)) {
        ProcessHqSqt(hqInfo);
      } else if (cat == StringTable.StringLookup.GetString(852)) {
        ProcessHqSqtExtended(hqInfo);
      } else {
        ReadStock(hqInfo);
      }
    }
    /// <summary>
    /// The request string is a table prefix followed by code and mkt. The text is split on quotes
    /// and spaces and read at fixed indexes with no length check, so a short response throws
    /// IndexOutOfRangeException, which ThreadQuery catches before Set runs.
    /// </summary>
    private bool ProcessHqSqt(HqInfo hqInfo) {
      string mkt;
      string[] jsons;
      Dictionary<string, string> results;
      mkt = hqInfo.code + hqInfo.mkt;
      mkt = StringTable.StringLookup.GetString(860) + mkt;
      jsons = DownloadString(mkt, Encoding.UTF8).Split(new char[]{'"', ' '});
      results = new Dictionary<string, string>();
      results[StringTable.StringLookup.GetString(538)] = jsons[9];
      results[StringTable.StringLookup.GetString(560)] = jsons[73];
      results[StringTable.StringLookup.GetString(588)] = jsons[61];
      results[StringTable.StringLookup.GetString(612)] = jsons[65];
      results[StringTable.StringLookup.GetString(634)] = jsons[69];
      results[StringTable.StringLookup.GetString(654)] = jsons[100];
      results[StringTable.StringLookup.GetString(666)] = jsons[99];
      results[StringTable.StringLookup.GetString(732)] = jsons[63] + StringTable.StringLookup.GetString(706);
      results[StringTable.StringLookup.GetString(684)] = jsons[67];
      // When token 55 parses as zero, key 712 falls back to key 588 if that is positive, else to
      // key 560. For example, token 55 "0" with key 588 "12.5" stores "12.5". decimal.Parse throws
      // on non-numeric text.
      if (decimal.Parse(jsons[55]) == decimal.Zero) {
        if (decimal.Parse(results[StringTable.StringLookup.GetString(588)]) > 0.0m) {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(588)];
        } else {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(560)];
        }
      } else {
        results[StringTable.StringLookup.GetString(712)] = jsons[55];
      }
      results[StringTable.StringLookup.GetString(760)] = jsons[75];
      hqInfo.Set(results);
      return true;
    }
    /// <summary>
    /// Makes the same request as ProcessHqSqt but reads date and time from tokens 104 and 103.
    /// </summary>
    private bool ProcessHqSqtExtended(HqInfo hqInfo) {
      string mkt;
      string[] jsons;
      Dictionary<string, string> results;
      mkt = hqInfo.code + hqInfo.mkt;
      mkt = StringTable.StringLookup.GetString(860) + mkt;
      jsons = DownloadString(mkt, Encoding.UTF8).Split(new char[]{'"', ' '});
      results = new Dictionary<string, string>();
      results[StringTable.StringLookup.GetString(538)] = jsons[9];
      results[StringTable.StringLookup.GetString(560)] = jsons[73];
      results[StringTable.StringLookup.GetString(588)] = jsons[61];
      results[StringTable.StringLookup.GetString(612)] = jsons[65];
      results[StringTable.StringLookup.GetString(634)] = jsons[69];
      results[StringTable.StringLookup.GetString(654)] = jsons[104];
      results[StringTable.StringLookup.GetString(666)] = jsons[103];
      results[StringTable.StringLookup.GetString(732)] = jsons[63] + StringTable.StringLookup.GetString(706);
      // A zero token 79 stores token 85 without a suffix; otherwise token 79 is stored with the
      // suffix.
      if (decimal.Parse(jsons[79]) == decimal.Zero) {
        results[StringTable.StringLookup.GetString(684)] = jsons[85];
      } else {
        results[StringTable.StringLookup.GetString(684)] = jsons[79] + StringTable.StringLookup.GetString(706);
      }
      if (decimal.Parse(jsons[55]) == decimal.Zero) {
        if (decimal.Parse(results[StringTable.StringLookup.GetString(588)]) > 0.0m) {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(588)];
        } else {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(560)];
        }
      } else {
        results[StringTable.StringLookup.GetString(712)] = jsons[55];
      }
      results[StringTable.StringLookup.GetString(760)] = jsons[75];
      hqInfo.Set(results);
      return true;
    }
    /// <summary>
    /// Uses the same indexes as ProcessHqSqtExtended for date and time, always suffixes token 79,
    /// and adds keys 996 and 1014 from tokens 57 and 31. As a public method called outside
    /// ThreadQuery, its parse and index exceptions reach the caller.
    /// </summary>
    public bool ReadStock(HqInfo hqInfo) {
      string mkt;
      string[] jsons;
      Dictionary<string, string> results;
      mkt = hqInfo.code + hqInfo.mkt;
      mkt = StringTable.StringLookup.GetString(860) + mkt;
      jsons = DownloadString(mkt, Encoding.UTF8).Split(new char[]{'"', ' '});
      results = new Dictionary<string, string>();
      results[StringTable.StringLookup.GetString(538)] = jsons[9];
      results[StringTable.StringLookup.GetString(560)] = jsons[73];
      results[StringTable.StringLookup.GetString(588)] = jsons[61];
      results[StringTable.StringLookup.GetString(612)] = jsons[65];
      results[StringTable.StringLookup.GetString(634)] = jsons[69];
      results[StringTable.StringLookup.GetString(654)] = jsons[104];
      results[StringTable.StringLookup.GetString(666)] = jsons[103];
      results[StringTable.StringLookup.GetString(732)] = jsons[63] + StringTable.StringLookup.GetString(706);
      results[StringTable.StringLookup.GetString(684)] = jsons[79] + StringTable.StringLookup.GetString(706);
      results[StringTable.StringLookup.GetString(996)] = jsons[57];
      results[StringTable.StringLookup.GetString(1014)] = jsons[31];
      if (decimal.Parse(jsons[55]) == decimal.Zero) {
        if (decimal.Parse(results[StringTable.StringLookup.GetString(588)]) > 0.0m) {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(588)];
        } else {
          results[StringTable.StringLookup.GetString(712)] = results[StringTable.StringLookup.GetString(560)];
        }
      } else {
        results[StringTable.StringLookup.GetString(712)] = jsons[55];
      }
      results[StringTable.StringLookup.GetString(760)] = jsons[75];
      hqInfo.Set(results);
      return true;
    }
    /// <summary>
    /// Hands the stored proxy field to TestNetwork.
    /// </summary>
    public override void DetectProxy() {
      TestNetwork(proxy);
    }
}

}
