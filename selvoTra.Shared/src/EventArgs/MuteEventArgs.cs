/*
 * Event payload that carries MuteClientData; Data is null when the object is built without an
 * argument.
 */
using System;
using selvoTra.Shared.TransferObjects;

namespace selvoTra.Shared.EventArgs
{
    public class MuteEventArgs
    {
        public MuteClientData Data { get; set; }

        public MuteEventArgs() : this(null) { }

        public MuteEventArgs(MuteClientData data)
        {
            Data = data;
        }
    }
}
