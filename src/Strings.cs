/*
 * Texts the window shows in its status label while a long command runs and when it is done.
 */
namespace BelviVo
{
    internal static class Strings
    {
        internal const string MS_PLEASE_WAIT = "Please wait...";
        internal const string MS_PLEASE_WAIT_COMPLETE = "Done.";
    }
}
