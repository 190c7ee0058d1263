// Stand-in for the TAPI library Traysoft.AddTapi and the phone system behind it (no registry serves it).
// Lines come from a text file (ADDTAPI_LINES, default AddTapi.Lines.txt beside the program), one
// "PermanentID;Name;Address" a line. Calls are driven from outside over a loopback port (ADDTAPI_PORT,
// default 4730), one text command a line:
//   RING <permanentId> <from> [<to>]   an incoming call rings on the line      -> OK <callId>
//   DIAL <permanentId> <to>            an outgoing call is dialled on the line -> OK <callId>
//   ANSWER <callId>                    the call is connected
//   HANGUP <callId>                    the call ends
//   LINES                              lists the lines
// SerialNumber is the library's own product key: kept, and nothing is judged by it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Traysoft.AddTapi
{
    /// <summary>
    /// Initialize, which runs once until Shutdown, loads the lines and starts a background thread
    /// that serves loopback clients one at a time, answering each command line with the text
    /// Execute returns; if the port cannot be bound, the lines are still loaded but no commands are
    /// served. RING and DIAL create a call under the next number from a counter that Shutdown
    /// leaves as it is, and raise Offering or Dialing; ANSWER raises Connected; HANGUP raises
    /// Disconnected then Idle and drops the call. TapiLine.Raise sets the state in every case but
    /// fires CallStateChanged only while the line is open.
    /// </summary>
    public enum CallState { Idle, Offering, Dialing, Connected, Disconnected }

    public class TapiEventArgs : EventArgs
    {
        public TapiCall Call { get; }
        public TapiEventArgs(TapiCall call) { Call = call; }
    }

    public class TapiCall
    {
        public int ID { get; internal set; }
        public string CallerID { get; internal set; }
        public string CalledID { get; internal set; }
        public bool IsOutgoing { get; internal set; }
        public CallState State { get; internal set; }
        public TapiLine Line { get; internal set; }
    }

    public class TapiLine
    {
        public int PermanentID { get; internal set; }
        public string Name { get; internal set; }
        public string Address { get; internal set; }
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Raised for every change of a call's state on an open line.
        /// </summary>
        public event EventHandler<TapiEventArgs> CallStateChanged;

        public void Open() { IsOpen = true; }
        public void Close() { IsOpen = false; }

        internal void Raise(TapiCall call, CallState state)
        {
            call.State = state;
            if (IsOpen)
                CallStateChanged?.Invoke(this, new TapiEventArgs(call));
        }
    }

    public static class TapiApp
    {
        public static string SerialNumber { get; set; }
        public static TapiLine[] Lines { get; private set; } = new TapiLine[0];

        private static readonly Dictionary<int, TapiCall> _calls = new Dictionary<int, TapiCall>();
        private static TcpListener _listener;
        private static int _nextCallId = 1;
        private static bool _initialized;

        public static void Initialize(string appName)
        {
            if (_initialized)
                return;
            _initialized = true;
            string file = Environment.GetEnvironmentVariable("ADDTAPI_LINES")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddTapi.Lines.txt");
            Lines = File.Exists(file)
                ? File.ReadAllLines(file)
                    .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#"))
                    .Select(l => l.Split(';'))
                    .Select(p => new TapiLine { PermanentID = int.Parse(p[0].Trim()), Name = p[1].Trim(), Address = p.Length > 2 ? p[2].Trim() : string.Empty })
                    .ToArray()
                : new TapiLine[0];
            try
            {
                int port = int.TryParse(Environment.GetEnvironmentVariable("ADDTAPI_PORT"), out int p2) ? p2 : 4730;
                _listener = new TcpListener(IPAddress.Loopback, port);
                _listener.Start();
                new Thread(Listen) { IsBackground = true }.Start(_listener);
            }
            catch (SocketException)
            {
                _listener = null;   // another program drives the lines already
            }
        }

        public static void Shutdown()
        {
            if (!_initialized)
                return;
            _initialized = false;
            foreach (var line in Lines)
                line.Close();
            _listener?.Stop();
            _listener = null;
            lock (_calls)
                _calls.Clear();
        }

        private static void Listen(object state)
        {
            var listener = (TcpListener)state;
            try
            {
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    {
                        try
                        {
                            var stream = client.GetStream();
                            var reader = new StreamReader(stream);
                            var writer = new StreamWriter(stream) { AutoFlush = true };
                            string command;
                            while ((command = reader.ReadLine()) != null)
                                writer.WriteLine(Execute(command));
                        }
                        catch (IOException) { }   // the driver went away before the answer
                    }
                }
            }
            catch (Exception) { }   // the listener was stopped
        }

        private static string Execute(string command)
        {
            string[] p = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0)
                return "ERR empty";
            try
            {
                switch (p[0].ToUpperInvariant())
                {
                    case "LINES":
                        return "OK " + string.Join(",", Lines.Select(l => l.PermanentID + ":" + l.Name));
                    case "RING":
                    case "DIAL":
                        {
                            var line = Lines.FirstOrDefault(l => l.PermanentID.ToString() == p[1]);
                            if (line == null)
                                return "ERR no line " + p[1];
                            bool outgoing = p[0].ToUpperInvariant() == "DIAL";
                            var call = new TapiCall
                            {
                                Line = line,
                                IsOutgoing = outgoing,
                                CallerID = outgoing ? line.Address : p[2],
                                CalledID = outgoing ? p[2] : (p.Length > 3 ? p[3] : line.Address)
                            };
                            lock (_calls)
                            {
                                call.ID = _nextCallId++;
                                _calls[call.ID] = call;
                            }
                            line.Raise(call, outgoing ? CallState.Dialing : CallState.Offering);
                            return "OK " + call.ID;
                        }
                    case "ANSWER":
                    case "HANGUP":
                        {
                            TapiCall call;
                            lock (_calls)
                                _calls.TryGetValue(int.Parse(p[1]), out call);
                            if (call == null)
                                return "ERR no call " + p[1];
                            if (p[0].ToUpperInvariant() == "ANSWER")
                            {
                                call.Line.Raise(call, CallState.Connected);
                                return "OK";
                            }
                            call.Line.Raise(call, CallState.Disconnected);
                            call.Line.Raise(call, CallState.Idle);
                            lock (_calls)
                                _calls.Remove(call.ID);
                            return "OK";
                        }
                    default:
                        return "ERR unknown command " + p[0];
                }
            }
            catch (Exception e)
            {
                return "ERR " + e.Message;
            }
        }
    }
}
