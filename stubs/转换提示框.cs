// Stand-in (stubs/): the hidden notice texts of the agreement dialog are not in this source.
// Each member answers with its own number, as StringTable.StringLookup does.
namespace ReminderBase
{
    internal static class 转换提示框
    {
        public static string Text10014 { get { return "10014"; } }
        public static string Text10058 { get { return "10058"; } }
        public static string Text10076 { get { return "10076"; } }
    }
}
