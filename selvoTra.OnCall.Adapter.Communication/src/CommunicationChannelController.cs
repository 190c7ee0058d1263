using log4net.Config;

using selvoTra.OnCall.Adapter.Communication.Interfaces;

using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;


using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace selvoTra.OnCall.Adapter.Communication
{
    /// <summary>
    /// Registry of channels keyed by unique Name. It opens and closes them on pool threads. The
    /// list is not locked, so adding or removing channels while OpenChannels or CloseChannels is
    /// iterating throws.
    /// </summary>
    public class CommunicationChannelController : ICommunicationChannelController
    {
        #region protected properties
        protected List<ICommunicationChannel> _commChannels { get; set; }
        #endregion

        #region public properties
        public int Count { get => _commChannels.Count; }
        #endregion

        #region constructors
        static readonly log4net.ILog _logger;
        static CommunicationChannelController()
        {
            _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            XmlConfigurator.Configure();
        }
        public CommunicationChannelController()
        {
            _commChannels = new List<ICommunicationChannel>();
        }
        #endregion

        #region public methods as interface implementation
        /// <summary>
        /// Liefert ein einzelnes Communication Channel Objekt aus der CommunicationChannelList
        /// </summary>
        /// <param name="channelID">ID des Channels</param>
        /// <returns>ICommunicationChannel</returns>
        public ICommunicationChannel GetChannel(int channelID)
        {
            // Returns the first channel with the ID. IDs need not be unique, because AddChannel
            // only checks names.
            if (_commChannels.Exists(e => { return e.ID.Equals(channelID); }))
            {
                return _commChannels.FirstOrDefault((e) => { return e.ID.Equals(channelID); });
            }
            return null;
        }

        /// <summary>
        /// Liefert ein einzelnes Communication Channel Objekt aus der CommunicationChannelList
        /// </summary>
        /// <param name="channelName">Name des Channels</param>
        /// <returns>ICommunicationChannel</returns>
        public ICommunicationChannel GetChannel(string channelName)
        {
            if (_commChannels.Exists(e => { return e.Name.Equals(channelName); }))
            {
                return _commChannels.FirstOrDefault((e) => { return e.Name.Equals(channelName); });
            }
            return null;
        }

        /// <summary>
        /// Liefert alle Communication Channel Objekte der CommunicationChannelList
        /// </summary>
        /// <returns>List(ICommunicationChannel)</returns>
        public List<ICommunicationChannel> GetChannels()
        {
            return _commChannels.ToList();
        }

        /// <summary>
        /// Liefert eine Liste von Communication Channel Objekte der CommunicationChannelList
        /// die dem uebergebenen Kanaltyp entspricht
        /// </summary>
        /// <returns>List(ICommunicationChannel)</returns>
        public List<ICommunicationChannel> GetChannels(CommunicationChannelTypeEnum channelType)
        {
            return _commChannels.Where(e => e.ChannelType.Equals(channelType)).ToList();
        }

        /// <summary>
        /// Fuegt einen Communication Channel Object der CommunicationChannelList zu.
        /// </summary>
        /// <param name="channel">ICommunicationChannel</param>
        /// <returns>ICommunicationChannel</returns>
        public ICommunicationChannel AddChannel(ICommunicationChannel channel)
        {
            // A name already in the list is not added, yet the argument is still returned. The
            // caller cannot tell whether its own instance was stored.
            if (!_commChannels.Exists((e) => { return e.Name.Equals(channel.Name); }))
            {
                _commChannels.Add(channel);
                _logger?.Debug("AddChannel > channel '" + channel.Name + "' added");
            }
            else
            {
                _logger?.Debug("AddChannel > channel '" + channel.Name + "' already in channelList");
            }

            return channel;
        }

        /// <summary>
        /// Entfernt ein Communication Channel Object aus der CommunicationChannelList
        /// </summary>
        /// <param name="channelID">ID des Channels</param>
        public bool RemoveChannel(int channelID)
        {
            return RemoveChannel(_commChannels.FirstOrDefault((e) => { return e.ID.Equals(channelID); }));
        }

        /// <summary>
        /// Entfernt ein Communication Channel Object aus der CommunicationChannelList
        /// </summary>
        /// <param name="channelName">Name des Channels</param>
        public bool RemoveChannel(string channelName)
        {
            return RemoveChannel(_commChannels.FirstOrDefault((e) => { return e.Name.Equals(channelName); }));
        }
        public bool RemoveChannel(ICommunicationChannel channel)
        {
            bool result = false;
            // The ID and name check passes for any channel with that pair, but Remove uses
            // reference equality. An equal but distinct instance is not removed and yields false.
            if (channel != null && _commChannels.Exists(e => e.ID.Equals(channel.ID) && e.Name.Equals(channel.Name)))
            {
                result = _commChannels.Remove(channel);
            }
            if (channel != null)
            {
                _logger?.Debug($"RemoveChannel > Removing channel '{channel.Name}'. Status: {result}");
            }
            else
            {
                _logger?.Debug($"RemoveChannel > channel is null. Removing cancelled");
            }

            return result;
        }

        /// <summary>
        /// Holt eine neue ID fuer einhen zukuenftigen Communication Channel
        /// </summary>
        /// <returns>int</returns>
        public int GetNewID()
        {
            int id = 0;
            try
            {
                // Wenn Liste leer ist mit 1 beginnen
                if (_commChannels.Count > 0)
                {
                    // basierend auf den max Wert der Id + 1 holen
                    ICommunicationChannel lastChannel = _commChannels.OrderByDescending(e => e.ID).FirstOrDefault();
                    id = (lastChannel == null) ? 1 : lastChannel.ID + 1;
                }
            }
            catch (Exception ex)
            {
                _logger?.Debug("GetNewID > Error: " + ex.Message);
            }

            // Guards against an exception and against lists holding only zero or negative IDs. For
            // example, all lines from GetAllTapiLines have ID 0, which gives 1 here.
            if (id <= 0)
            {
                id = 1;
            }
            _logger?.Debug($"GetNewID > new id: {id}");
            return id;
        }
        #endregion

        #region
        /// <summary>
        /// OpenChannel > Öffnet die aktiven CommunicationChannel
        /// </summary>
        public void OpenChannels()
        {
            // Nur einmal die TapiApp initialisieren, wenn auch TapiChannels in der Liste stehen
            var tapiChannels = _commChannels.Where((l) => { return l.ChannelType.Equals(CommunicationChannelTypeEnum.TAPI); });
            // TapiApp is initialized only for TAPI channels, and before any channel opens,
            // because those channels depend on it.
            if (tapiChannels.Count() > 0)
            {
                _logger?.Debug("OpenChannels > initializing TapiApp >>>");
                Traysoft.AddTapi.TapiApp.SerialNumber = "YOUR-ADDTAPI-SERIAL-NUMBER";
                Traysoft.AddTapi.TapiApp.Initialize("selvoTra.OnCall");
                _logger?.Info("OpenChannels > TapiApp initialized <<<");
            }

            // Jetzt die einzelnen Kanaele starten. Async, so das der Hauptprozess weiterlaufen kann.
            foreach (ICommunicationChannel channel in _commChannels)
            {
                if (!channel.Ignore)
                {
                    // Each open runs without being awaited, and failures are only logged. The
                    // method returns before any channel is open.
                    Task.Run(() => {
                        try
                        {
                            channel.OpenChannel();
                        }
                        catch (Exception ex)
                        {
                            _logger?.Error("OpenChannels > Error while opening Channel '" + channel.Name + "'. Error: " + ex.Message + ", " + ex.StackTrace);
                        }
                    });
                }
            }
        }

        public void ReOpenChannels()
        {
            // CloseChannels returns once every close has finished, so the reopen starts on closed
            // channels.
            CloseChannels();
            OpenChannels();
        }

        /// <summary>
        /// CloseCommunicationChannel > Schließt die aktiven CommunicationChannel
        /// </summary>
        public void CloseChannels()
        {
            List<Task> closes = new List<Task>();
            foreach (ICommunicationChannel channel in _commChannels)
            {
                closes.Add(Task.Run(() => {
                    try
                    {
                        channel.CloseChannel();
                    }
                    catch (Exception ex)
                    {
                        _logger?.Error("CloseChannels > Error while closing Channel '" + channel.Name + "'. Error: " + ex.Message + ", " + ex.StackTrace);
                    }
                }));
            }
            // Shutdown waits for the closes, so no line is torn down under them. It runs even if
            // TapiApp was never initialized.
            Task.WaitAll(closes.ToArray());
            Traysoft.AddTapi.TapiApp.Shutdown();
        }

        // Hier die Infos liefern
        public List<ChannelInfoData> GetChannelInfo()
        {
            // A snapshot of each channel's status at the time of the call. The background open and
            // close tasks may change it immediately after.
            List<ChannelInfoData> list = new List<ChannelInfoData>();
            foreach (ICommunicationChannel channel in _commChannels)
            {
                list.Add(new ChannelInfoData
                {
                    ChannelID = channel.ID,
                    ChannelName = channel.Name,
                    ChannelType = channel.ChannelType,
                    ChannelStatus = channel.ChannelStatus
                });
            }
            return list;
        }

        #endregion
    }
}
