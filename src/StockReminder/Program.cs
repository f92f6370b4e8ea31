using System;
using System.Windows.Forms;

namespace StockReminder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormStock());
        }
    }
}
