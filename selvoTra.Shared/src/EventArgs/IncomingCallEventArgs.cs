/*
 * Event payload that carries IncomingCallData; the parameterless constructor chains to the other
 * one with null.
 */
using System;
using selvoTra.Shared.TransferObjects;

namespace selvoTra.Shared.EventArgs
{
    public class IncomingCallEventArgs
    {
        public IncomingCallData Data { get; set; }

        public IncomingCallEventArgs() : this(null) { }

        public IncomingCallEventArgs(IncomingCallData data)
        {
            Data = data;
        }
    }
}
