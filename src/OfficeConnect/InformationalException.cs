/*
 * Defines an exception type that adds nothing to Exception, only passing the usual message and
 * inner-exception arguments to the base constructors.
 */
using System;

namespace OfficeConnect
{
    public class InformationalException : Exception
    {

        public InformationalException()
        {
        }

        public InformationalException(string message)
            : base(message)
        {
        }

        public InformationalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

    }
}
