using System;

namespace Gui.Wizard
{
    /// <summary>
    /// Arguments of a wizard page event.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
    }
}
