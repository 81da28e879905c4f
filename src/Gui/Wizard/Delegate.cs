/*
 * Declares the signature for page event handlers: a sender plus PageEventArgs.
 */
namespace Gui.Wizard
{
                public delegate void PageEventHandler(object sender, PageEventArgs e);
}
