using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using selvoTra.Data.Client.ServiceStack.Configuration;
using selvoTra.OnTime.Properties;

namespace selvoTra.OnTime.Configuration
{
	public class ConfigurationManager : BaseJsonConfiguration
	{

		public AppSettings Settings { get; set; }

		public ConfigurationManager()
			: base()
		{
		}

		/// <summary>
		/// The as-cast yields null when the section is missing or is not an AppSettings. Both cases
		/// fall back to the defaults below.
		/// </summary>
		public void LoadSettings()
		{
			this.Settings =
				this.LoadFromSection(
						 Resources.SETTINGSSECTION, new JsonSerializerSettings() { ContractResolver = new DefaultContractResolver() }) as AppSettings;


			if (this.Settings==null)
			{
				this.Settings=new AppSettings { CustomerID = "DEMO", LicenseCode = null, HotKeyChar = "T",
					Messages=new MessageItems
					{
						Items = {new MessageItem
						{
							ID = 1,
							DisplayName =  Resources.DEFAULT_SMS_TEXT_POP_NAME,
							MessageText = Resources.DEFAULT_SMS_TEXT_POP_TEXT
						} } 
					} ,
					PopupTimeout =5};   
				// Defaults are not reported as unsaved changes.
				this.Settings.Messages.Modified = false;
			}
		}
		public void StoreSettings()
		{
			this.StoreInSection(Resources.SETTINGSSECTION,this.Settings);
		}
	}
}
