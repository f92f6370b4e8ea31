// Stand-in (stubs/): the start-up hook that FormReminderBase.RunBootstrap calls. It does nothing,
// as named.
namespace Startup
{
    internal static class Initializer
    {
        public static void DoNothing()
        {
        }
    }
}
