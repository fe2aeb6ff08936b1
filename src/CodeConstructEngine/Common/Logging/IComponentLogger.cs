/*
 * Declares the two logging operations a component needs: plain messages and exceptions.
 */
using System;

namespace Enterprise.Common.Logging
{
    public interface IComponentLogger
    {
        void WriteInformation(string message);

        void WriteException(Exception exception);
    }
}
