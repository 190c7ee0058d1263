/*
 * Holds the state that communication channels share, a plain address record, and a helper that
 * lists the system's TAPI lines as channels. A channel subclass fills CommunicationChannelBase
 * through InitializeConfiguration. After that, every write of ChannelStatus starts
 * ChannelStateChanged on a pool task, so subclasses react to status changes by overriding that
 * hook. GetAllTapiLines opens the TAPI library only long enough to read its lines and closes it
 * again before returning.
 */
using log4net.Config;

using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace selvoTra.OnCall.Adapter.Communication
{
    /// <summary>
    /// The fields keep their defaults, with HasConfiguration false, until a subclass calls
    /// InitializeConfiguration.
    /// </summary>
    public class CommunicationChannelBase
    {
        #region public properties

        public int ID { get; set; }
        public CommunicationChannelTypeEnum ChannelType { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public bool Ignore { get; set; }
        public string ProcessCode { get; set; }
        public ICommunicationChannelCredentials Credentials { get; set; }
        public INetworkConfiguration Network { get; set; }
        public ChannelStatusEnum ChannelStatus 
        { 
            get
            {
                return _channelStatus;
            }
            set
            {
                _channelStatus = value;
                // The hook is started on every assignment, even when the new value equals the old
                // one. The setter does not wait for it, so the caller goes on before the hook
                // finishes and several hooks can run at once.
                Task.Run(() => ChannelStateChanged());
            }
        }
        public bool HasConfiguration { get; protected set; }
        protected ChannelStatusEnum _channelStatus { get; set; }

        #endregion

        #region protected methods
        protected void InitializeConfiguration(CommunicationChannelTypeEnum channelType, ICommunicationChannelConfiguration configuration)
        {
            HasConfiguration = true;
            ChannelType = channelType;
            ID = configuration.ID;
            Name = configuration.Name;
            // An empty or null Title falls back to Name, so a configuration with Name "Line1" and
            // no Title gets Title "Line1".
            Title = string.IsNullOrEmpty(configuration.Title) ? configuration.Name : configuration.Title;
            Extension = configuration.Extension;
            Ignore = configuration.IgnoreChannel;
            // After initialization ProcessCode is never null, even when the configuration has
            // none.
            ProcessCode = configuration.ProcessCode ?? string.Empty;
            // Credentials and Network are kept only for VOIP channels. For every other type they
            // are null, whatever the configuration holds.
            Credentials = (channelType == CommunicationChannelTypeEnum.VOIP) ? configuration.Credentials : null;
            Network = (channelType == CommunicationChannelTypeEnum.VOIP) ? configuration.Network : null;
            // Setting the status here already starts ChannelStateChanged once.
            ChannelStatus = ChannelStatusEnum.Closed;
        }
        #endregion

        #region public events
        /// <summary>
        /// Empty in the base class. Overrides run on a pool task started by the ChannelStatus
        /// setter, so an exception thrown in them does not reach the code that set the status.
        /// </summary>
        protected virtual void ChannelStateChanged() 
        {
        }

        #endregion
    }

    public class CommunicationAddress : IAddress
    {
        #region public properties
        public CommunicationChannelTypeEnum Type { get; set; }
        public string Address { get; set; }
        public string Number { get; set; }
        public string Domain { get; set; }
        public string Name { get; set; }
        #endregion
    }

    public static class CommunicationService
    {
        static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(CommunicationService));

        #region public methods

        /// <summary>
        /// Holt alle Tapi-Lines eines Systems und erzeugt daraus eine IList von ICommunicationChannel
        /// </summary>
        /// <returns>IList(ICommunicationChannel)</returns>
        public static List<ICommunicationChannel> GetAllTapiLines()
        {
            try
            {
                Traysoft.AddTapi.TapiApp.SerialNumber = "YOUR-ADDTAPI-SERIAL-NUMBER";
                // Initialize must run before Lines is read. Shutdown follows at once, also on an
                // error, so the returned channels hold only names and ids and must be opened later
                // through the controller.
                Traysoft.AddTapi.TapiApp.Initialize("selvoTra.OnCall.Service");

                List<ICommunicationChannel> result = new List<ICommunicationChannel>();
                // Each line becomes a TAPI channel named after the line, with the line's
                // PermanentID as text in Extension.
                foreach (var line in Traysoft.AddTapi.TapiApp.Lines)
                {
                    // Every channel gets ID 0, so the ids do not tell these channels apart.
                    result.Add(new TapiCommunicationChannel(new CommunicationChannelConfiguration
                    {
                        ChannelType = CommunicationChannelTypeEnum.TAPI,
                        Name = line.Name,
                        Title = line.Name,
                        Extension = line.PermanentID.ToString(),
                        Credentials = null,
                        IgnoreChannel = false,
                        ID = 0
                    }));
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger?.Error("GetAllTapiLines > Error while reading the TAPI lines. Error: " + ex.Message + ", " + ex.StackTrace);
                // When reading the lines fails, callers get null rather than an empty list and
                // must check for it.
                return null;
            }
            finally
            {
                // Runs after the result list is built and also after a failure.
                Traysoft.AddTapi.TapiApp.Shutdown();
            }
        }
        #endregion
    }
}
