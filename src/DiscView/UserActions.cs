using System;
using System.Collections.Generic;

namespace GDRomExplorer.DiscView
{
    /// <summary>
    /// The click handlers that the host program sets, one per action. MenuItemFactory looks them up
    /// when it builds its items.
    /// </summary>
    public class UserActions
    {
        public enum Action
        {
            ExportForGDEmu,
            CreateCueSheet,
            ShowGDDAConversion,
            ExtractItem,
            CreateSortFile,
            ShowPrimaryVolumeDescriptor,
            ConvertGDDA,
            ShowBootSector,
            ExtractBootSector,
            DecryptNaomiBinary
        }

        private Dictionary<Action, EventHandler> Handlers = new Dictionary<Action, EventHandler>();

        public void SetHandler(Action Action, EventHandler Handler)
        {
            Handlers[Action] = Handler;
        }

        /// <summary>
        /// Returns the handler set for the action, or null when the host set none.
        /// </summary>
        public EventHandler GetHandler(Action Action)
        {
            EventHandler Handler;
            Handlers.TryGetValue(Action, out Handler);
            return Handler;
        }
    }
}
