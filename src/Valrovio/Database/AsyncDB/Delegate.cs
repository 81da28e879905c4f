/*
 * Defines the callback signature that receives ConnectCompletedEventArgs when a connect attempt
 * finishes.
 */
namespace Valrovio.Database.AsyncDB
{
                public delegate void ConnectCompletedHandler(object sender, ConnectCompletedEventArgs ev);
}
