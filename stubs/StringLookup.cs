// Stand-in (stubs/): the string table behind the program's hidden strings is not in this source.
// Each id is answered with its own decimal number, the same every time; there is no table.
namespace StringTable
{
    public static class StringLookup
    {
        public static string GetString(int id)
        {
            return id.ToString();
        }
    }
}
