/*
 * Runs a TCP listener on a local address and port for messages from the OnCall server. A loop on a
 * thread-pool task accepts connections one at a time. It is gated by a static ManualResetEvent
 * that AcceptCallback signals, and that event is shared by every instance. Each connection is read
 * in ISO-8859-1 chunks until the text contains "<EOF>". The text before the marker is deserialized
 * into a MessageObject. ProcessContent dispatches it by type to the parent MainForm unless the
 * type is listed in IgnoredServerEvents. A reply, if there is one, goes back as JSON followed by
 * "<EOF>", and then the socket closes. Construct the listener with an address, then call
 * StartListening.
 */
using log4net.Config;
using Newtonsoft.Json;
using selvoTra.Shared;
using selvoTra.Shared.Communication;
using selvoTra.Shared.TransferObjects;
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// Kapselt die Verbindung vom OnCall-Server zum Client (Eingabefenster)
    /// empfängt asynchron
    /// </summary>
    public class ClientSocketListener
    {
        #region  ::  C'Tor  ::

        /// <summary>
        /// Creates the logger and loads the log4net configuration once, before any instance exists.
        /// </summary>
        static ClientSocketListener()
        {
            //logger initialisieren
            _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Leaves the address null, the port 0 and the parent null. StartListening will report the
        /// null address, and ProcessContent has no form to dispatch to.
        /// </summary>
        public ClientSocketListener()
        {
            IgnoredServerEvents = new ListenerEventBlacklist();
        }

        /// <summary>
        /// Resolves the listen address from text. "AUTO" in any letter case asks NetworkHelper for
        /// the current IPv4 address. Any other text is parsed as an IP address.
        /// </summary>
        public ClientSocketListener(MainForm parent, string ipAddress, int port)
        {
            // zu ignorierende Ereignisse:
            IgnoredServerEvents = new ListenerEventBlacklist();

            //Determine (by passed string or from configuration?) the IP - this is the current IP from the interface eth0!
            IPAddress ip;

            if (ipAddress.ToUpper().Equals("AUTO"))
            {
                ip = NetworkHelper.GetCurrentIPv4Address();
            }
            else
            {
                // An unparsable string, such as "abc", leaves the address null. StartListening
                // then logs it as an error.
                ip = IPAddress.TryParse(ipAddress, out ip) ? ip : null;
            }

            _parent = parent;
            _clientIP = ip;
            _clientPort = port;
        }

        /// <summary>
        /// Takes the address as given, with no resolution step.
        /// </summary>
        public ClientSocketListener(MainForm parent, IPAddress ipAddress, int port)
        {
            // zu ignorierende Ereignisse:
            IgnoredServerEvents = new ListenerEventBlacklist();

            _parent = parent;
            _clientIP = ipAddress;
            _clientPort = port;
        }

        #endregion

        #region  ::  Fields  ::

        private static readonly log4net.ILog _logger;
        /// <summary>
        /// The port is combined with _clientIP to form the local endpoint in StartListening and the
        /// text returned by GetClientNetworkInfo.
        /// </summary>
        private int _clientPort;
        /// <summary>
        /// Receives the dispatched server messages. ProcessContent calls ShowIncomingCallPopup,
        /// CallUpdated and ShowMessage on it.
        /// </summary>
        private MainForm _parent;

        #endregion

        #region  ::  Properties  ::

        /// <summary>
        /// Servers Listener wird auf der Client IP angelegt. Die Zuordnung Client-Server kann per (eth0 IP)-IP Abgleich geschehen,
        /// allerdings muss auch gepürft werden, ob evtl mehrere Server auf gleicher IP laufen (wegen unterschiedlicher Ports).
        /// </summary>
        private IPAddress _clientIP { get; set; }

        /// <summary>
        /// Serverereignisse, die vom Client ignoriert werden sollen
        /// </summary>
        public ListenerEventBlacklist IgnoredServerEvents { get; set; }

        #endregion

        #region  ::  Methods  ::

        /// <summary>
        /// Anlegen des Listeners auf der angegebenen IP:Port (per Constructor gesetzt)
        /// </summary>
        /// <returns></returns>
        public Task StartListening()
        {
            // This only logs. The task still starts, and new IPEndPoint with a null address throws
            // inside it before the try, so the returned task faults.
            if (_clientIP == null)
            {
                _logger?.Error("Fehler bei StartListening > ClientIP ist NULL");
            }

            // The returned task runs the accept loop for as long as the socket works. It completes
            // only after the catch below handles an exception.
            return Task.Run(() =>
            {

                var localEndPoint = new IPEndPoint(_clientIP, _clientPort);
                _logger?.Info(string.Format("StartListening > ListenOnPort {0}", localEndPoint));


                // Taking the family from the address lets the same code listen on IPv4 or IPv6.
                var listener = new Socket(_clientIP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                try
                {
                    listener.Bind(localEndPoint);
                    // 100 is the backlog, meaning the number of pending connections queued before
                    // accepts pick them up.
                    listener.Listen(100);

                    // Each pass resets the event, posts one asynchronous accept, and blocks until
                    // AcceptCallback sets the event. This keeps at most one accept outstanding.
                    while (true)
                    {
                        allDone.Reset();
                        _logger?.Debug("ClientSocketListener > Warte auf Verbindung...");
                        listener.BeginAccept(AcceptCallback, listener);
                        allDone.WaitOne();
                        
                    }
                }
                catch (Exception ex)
                {
                    // Bind failures, such as a port already in use, and any later socket error end
                    // the loop here. The listener is closed, and the task completes without
                    // rethrowing.
                    _logger?.Error("Fehler bei StartListening > " + ex.Message);
                    listener.Close();
                }
            });
        }        

        // https://docs.microsoft.com/en-us/dotnet/framework/network-programming/asynchronous-server-socket-example#example
        public void AcceptCallback(IAsyncResult ar)
        {
            // The event is signalled before the connection is handled, so the loop can post the
            // next accept while this client is still being read.
            allDone.Set();

            var listener = (Socket)ar.AsyncState;
            Socket handler;
            try
            {
                // EndAccept throws, for example after the listener is closed. When it does, this
                // connection is dropped and nothing is read.
                handler = listener.EndAccept(ar);
            }
            catch (Exception ex)
            {
                _logger?.Error("AcceptCallback > " + ex.Message);
                return;
            }

            // A fresh state per connection carries the socket, the receive buffer and the text
            // accumulated so far across ReadCallback calls.
            var state = new StateObject();
            state.workSocket = handler;
            // Reads up to 1024 bytes at a time into the state buffer. ReadCallback continues the
            // read.
            handler.BeginReceive(state.buffer, 0, 1024, 0,
                new AsyncCallback(ReadCallback), state);
        }

        // https://docs.microsoft.com/en-us/dotnet/framework/network-programming/asynchronous-server-socket-example#example
        public void ReadCallback(IAsyncResult ar)
        {
            String content = String.Empty;
            var state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            int bytesRead;
            try
            {
                // A failed receive closes only this connection. The accept loop is unaffected.
                bytesRead = handler.EndReceive(ar);
            }
            catch (Exception ex)
            {
                _logger?.Error("ReadCallback > " + ex.Message);
                handler.Close();
                return;
            }

            // Zero bytes means the remote side closed the connection before sending "<EOF>".
            // Whatever was collected is then discarded at the close below.
            if (bytesRead > 0)
            {

                // ISO-8859-1 maps each byte to exactly one character, so a chunk boundary never
                // splits a character.
                state.sb.Append(Encoding.GetEncoding("ISO-8859-1").GetString
                    (state.buffer, 0, bytesRead));

                content = state.sb.ToString();

                // The search runs on the whole accumulated text, so a marker split across two
                // reads is still found.
                if (content.IndexOf("<EOF>") > -1)
                {
                    // All the data has been read from the
                    // client.
                    allDone.Set();

                    // Drops the last five characters, which is the length of "<EOF>". This assumes
                    // the marker ends the text. For example, "{…}<EOF>" becomes "{…}".
                    var responseMessage = ProcessContent(content.Substring(0, content.Length - 5));
                    // The MessageInfo, MessageWarning and MessageQuestion cases, and unknown
                    // types, produce null. The connection is then closed without a reply.
                    if (responseMessage != null)
                    {
                        // Send the response back to the server.
                        Send(handler, $"{JsonConvert.SerializeObject(responseMessage)}<EOF>");
                    }
                    else
                    {
                        handler.Close();
                    }
                    // The logged length counts the marker. It equals the byte count because the
                    // encoding uses one byte per character.
                    _logger?.Debug(string.Format("ReadCallback > {0} bytes gelesen, Data : {1}", content.Length, content));
                }
                else
                {
                    // Not all data received. Get more.
                    handler.BeginReceive(state.buffer, 0, 1024, 0,
                    new AsyncCallback(ReadCallback), state);
                }
            }
            else
            {
                handler.Close();
            }
        }

        /// <summary>
        /// The caller must already have appended "&lt;EOF&gt;". SendCallback closes the socket once
        /// the send finishes.
        /// </summary>
        private void Send(Socket handler, String data)
        {
            // Convert the string data to byte data using ISO-8859-1 encoding.
            _logger?.Debug("ClientSocketListener.Send > Data : " + data);
            byte[] byteData = Encoding.GetEncoding("ISO-8859-1").GetBytes(data);

            // Begin sending the data to the remote device.
            handler.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(SendCallback), handler);
        }

        /// <summary>
        /// The socket is closed in every case: after a clean send and shutdown, or after the catch
        /// logs a failure.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            _logger?.Debug("ClientSocketListener.SendCallback >>>");
            // Retrieve the socket from the state object.
            Socket handler = (Socket)ar.AsyncState;
            try
            {
                // Complete sending the data to the remote device.
                handler.EndSend(ar);
                handler.Shutdown(SocketShutdown.Both);
                _logger?.Debug("ClientSocketListener.SendCallback ausgeführt.");
            }
            catch (Exception ex)
            {
                _logger?.Error("SendCallback > " + ex.ToString());
            }
            handler.Close();
            _logger?.Debug("ClientSocketListener.SendCallback <<<");
        }

        public string GetClientNetworkInfo()
        {
            return $"{_clientIP}:{_clientPort}";
        }

        /// <summary>
        /// Eingehende Nachrichten verarbeiten - diese werden per <EOF> abgeschlossen
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private MessageObject ProcessContent(string content)
        {
            _logger?.Info("ProcessContent >>>");
            try
            {
                //Deserialize to serverMessage
                var serverMessage = JsonConvert.DeserializeObject<MessageObject>(content, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None } );

                MessageObject returnMessage = null;

                // Types not listed here leave returnMessage null, so ReadCallback closes the
                // connection without answering.
                switch (serverMessage.MessageType)
                {
                    #region IncomingCall

                    case MessageTypes.IncomingCallRequest:

                        // An ignored incoming call still gets a reply, carrying MessageIgnored, so
                        // the server always receives an IncomingCallResponse.
                        if (IgnoredServerEvents.Elements.Contains(ListenerEventEnums.SERVER_INCOMINGCALL))
                        {
                            _logger?.Debug("ProcessContent > IncomingCallRequest wird ignoriert.");
                            returnMessage = new MessageObject()
                            {
                                ID = Guid.NewGuid(),
                                MessageType = MessageTypes.IncomingCallResponse,
                                Data = JsonConvert.SerializeObject(CallHandlingResponseTypes.MessageIgnored, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto } )
                            };
                        }
                        else
                        {
                            _logger?.Debug("ProcessContent > IncomingCallRequest > Data: " + serverMessage.Data);
                            var callData = JsonConvert.DeserializeObject<IncomingCallData>(serverMessage.Data, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None } );
                            // Whatever the form returns is serialized as the reply data. The
                            // server's answer therefore depends on how the popup is handled.
                            var responseState = _parent.ShowIncomingCallPopup(callData);

                            returnMessage = new MessageObject()
                            {
                                ID = Guid.NewGuid(),
                                MessageType = MessageTypes.IncomingCallResponse,
                                Data = JsonConvert.SerializeObject(responseState, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto } )
                            };
                            _logger?.Info("ProcessContent > IncomingCallRequest");
                        }

                        break;

                    #endregion

                    #region CallUpdated

                    // Both the ignored and the handled branch reply with the IncomingCallResponse
                    // message type, the same as for incoming calls.
                    case MessageTypes.CallUpdatedRequest:

                        if (IgnoredServerEvents.Elements.Contains(ListenerEventEnums.SERVER_CALLUPDATED))
                        {
                            _logger?.Debug("ProcessContent > CallUpdatedRequest wird ignoriert.");
                            returnMessage = new MessageObject()
                            {
                                ID = Guid.NewGuid(),
                                MessageType = MessageTypes.IncomingCallResponse,
                                Data = JsonConvert.SerializeObject(CallHandlingResponseTypes.MessageIgnored, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto } )
                            };
                        }
                        else
                        {
                            _logger?.Debug("ProcessContent > CallUpdatedRequest > Data: " + serverMessage.Data);
                            var callData = JsonConvert.DeserializeObject<CallStatusData>(serverMessage.Data, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None } );
                            // The form's result becomes the reply data, as in the incoming-call
                            // case.
                            var responseState = _parent.CallUpdated(callData);

                            returnMessage = new MessageObject()
                            {
                                ID = Guid.NewGuid(),
                                MessageType = MessageTypes.IncomingCallResponse,
                                Data = JsonConvert.SerializeObject(responseState, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto } )
                            };
                            _logger?.Info("ProcessContent > CallUpdatedRequest");
                        }
                        break;
                    #endregion

                    #region MessageInfo

                    // Data is shown as plain message text, with no further deserialization, and no
                    // reply is built.
                    case MessageTypes.MessageInfo:

                        if (IgnoredServerEvents.Elements.Contains(ListenerEventEnums.SERVER_MESSAGEINFO))
                        {
                            _logger?.Debug("ProcessContent > MessageInfo wird ignoriert");
                        }
                        else
                        {
                            _parent.ShowMessage(new MessageItemData
                            {
                                ID = Guid.NewGuid(),
                                MessageType = FormMessageTypes.INFORMATION,
                                MessageText = serverMessage.Data,
                                TimeStamp = DateTime.Now
                            });
                        }
                        break;

                    #endregion

                    #region MessageWarning

                    // Same flow as MessageInfo, but shown as a warning.
                    case MessageTypes.MessageWarning:

                        if (IgnoredServerEvents.Elements.Contains(ListenerEventEnums.SERVER_MESSAGEWARNING))
                        {
                            _logger?.Debug("ProcessContent > MessageWarning wird ignoriert");
                        }
                        else
                        {
                            _parent.ShowMessage(new MessageItemData
                            {
                                ID = Guid.NewGuid(),
                                MessageType = FormMessageTypes.WARNING,
                                MessageText = serverMessage.Data,
                                TimeStamp = DateTime.Now
                            });
                        }
                        break;

                    #endregion

                    #region MessageQuestion

                    // Same flow as MessageInfo, but shown as a question. No answer is sent back
                    // over this connection.
                    case MessageTypes.MessageQuestion:

                        if (IgnoredServerEvents.Elements.Contains(ListenerEventEnums.SERVER_MESSAGEQUESTION))
                        {
                            _logger?.Debug("ProcessContent > MessageQuestion wird ignoriert");
                        }
                        else
                        {
                            _parent.ShowMessage(new MessageItemData
                            {
                                ID = Guid.NewGuid(),
                                MessageType = FormMessageTypes.QUESTION,
                                MessageText = serverMessage.Data,
                                TimeStamp = DateTime.Now
                            });
                        }
                        break;

                        #endregion
                }
                _logger?.Info("ProcessContent <<<");
                return returnMessage;
            }
            catch (Exception ex)
            {
                // Reached on malformed JSON, on an empty body that deserializes to null, or on a
                // failure in the form. The server then receives a MessageWarning reply with the
                // error text and stack trace.
                _logger?.Error("ProcessContent > FEHLER : " + ex.Message);

                return new MessageObject()
                {
                    ID = Guid.NewGuid(),
                    MessageType = MessageTypes.MessageWarning,
                    Data = JsonConvert.SerializeObject("FEHLER BEI CLIENT.PROCESSCONTENT " + ex.Message + " > " + ex.StackTrace, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto } )
                };
            }
        }

        #endregion

        #region ::  Statics  ::

        /// <summary>
        /// Synchronizing Thread to manage Socket-BeginRead callback with thread sleeping 
        /// </summary>
        private static ManualResetEvent allDone = new ManualResetEvent(false);

        #endregion
    }
}
