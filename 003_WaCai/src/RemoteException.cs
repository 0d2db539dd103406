using System;

namespace WaCai
{
    /// <summary>
    /// The exception that every failed result carries: a remote error, or a network error wrapping
    /// the HttpRequestException.
    /// </summary>
    public class RemoteException : Exception
    {
        public RemoteException()
        {
        }

        public RemoteException(string message)
            : base(message)
        {
        }

        public RemoteException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
