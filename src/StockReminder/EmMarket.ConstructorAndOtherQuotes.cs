using System.Collections.Generic;
using System.Windows.Forms;

namespace StockReminder {

public partial class EmMarket {
    public EmMarket(DataGridView gdv) : base(gdv) {
      mapToday = new Dictionary<string, HqInfo>();
    }
    private bool ProcessHqOther(HqInfo hqInfo) {
      return ReadStock(hqInfo);
    }
}

}
