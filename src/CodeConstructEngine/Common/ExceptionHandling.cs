/*
 * Runs an action and hands any exception except OutOfMemoryException to the supplied handler,
 * while out-of-memory failures propagate to the caller.
 */
using System;

namespace Enterprise.Common
{
    public static class ExceptionHandling
    {
        public static void CriticalExceptionSafeHandle(Action action, Action<Exception> handler)
        {
            try
            {
                action();
            }
            catch (Exception exception) when (exception is not OutOfMemoryException)
            {
                handler(exception);
            }
        }
    }
}
