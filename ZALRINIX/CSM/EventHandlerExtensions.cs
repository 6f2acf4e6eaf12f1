using System;

namespace ZALRINIX
{
    /// <summary>
    /// Contains extension methods for the EventHandler classes.
    /// </summary>
    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Raises an EventHandler of specific type.
        /// </summary>
        /// <typeparam name="T">Type of event argument</typeparam>
        /// <param name="handler">EventHandler to invoke. Can be NULL.</param>
        /// <param name="sender">Sending object.</param>
        /// <param name="args">Event arguments.</param>
        public static void Raise<T>(this EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            // Any exception thrown by a subscriber is caught and discarded here, so a failing
            // handler never reaches the sender and later subscribers in the invocation list are
            // skipped.
            try
            {
                // A null handler means no subscribers; the call then does nothing.
                if (handler != null)
                {
                    handler.Invoke(sender, args);
                }
            }
            catch (Exception) { }
        }
    }
}
