// Stand-in for a SIP stack (no SIP package is served here): only what SIPCommunicationChannel needs.
// REGISTER with digest authentication (MD5, with or without qop=auth) and un-REGISTER; for incoming
// calls the replies a monitoring extension gives: 100/180 to INVITE, 200 and 487 on CANCEL, 200 to BYE.
// Transport over UDP or TCP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SipStack
{
    /// <summary>
    /// SipUserAgent talks to one registrar over a single UDP socket or TCP connection, while a
    /// background thread reads incoming bytes, cuts TCP data into messages by Content-Length,
    /// parses them with SipMessage.Parse and passes them to Handle. Responses go into a single
    /// pending slot and signal the event that Send waits on; Send returns the first final response
    /// (200 or above) seen before TimeoutMilliseconds, else null. Register sends one REGISTER and,
    /// on 401 or 407, one more carrying a digest header built from the challenge. Requests are
    /// answered on the receive thread, with calls kept by Call-ID until CANCEL or BYE removes them.
    /// </summary>
    public class SipMessage
    {
        public string StartLine;
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public string Body = string.Empty;

        public bool IsRequest => !StartLine.StartsWith("SIP/");
        public string Method => StartLine.Split(' ')[0];
        public int StatusCode => IsRequest ? 0 : int.Parse(StartLine.Split(' ')[1]);

        public string Header(string name) =>
            Headers.FirstOrDefault(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        public static SipMessage Parse(string text)
        {
            int split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string head = split < 0 ? text : text.Substring(0, split);
            var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            var message = new SipMessage { StartLine = lines[0], Body = split < 0 ? string.Empty : text.Substring(split + 4) };
            foreach (var line in lines.Skip(1).Where(l => l.Contains(":")))
            {
                int colon = line.IndexOf(':');
                string name = line.Substring(0, colon).Trim();
                string full = ShortNames.ContainsKey(name.ToLowerInvariant()) ? ShortNames[name.ToLowerInvariant()] : name;
                message.Headers.Add(new KeyValuePair<string, string>(full, line.Substring(colon + 1).Trim()));
            }
            return message;
        }

        private static readonly Dictionary<string, string> ShortNames = new Dictionary<string, string>
        {
            { "v", "Via" }, { "f", "From" }, { "t", "To" }, { "i", "Call-ID" }, { "m", "Contact" }, { "l", "Content-Length" }
        };

        public override string ToString()
        {
            var text = new StringBuilder(StartLine + "\r\n");
            foreach (var h in Headers.Where(h => !string.Equals(h.Key, "Content-Length", StringComparison.OrdinalIgnoreCase)))
                text.Append(h.Key + ": " + h.Value + "\r\n");
            text.Append("Content-Length: " + Encoding.UTF8.GetByteCount(Body) + "\r\n\r\n" + Body);
            return text.ToString();
        }
    }

    /// <summary>
    /// A call offered to the extension: Call-ID and the user parts of From and To.
    /// </summary>
    public class SipCall
    {
        public string CallId { get; internal set; }
        public string From { get; internal set; }
        public string To { get; internal set; }
        internal SipMessage Invite;
    }

    public class SipUserAgent : IDisposable
    {
        public event Action<SipCall> IncomingCall;
        public event Action<SipCall> CallCancelled;
        public event Action<SipCall> CallEnded;

        private readonly IPEndPoint _remote;
        private readonly bool _tcp;
        private readonly UdpClient _udp;
        private readonly TcpClient _tcpClient;
        private readonly Stream _tcpStream;
        private readonly IPEndPoint _local;
        private readonly Dictionary<string, SipCall> _calls = new Dictionary<string, SipCall>();
        private readonly string _registerCallId = Guid.NewGuid().ToString("N");
        private readonly string _fromTag = Guid.NewGuid().ToString("N").Substring(0, 8);
        private int _cseq;
        private SipMessage _pendingResponse;
        private readonly AutoResetEvent _responseArrived = new AutoResetEvent(false);
        private volatile bool _closed;

        public int TimeoutMilliseconds { get; set; } = 3000;

        /// <summary>
        /// The seconds the registrar granted to the last accepted registration (its Expires header,
        /// else the time asked for).
        /// </summary>
        public int Expires { get; private set; }

        /// <summary>
        /// Connects to the registrar (or the outbound proxy) at host:port.
        /// </summary>
        public SipUserAgent(string host, int port, bool tcp)
        {
            var address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            _remote = new IPEndPoint(address, port);
            _tcp = tcp;
            if (tcp)
            {
                _tcpClient = new TcpClient();
                _tcpClient.Connect(_remote);
                _tcpStream = _tcpClient.GetStream();
                _local = (IPEndPoint)_tcpClient.Client.LocalEndPoint;
            }
            else
            {
                var probe = new UdpClient();
                probe.Connect(_remote);
                var localAddress = ((IPEndPoint)probe.Client.LocalEndPoint).Address;
                probe.Close();
                _udp = new UdpClient(new IPEndPoint(localAddress, 0));
                _local = (IPEndPoint)_udp.Client.LocalEndPoint;
            }
            new Thread(Receive) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Registers user@domain; returns the final status code, or 0 when the registrar does not
        /// answer.
        /// </summary>
        public int Register(string user, string domain, string authId, string secret, int expires)
        {
            string uri = "sip:" + domain;
            var request = NewRegister(user, domain, expires);
            var response = Send(request);
            if (response != null && (response.StatusCode == 401 || response.StatusCode == 407))
            {
                string challenge = response.Header(response.StatusCode == 401 ? "WWW-Authenticate" : "Proxy-Authenticate");
                request = NewRegister(user, domain, expires);
                request.Headers.Add(new KeyValuePair<string, string>(response.StatusCode == 401 ? "Authorization" : "Proxy-Authorization",
                    DigestAuthorization(challenge, "REGISTER", uri, authId, secret)));
                response = Send(request);
            }
            if (response?.StatusCode == 200)
                Expires = int.TryParse(response.Header("Expires"), out int granted) ? granted : expires;
            return response?.StatusCode ?? 0;
        }

        private SipMessage NewRegister(string user, string domain, int expires)
        {
            var m = new SipMessage { StartLine = "REGISTER sip:" + domain + " SIP/2.0" };
            AddHeader(m, "Via", $"SIP/2.0/{(_tcp ? "TCP" : "UDP")} {_local};branch=z9hG4bK{Guid.NewGuid():N}");
            AddHeader(m, "Max-Forwards", "70");
            AddHeader(m, "From", $"<sip:{user}@{domain}>;tag={_fromTag}");
            AddHeader(m, "To", $"<sip:{user}@{domain}>");
            AddHeader(m, "Call-ID", _registerCallId);
            AddHeader(m, "CSeq", (++_cseq) + " REGISTER");
            AddHeader(m, "Contact", $"<sip:{user}@{_local};transport={(_tcp ? "tcp" : "udp")}>");
            AddHeader(m, "Expires", expires.ToString());
            return m;
        }

        internal static string DigestAuthorization(string challenge, string method, string uri, string authId, string secret)
        {
            string Param(string name) => Regex.Match(challenge, name + "=\"?([^\",]*)\"?").Groups[1].Value;
            string realm = Param("realm"), nonce = Param("nonce"), qop = Param("qop"), opaque = Param("opaque");
            string ha1 = Md5($"{authId}:{realm}:{secret}");
            string ha2 = Md5($"{method}:{uri}");
            string header = $"Digest username=\"{authId}\", realm=\"{realm}\", nonce=\"{nonce}\", uri=\"{uri}\", algorithm=MD5";
            if (qop.Split(',').Select(q => q.Trim()).Contains("auth"))
            {
                string cnonce = Guid.NewGuid().ToString("N").Substring(0, 16);
                header += $", response=\"{Md5($"{ha1}:{nonce}:00000001:{cnonce}:auth:{ha2}")}\", qop=auth, nc=00000001, cnonce=\"{cnonce}\"";
            }
            else
            {
                header += $", response=\"{Md5($"{ha1}:{nonce}:{ha2}")}\"";
            }
            return opaque.Length > 0 ? header + $", opaque=\"{opaque}\"" : header;
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private static void AddHeader(SipMessage m, string name, string value) =>
            m.Headers.Add(new KeyValuePair<string, string>(name, value));

        private SipMessage Send(SipMessage request)
        {
            _responseArrived.Reset();
            _pendingResponse = null;
            Transmit(request, _remote);
            var deadline = DateTime.Now.AddMilliseconds(TimeoutMilliseconds);
            while (DateTime.Now < deadline && _responseArrived.WaitOne(deadline - DateTime.Now))
            {
                var response = _pendingResponse;
                if (response != null && response.StatusCode >= 200)
                    return response;
            }
            return null;
        }

        private void Transmit(SipMessage message, IPEndPoint target)
        {
            byte[] data = Encoding.UTF8.GetBytes(message.ToString());
            lock (this)
            {
                if (_tcp)
                    _tcpStream.Write(data, 0, data.Length);
                else
                    _udp.Send(data, data.Length, target);
            }
        }

        private void Receive()
        {
            var buffer = new StringBuilder();
            var chunk = new byte[8192];
            try
            {
                while (!_closed)
                {
                    IPEndPoint sender = _remote;
                    if (_tcp)
                    {
                        int read = _tcpStream.Read(chunk, 0, chunk.Length);
                        if (read <= 0)
                            return;
                        buffer.Append(Encoding.UTF8.GetString(chunk, 0, read));
                        string text;
                        while ((text = TakeMessage(buffer)) != null)
                            Handle(SipMessage.Parse(text), sender);
                    }
                    else
                    {
                        byte[] datagram = _udp.Receive(ref sender);
                        Handle(SipMessage.Parse(Encoding.UTF8.GetString(datagram)), sender);
                    }
                }
            }
            catch (Exception) when (_closed) { }
            catch (Exception) { }
        }

        /// <summary>
        /// Cuts one whole message off a TCP stream by its Content-Length.
        /// </summary>
        private static string TakeMessage(StringBuilder buffer)
        {
            string text = buffer.ToString();
            int split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (split < 0)
                return null;
            var length = Regex.Match(text.Substring(0, split), @"(?im)^(Content-Length|l)\s*:\s*(\d+)");
            int total = split + 4 + (length.Success ? int.Parse(length.Groups[2].Value) : 0);
            if (text.Length < total)
                return null;
            buffer.Remove(0, total);
            return text.Substring(0, total);
        }

        private void Handle(SipMessage message, IPEndPoint sender)
        {
            if (!message.IsRequest)
            {
                _pendingResponse = message;
                _responseArrived.Set();
                return;
            }
            string callId = message.Header("Call-ID");
            SipCall call;
            switch (message.Method)
            {
                case "INVITE":
                    lock (_calls)
                    {
                        if (_calls.ContainsKey(callId))
                            return;   // a retransmission
                        call = new SipCall { CallId = callId, From = UserPart(message.Header("From")), To = UserPart(message.Header("To")), Invite = message };
                        _calls[callId] = call;
                    }
                    Transmit(Response(message, 100, "Trying"), sender);
                    Transmit(Response(message, 180, "Ringing"), sender);
                    IncomingCall?.Invoke(call);
                    break;
                case "CANCEL":
                    Transmit(Response(message, 200, "OK"), sender);
                    if (TryTakeCall(callId, out call))
                    {
                        Transmit(Response(call.Invite, 487, "Request Terminated"), sender);
                        CallCancelled?.Invoke(call);
                    }
                    break;
                case "BYE":
                    Transmit(Response(message, 200, "OK"), sender);
                    if (TryTakeCall(callId, out call))
                        CallEnded?.Invoke(call);
                    break;
                case "ACK":
                    break;
                default:
                    Transmit(Response(message, 200, "OK"), sender);
                    break;
            }
        }

        private bool TryTakeCall(string callId, out SipCall call)
        {
            lock (_calls)
            {
                if (_calls.TryGetValue(callId, out call))
                {
                    _calls.Remove(callId);
                    return true;
                }
                return false;
            }
        }

        private SipMessage Response(SipMessage request, int code, string reason)
        {
            var response = new SipMessage { StartLine = $"SIP/2.0 {code} {reason}" };
            foreach (var h in request.Headers.Where(h => h.Key == "Via" || h.Key == "From" || h.Key == "Call-ID" || h.Key == "CSeq"))
                response.Headers.Add(h);
            string to = request.Header("To");
            AddHeader(response, "To", to.Contains(";tag=") || code == 100 ? to : to + ";tag=" + _fromTag);
            return response;
        }

        private static string UserPart(string header)
        {
            var match = Regex.Match(header ?? string.Empty, @"sips?:([^@;>]+)");
            return match.Success ? match.Groups[1].Value : string.Empty;
        }

        public void Dispose()
        {
            _closed = true;
            _udp?.Close();
            _tcpClient?.Close();
        }
    }
}
