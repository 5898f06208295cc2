// Plain stand-in of the host program's message commands Micaps.Message.Commands: switches the
// map view's context menu off and on.
namespace Micaps.Message
{
    public static class Commands
    {
        public static bool ContextMenuEnabled = true;

        public static void SendDisableContextMenuMessage()
        {
            ContextMenuEnabled = false;
        }

        public static void SendEnableContextMenuMessage()
        {
            ContextMenuEnabled = true;
        }
    }
}
