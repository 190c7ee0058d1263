/*
 * Holds the user's settings, including customer ID, license code, message templates, hotkey
 * character and popup timeout, with Messages already created on construction.
 */
namespace selvoTra.OnTime.Configuration
{
	public class AppSettings
	{
		public string CustomerID { get; set; }
		public string LicenseCode { get; set; }
		public MessageItems Messages { get; set; }
		public string HotKeyChar { get; set; }
		public int PopupTimeout { get;set; }

		public AppSettings()
		{
			this.Messages = new MessageItems();
		}
	} 
}
