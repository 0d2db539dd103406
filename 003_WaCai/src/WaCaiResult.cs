/*
 * Outcome of a call. Success means no exception is stored, and the generic form adds the converted
 * data.
 */
using System;

namespace WaCai
{
    public class WaCaiResult
    {
        public bool IsCompletedSuccessfully => Exception is null;

        public RemoteException Exception { get; internal set; }
    }

    public class WaCaiResult<T> : WaCaiResult
    {
        public T Data { get; internal set; }
    }
}
