// Plain stand-in of the host program's message commands Micaps.Message.Commands: switches the
// map view's context menu off and on.
using System;

namespace Micaps.Message
{
    public static class Commands
    {
        public static bool ContextMenuEnabled = true;

        public static event EventHandler ContextMenuChanged;

        public static void SendDisableContextMenuMessage()
        {
            SetContextMenu(false);
        }

        public static void SendEnableContextMenuMessage()
        {
            SetContextMenu(true);
        }

        private static void SetContextMenu(bool enabled)
        {
            ContextMenuEnabled = enabled;
            EventHandler handler = ContextMenuChanged;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }
    }
}
