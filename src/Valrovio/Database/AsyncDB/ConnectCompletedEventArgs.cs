/*
 * Carries one public flag reporting whether an asynchronous connect attempt succeeded.
 */
using System;

namespace Valrovio.Database.AsyncDB
{
    /// <summary>
    /// Arguments
    /// </summary>
    public class ConnectCompletedEventArgs : EventArgs
    {
        public bool ConnectSucceeded;
    }
}
