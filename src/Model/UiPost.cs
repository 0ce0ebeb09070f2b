using System;
using System.Threading;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Hands the links' callbacks to the thread that opened the link.
    /// </summary>
    internal static class UiPost
    {
        /// <summary>
        /// Posts the action to the context captured when the link was opened, or runs it at once
        /// when there was none.
        /// </summary>
        public static void Post(SynchronizationContext context, Action action)
        {
            if (context != null) context.Post(_ => action(), null);
            else action();
        }
    }
}
