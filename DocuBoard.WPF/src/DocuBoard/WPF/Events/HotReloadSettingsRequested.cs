/*
 * Event message whose OpenOnPageType holds a page type, settable after construction.
 */
using System;

namespace DocuBoard.WPF.Events
{
    public class HotReloadSettingsRequested
    {
        public Type OpenOnPageType { get; set; }
    }
}
