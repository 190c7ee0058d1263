/*
 * Turns call events from the configured telephony channels into caller-data notifications for the
 * client and keeps a local per-number cache to suppress duplicates and reuse lookups. The
 * constructor builds one TAPI or SIP channel per permitted channel configuration, wires their
 * events to private handlers and checks the VEACT account; channels only start listening after
 * StartListenChannels. A new incoming call is first announced with RINGING status through
 * OnIncomingCall, then enriched from the local cache, the proxy or a local socket server and
 * re-announced through OnIncomingCallDataUpdated. Call status changes pass through filters for
 * outgoing and internal calls before reaching OnCallUpdated.
 */
using Newtonsoft.Json;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.Shared;
using selvoTra.Shared.Adapter;
using selvoTra.Shared.Adapter.Veact;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.TransferObjects;
using selvoTra.Shared.Users.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace selvoTra.OnCall.Client
{
   public class IncomingCallManager
   {
      /// <summary>
      /// Static, so it is shared by every instance; each constructor call replaces it, and passing
      /// null turns logging off through the null-conditional calls.
      /// </summary>
      private static LoggingManager _logger
      {
         get; set;
      }

      public event EventHandler<IncomingCallData> OnIncomingCall;
      public event EventHandler<IncomingCallData> OnIncomingCallDataUpdated;
      public event EventHandler<ICallStatusData> OnCallUpdated; // OutgoingCall, MissedCall
      public event EventHandler<string> OnVeactError;
      public event EventHandler<string> OnCallProxyError;
      /// <summary>
      /// Carries the controller's whole channel list on every change, not only the channel that
      /// raised it.
      /// </summary>
      public event EventHandler<List<selvoTra.Shared.Communication.Interfaces.ICommunicationChannel>> OnChannelStateChanged;

      private OnCall.Adapter.Communication.Interfaces.ICommunicationChannelController _commChannelController
      {
         get; set;
      }
      private List<CallData> _activeCalls
      {
         get; set;
      }
      private VeactAdapter _veactAdapter
      {
         get; set;
      }
      private LocalCacheManager _localCacheManager
      {
         get; set;
      }

      private ClientData _client
      {
         get; set;
      }

      private IClientConfiguration _clientConfiguration
      {
         get; set;
      }


      public IncomingCallManager(ClientData client, IClientConfiguration clientConfiguration, IUser currentUser) :
         this(client, clientConfiguration, currentUser, null)
      { }

      /// <summary>
      /// Order matters: channels are created and wired before the VEACT adapter exists, but none is
      /// opened here, so no call event can reach the handlers before StartListenChannels.
      /// </summary>
      public IncomingCallManager(ClientData client, IClientConfiguration clientConfiguration, IUser currentUser, LoggingManager loggingManager)
      {
         _logger = loggingManager;

         _client = client;
         _clientConfiguration = clientConfiguration;
         _activeCalls = new List<CallData>();
         _localCacheManager = new LocalCacheManager(_clientConfiguration.Communication.LocalCache);
         _commChannelController = new CommunicationChannelController();
         // Each configured channel is kept only if it is not flagged as ignored and the user may
         // use it, either through AllChannels or because its ID is in the user's channel list.
         foreach (ICommunicationChannelConfiguration channelConfiguration in clientConfiguration.Communication.Channels)
         {
            if (channelConfiguration.IgnoreChannel == true)
            {
               _logger?.Info($"Channel '{channelConfiguration.ID}-{channelConfiguration.Name}' ignored");
               continue;
            }

            if (currentUser.AllChannels || currentUser.Channels.Contains(channelConfiguration.ID))
            {
               _logger?.Info($"Channel '{channelConfiguration.ID}-{channelConfiguration.Name}' is allowed");
               ICommunicationChannel channel = null;
               switch (channelConfiguration.ChannelType)
               {
                  case CommunicationChannelTypeEnum.TAPI:
                     {
                        channel = new TapiCommunicationChannel(channelConfiguration);
                        break;
                     }
                  case CommunicationChannelTypeEnum.VOIP:
                     {
                        channel = new SIPCommunicationChannel(channelConfiguration);
                        break;
                     }
                  // An unsupported type leaves channel null, so the configuration is logged as an
                  // error and skipped rather than added to the controller.
                  default:
                     {
                        _logger?.Error($"Channel '{channelConfiguration.ID}-{channelConfiguration.Name}' has an unsupported ChannelType!");
                        break;
                     }
               }
               if (channel != null)
               {
                  // The handlers are attached before AddChannel so that nothing the controller
                  // triggers on the channel can fire without them.
                  channel.OnIncomingCall += CommChannel_OnIncomingCall;
                  channel.OnCallUpdated += CommChannel_OnCallUpdated;
                  channel.OnChannelStateChanged += Channel_OnChannelStateChanged;
                  channel.OnLogCallEvent += CommChannel_OnLogCallEvent;
                  _commChannelController.AddChannel(channel);
               }
            }
         }

         _veactAdapter = new VeactAdapter
         {
            VeactClientID = _clientConfiguration.VeactData.ClientID,
            VeactClientSecret = _clientConfiguration.VeactData.ClientSecret,
            VeactOrganizationID = _clientConfiguration.VeactData.OrganizationID,
         };

         // The account check runs once at startup; a failure is only logged with the adapter and
         // token error codes, and construction still completes.
         VeactVerifyAccountResult accountResult = _veactAdapter.VerifyAccountData();
         if(accountResult.CheckAccountResult == false)
         {
            _logger?.Warn($"VeactAdapter.VerifyAccount liefert false. Adapter.Codes: {_veactAdapter.Errors.GetCodeListAsString(",")} | Token.Codes: {_veactAdapter.TokenErrors.GetCodeListAsString(",")}");
            OnVeactError?.Invoke(this, $"Der Veact-Account kann nicht verifiziert werden.");
         }
      }

      private void CommChannel_OnLogCallEvent(object sender, Shared.Interfaces.ILoggingCallEventData e)
      {
         _logger?.Debug($"CommChannel > OnLogCallEvent {(sender as ICommunicationChannel)?.ID}, {JsonConvert.SerializeObject(e)}");
      }

      /// <summary>
      /// The event argument is only logged; subscribers receive a fresh GetChannels() list so they
      /// can redraw all channel states at once.
      /// </summary>
      private void Channel_OnChannelStateChanged(object sender, IChannelInfoData e)
      {
         _logger?.Debug($"CommChannel > OnChannelStateChanged {(sender as ICommunicationChannel)?.ID}, {JsonConvert.SerializeObject(e)}");
         OnChannelStateChanged?.Invoke(this, _commChannelController.GetChannels());
      }

      /// <summary>
      /// Forwards status changes, dropping outgoing calls when IgnoreOutgoingCalls is set and calls
      /// from internal numbers when IgnoreInternalCalls is set.
      /// </summary>
      private void CommChannel_OnCallUpdated(object sender, ICallStatusData e)
      {
         _logger?.Debug($"CommChannel > OnCallUpdated {(sender as ICommunicationChannel)?.ID}, {JsonConvert.SerializeObject(e)}");
         _logger?.Info("CommChannel > Call updated > Id: " + e.CallID + ", Status: " + CallStatusTypeEnumHelper.GetDisplayName(e.EventType));

         if (e.CallDirection == CallDirectionEnum.Outgoing && _clientConfiguration.Communication.General.IgnoreOutgoingCalls == true)
         {
            return;
         }

         // A finished, failed or abandoned outgoing call clears the from/to pair from the cache,
         // so a later call between the same numbers is not treated as a repeat.
         switch (e.EventType)
         {
            case CallStatusTypeEnum.OutgoingFailed:
            case CallStatusTypeEnum.OutgoingAbandoned:
            case CallStatusTypeEnum.OutgoingFinished:
               {
                  _localCacheManager.RemoveItem(e.CallFrom.Number, e.CallTo.Number);
                  break;
               }
            default:
               {
                  break;
               }
         }


         PhoneNumber callFromCheck = new PhoneNumber().Parse(e.CallFrom.Number, _clientConfiguration.Communication.General);
         PhoneNumber _ = new PhoneNumber().Parse(e.CallTo.Number, _clientConfiguration.Communication.General);
         // This filter runs after the cache removal above, so an internal outgoing call still has
         // its cache pair cleared even though subscribers never see it.
         if (_clientConfiguration.Communication.General.IgnoreInternalCalls == true && callFromCheck.IsInternalCall == true)
         {
            return;
         }

         OnCallUpdated?.Invoke(this, e);
      }

      /// <summary>
      /// Handles a newly detected call: it de-duplicates, filters, announces the call at once, then
      /// fills in customer data from the cache, the proxy or a local server.
      /// </summary>
      private void CommChannel_OnIncomingCall(object sender, ICallStatusData e)
      {
         // The from/to pair is registered before any filtering, so when a channel reports the same
         // pair again the second event returns here without logging or raising anything.
         CacheReturnStateEnum cacheState = _localCacheManager.AddItem(e.CallFrom.Number, e.CallTo.Number);
         if (cacheState == CacheReturnStateEnum.EXISTING)
         {
            return;
         }

         _logger?.Debug($"CommChannel > OnIncomingCall {(sender as ICommunicationChannel)?.ID}, {JsonConvert.SerializeObject(e)}");

         #region Special query

         // Outgoing and internal calls are dropped here only after their pair has already been
         // added to the cache above.
         if (e.CallDirection == CallDirectionEnum.Outgoing && _clientConfiguration.Communication.General.IgnoreOutgoingCalls == true)
         {
            return;
         }

         PhoneNumber callFrom = new PhoneNumber().Parse(e.CallFrom.Number, _clientConfiguration.Communication.General);
         PhoneNumber callTo = new PhoneNumber().Parse(e.CallTo.Number, _clientConfiguration.Communication.General);
         bool ignoreInternalCalls = _clientConfiguration.Communication.General.IgnoreInternalCalls;

         _logger?.Info("CommChannel > Call detected > Id: " + e.CallID + ", From " + callFrom.ValueMasked
            + ", To: " + callTo.ValueMasked + ", Direction: " + CallDirectionEnumHelper.GetDisplayName(e.CallDirection));

         if (ignoreInternalCalls == true && callFrom.IsInternalCall == true)
         {
            return;
         }

         #endregion

         // The same IncomingCallData instance is later filled in and passed to
         // OnIncomingCallDataUpdated, so a subscriber keeping the first reference sees the later
         // changes as well.
         IncomingCallData callData = new IncomingCallData
         {
            CallID = e.CallID,
            CallStatus = CallStatusTypeEnum.RINGING,
            CallDirection = e.CallDirection,
            MessageID = Guid.NewGuid().ToString(),
            ClientID = _client.ClientID,
            LineName = e.LineName,
            CallFrom = callFrom,
            CallTo = callTo,
            PortalUrl = _clientConfiguration.VeactData.DefaultPortalUrl.Replace("{ORGANIZATIONID}", _clientConfiguration.VeactData.OrganizationID), // zunächst mal default, falls selvoTra.Proxy das nicht liefert
         };
         // Subscribers are told about the ringing call before any lookup, so the call can be shown
         // at once while data loads.
         OnIncomingCall?.Invoke(this, callData);

         #region LocalCache prüfen

         // A cache hit copies customer, vehicle, invoice and portal data into the new call and
         // returns, so neither the proxy nor the local server is asked.
         if (_clientConfiguration.Communication.LocalCache.Enabled == true)
         {
            IncomingCallData cachedCallData = _localCacheManager.GetCallData(callFrom.Value);
            if (cachedCallData != null)
            {
               callData.CustomerData = cachedCallData.CustomerData;
               callData.VehicleList = cachedCallData.VehicleList;
               callData.InvoiceList = cachedCallData.InvoiceList;
               callData.PortalUrl = cachedCallData.PortalUrl;

               OnIncomingCallDataUpdated?.Invoke(this, callData);
               _logger?.Info($"VEACT-Daten aus LocalCache verwendet <<<");
               return;
            }
         }
         #endregion

         // Without a local server the data comes from the proxy; otherwise the call is sent to the
         // configured server over a socket.
         if (_clientConfiguration.LocalServer.Enabled == false)
         {
            _logger?.Info("VEACT-Daten beim selvoTra.Proxy anfragen ...");

            // The lookup runs on a thread-pool thread, so OnIncomingCallDataUpdated and
            // OnCallProxyError are raised off the calling thread.
            Task.Run(() =>
            {
               {
                  _logger?.Debug("VEACT-Zugangsdaten > Starte VerifyAccountData...");
                  // The account is checked again for every lookup; on failure the adapter's error
                  // codes are appended to the call's customer errors, creating an empty customer
                  // if none exists, and the update is raised without asking the proxy.
                  VeactVerifyAccountResult accountResult = _veactAdapter.VerifyAccountData();
                  if (accountResult.CheckAccountResult == false)
                  {
                     _logger?.Debug("VEACT-Zugangsdaten > VerifyAccountData fehlgeschlagen.");

                     if (callData.CustomerData == null)
                     {
                        callData.CustomerData = new Shared.DataObjects.OnCall.Customer();
                     }
                     callData.CustomerData.Errors.Codes.AddRange(_veactAdapter.Errors.Codes);

                     OnIncomingCallDataUpdated?.Invoke(this, callData);
                     return;
                  }
                  _logger?.Debug("VEACT-Zugangsdaten > VerifyAccountData erfolgreich.");

                  // ClientID and OnCallID each join an identifier and a checksum with a colon, so
                  // the raw user name and license code are not sent; CallFrom uses the harmonized
                  // number and CallTo the plain value.
                  Data.Shared.OnCall.ProxyDataRequest requestData = new Data.Shared.OnCall.ProxyDataRequest
                  {
                     ClientID = _client.ClientID + ":" + Data.Shared.SecurityHelper.CreateCheckSum(_client.UserName), // damit die Portaldaten hinzugefügt werden können
                     OnCallID = _clientConfiguration.OnCallData.CustomerID + ":" + Data.Shared.SecurityHelper.CreateCheckSum(_clientConfiguration.OnCallData.LicenseCode),
                     ProviderToken = _veactAdapter.AuthorizationString,
                     CallFrom = callData.CallFrom.Harmonized,
                     CallTo = callData.CallTo.Value,
                     ProcessCode = string.Empty,
                  };

                  _logger?.Debug("OnCallProxy.RequestCustomerData > Starte Datenabfrage...");
                  Data.Shared.OnCall.ProxyDataResponse responseData = MainForm.Self.OnCallProxy.RequestCustomerData(requestData);
                  _logger?.Debug($"OnCallProxy.RequestCustomerData > Status: {responseData.Status}");

                  // Success and partial success take the returned data, and the result is cached
                  // under the caller number so the next call from it is answered from the cache.
                  switch (responseData.Status)
                  {
                     case Data.Shared.RequestResultStatus.Success:
                     case Data.Shared.RequestResultStatus.PartialSuccess:
                        {
                           callData.CustomerData = responseData.CustomerData;
                           callData.VehicleList = responseData.VehiclesData;
                           callData.InvoiceList = responseData.InvoicesData;
                           // The placeholder is replaced with the configured organization, so with
                           // OrganizationID "42" a URL "portal/{ORGANIZATIONID}/start" becomes
                           // "portal/42/start".
                           callData.PortalUrl = responseData.PortalUrl.Replace("{ORGANIZATIONID}", _clientConfiguration.VeactData.OrganizationID);

                           _logger?.Debug($"OnCallProxy.RequestCustomerData > ResponseData: {JsonConvert.SerializeObject(responseData)} | CallData: {JsonConvert.SerializeObject(callData)}");
                           _localCacheManager.AddItem(callFrom.Value, callData);

                           OnIncomingCallDataUpdated?.Invoke(this, callData);
                           break;
                        }
                     // An unknown caller is cached too, with all data cleared and the default
                     // portal URL, so repeat calls from that number skip the proxy while the entry
                     // exists.
                     case Data.Shared.RequestResultStatus.CallerNotIdentified:
                        {
                           callData.CustomerData = null;
                           callData.VehicleList = null;
                           callData.InvoiceList = null;
                           callData.PortalUrl = _clientConfiguration.VeactData.DefaultPortalUrl.Replace("{ORGANIZATIONID}", _clientConfiguration.VeactData.OrganizationID);

                           _logger?.Debug($"OnCallProxy.RequestCustomerData > ResponseData: {JsonConvert.SerializeObject(responseData)} | CallData: {JsonConvert.SerializeObject(callData)}");
                           _localCacheManager.AddItem(callFrom.Value, callData);

                           OnIncomingCallDataUpdated?.Invoke(this, callData);
                           break;
                        }
                     // A denied request raises only OnCallProxyError; OnIncomingCallDataUpdated is
                     // not raised, so subscribers keep the ringing data from the first
                     // announcement.
                     case Data.Shared.RequestResultStatus.AccessDenied:
                        {
                           _logger?.Debug($"OnCallProxy.RequestCustomerData > ResponseData: {JsonConvert.SerializeObject(responseData)}");
                           OnCallProxyError?.Invoke(this, $"Datenabfrage vom Proxy abgelehnt.");
                           _logger?.Warn($"VEACT-Datenabfrage vom selvoTra.Proxy abgelehnt.");
                           break;
                        }
                     // On errors the unchanged call data is still re-announced before the error
                     // event, so subscribers learn that the lookup has ended.
                     case Data.Shared.RequestResultStatus.UnknownError:
                     case Data.Shared.RequestResultStatus.RequestFailed:
                        {
                           _logger?.Debug($"OnCallProxy.RequestCustomerData > ResponseData: {JsonConvert.SerializeObject(responseData)}");
                           OnIncomingCallDataUpdated?.Invoke(this, callData);

                           OnCallProxyError?.Invoke(this, $"Fehler bei Datenabfrage.");
                           _logger?.Warn($"VEACT-Datenabfrage am selvoTra.Proxy fehlerhaft.");
                           break;
                        }
                  }
               }
            });
         }
         else
         {
            _logger?.Info("VEACT-Daten beim lokalen Server anfragen >>>");
            // The reply arrives through ResponseReceived and is raised as a new deserialized
            // object, not the callData instance announced earlier; this branch does not write it
            // to the local cache.
            Task.Run(() =>
            {
               {
                  SocketClient socket = new SocketClient
                  {
                     RemoteIP = _clientConfiguration.LocalServer.ServerIPAddress,
                     RemotePort = _clientConfiguration.LocalServer.ServerPort,
                  };
                  socket.ResponseReceived += (message) =>
                  {
                     // Type names are ignored when reading the reply, although the request below
                     // is written with TypeNameHandling.Auto, which adds type names where a
                     // value's runtime type differs from its declared type.
                     IncomingCallData serverCallData = JsonConvert.DeserializeObject<IncomingCallData>(message.Data, new JsonSerializerSettings
                     {
                        TypeNameHandling = TypeNameHandling.None
                     });

                     OnIncomingCallDataUpdated?.Invoke(this, serverCallData);
                     _logger?.Info($"VEACT-Daten beim lokalen Server angefragt <<<");
                     return;
                  };

                  socket.SendMessage(JsonConvert.SerializeObject(new MessageObject
                  {
                     ID = Guid.NewGuid(),
                     MessageType = MessageTypes.CallerDataRequest,
                     Data = JsonConvert.SerializeObject(callData, new JsonSerializerSettings
                     {
                        TypeNameHandling = TypeNameHandling.Auto
                     }),
                  }));
               }
            });
         }
      }

      /// <summary>
      /// Opening the channels is what starts call events flowing into the handlers above.
      /// </summary>
      public void StartListenChannels()
      {
         _commChannelController.OpenChannels();
      }

      public void StopListenChannels()
      {
         _commChannelController.CloseChannels();
      }

      /// <summary>
      /// Delegates to the controller, which reopens the channels it already holds; the channel list
      /// built in the constructor stays the same.
      /// </summary>
      public void ReOpenChannels()
      {
         _commChannelController.ReOpenChannels();
      }

      /// <summary>
      /// Sorts every channel into the active or the inactive list and also collects all of them in
      /// AllChannels.
      /// </summary>
      public CommChannelStatusResult GetChannelsInfo()
      {
         CommChannelStatusResult result = new CommChannelStatusResult();

         foreach (ICommunicationChannel channel in _commChannelController.GetChannels())
         {
            ChannelInfoData channelInfo = new ChannelInfoData
            {
               ChannelType = channel.ChannelType,
               ChannelID = channel.ID,
               ChannelName = channel.Name,
               ChannelStatus = channel.ChannelStatus,
            };
            result.AllChannels.Add(channelInfo);

            // Transitional states such as Opening, Closing and WaitingRegistration count as
            // active, and any status not listed here falls into inactive through default.
            switch (channelInfo.ChannelStatus)
            {
               case ChannelStatusEnum.Initialized:
               case ChannelStatusEnum.Opening:
               case ChannelStatusEnum.Closing:
               case ChannelStatusEnum.NegotiatingMedia:
               case ChannelStatusEnum.Connected:
               case ChannelStatusEnum.CallConnected:
               case ChannelStatusEnum.WaitingRegistration:
                  {
                     result.ActiveChannels.Add(channelInfo);
                     break;
                  }
               case ChannelStatusEnum.Undefined:
               case ChannelStatusEnum.Closed:
               case ChannelStatusEnum.Failure:
               case ChannelStatusEnum.FailureConnectingOrOpening:
               case ChannelStatusEnum.LicenseMissing:
               case ChannelStatusEnum.FailureRegistration:
               default:
                  {
                     result.InactiveChannels.Add(channelInfo);
                     break;
                  }
            }
         }

         return result;
      }

      /// <summary>
      /// Uses the same active-status split as GetChannelsInfo but reads from the controller's
      /// GetChannelInfo list.
      /// </summary>
      [Obsolete("Bitte auf GetChannelsInfo umstellen")]
      public List<ChannelInfoData> GetActiveChannels()
      {
         List<ChannelInfoData> channelInfos = _commChannelController.GetChannelInfo();
         List<ChannelInfoData> activeChannels = new List<ChannelInfoData>();

         foreach (ChannelInfoData channelInfo in channelInfos)
         {
            switch (channelInfo.ChannelStatus)
            {
               case ChannelStatusEnum.Initialized:
               case ChannelStatusEnum.Opening:
               case ChannelStatusEnum.Closing:
               case ChannelStatusEnum.NegotiatingMedia:
               case ChannelStatusEnum.Connected:
               case ChannelStatusEnum.CallConnected:
               case ChannelStatusEnum.WaitingRegistration:
                  {
                     activeChannels.Add(channelInfo);
                     continue;
                  }
               case ChannelStatusEnum.Undefined:
               case ChannelStatusEnum.Closed:
               case ChannelStatusEnum.Failure:
               case ChannelStatusEnum.FailureConnectingOrOpening:
               case ChannelStatusEnum.LicenseMissing:
               case ChannelStatusEnum.FailureRegistration:
               default:
                  {
                     continue;
                  }
            }
         }

         return activeChannels;
      }

      /// <summary>
      /// Returns the complement of GetActiveChannels: every status not in the active set, including
      /// unlisted ones.
      /// </summary>
      [Obsolete("Bitte auf GetChannelsInfo umstellen")]
      public List<ChannelInfoData> GetInactiveChannels()
      {
         List<ChannelInfoData> channelInfos = _commChannelController.GetChannelInfo();
         List<ChannelInfoData> inactiveChannels = new List<ChannelInfoData>();

         foreach (ChannelInfoData channelInfo in channelInfos)
         {
            switch (channelInfo.ChannelStatus)
            {
               case ChannelStatusEnum.Initialized:
               case ChannelStatusEnum.Opening:
               case ChannelStatusEnum.Closing:
               case ChannelStatusEnum.NegotiatingMedia:
               case ChannelStatusEnum.Connected:
               case ChannelStatusEnum.CallConnected:
               case ChannelStatusEnum.WaitingRegistration:
                  {
                     continue;
                  }
               case ChannelStatusEnum.Undefined:
               case ChannelStatusEnum.Closed:
               case ChannelStatusEnum.Failure:
               case ChannelStatusEnum.FailureConnectingOrOpening:
               case ChannelStatusEnum.LicenseMissing:
               case ChannelStatusEnum.FailureRegistration:
               default:
                  {
                     inactiveChannels.Add(channelInfo);
                     continue;
                  }
            }
         }

         return inactiveChannels;
      }

      /// <summary>
      /// Passes the controller's channel info list through without any filtering.
      /// </summary>
      public List<ChannelInfoData> GetChannelsInformation()
      {
         return _commChannelController.GetChannelInfo();
      }

      /// <summary>
      /// Both properties read the adapter's current state, which may change after each
      /// VerifyAccountData call made during a lookup.
      /// </summary>
      public AdapterStatus VeactStatus => _veactAdapter.Status;
      public string VeactErrorList => _veactAdapter.Errors.GetCodeListAsString(",");

      /// <summary>
      /// Lets the caller clear a from/to pair by its plain number values, so a new call between the
      /// same numbers is processed again instead of being treated as a repeat.
      /// </summary>
      public void RemoveCallFromCache(CallDataBase callData)
      {
         _localCacheManager.RemoveItem(callData.CallFrom.Value, callData.CallTo.Value);
      }

      private void OnLogCallEvent(object sender, Shared.Interfaces.ILoggingCallEventData e)
      {

      }
   }
}
