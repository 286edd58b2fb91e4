/*
 * Builds the text of a command sent to the player: the command name and its arguments joined by
 * ':', the separator of every command the window sends.
 */
namespace Catalog
{
    internal sealed class CommandParam
    {
        internal string CommandProvider(string command, params string[] args)
        {
            return command + ":" + string.Join(":", args);
        }
    }
}
