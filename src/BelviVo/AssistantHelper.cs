/*
 * The window the queue's context menu opens next to the requesters window; nothing in this source
 * says what it shows, so it is a blank window.
 */
using System.Windows;

namespace BelviVo
{
    internal sealed class AssistantHelper : Window
    {
    }
}
