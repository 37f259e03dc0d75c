/*
 * Mutable holder for license details, created empty by GetLicenseInfo and filled in by
 * subscribers; each property reads and writes its field with no checks.
 */
namespace CommunicationComponents
{
	public class LicenseInfoRecord
	{
		private string hostId;

		private string[] hostIdTable;

		private string orderId;

		private string serverHostId;

		private string textInfo;

		private bool handled;

		public LicenseInfoRecord()
		{
		}

		/// <summary>
		/// Sets only the three ids; TextInfo and HostIdTable stay null and Handled stays false.
		/// </summary>
		public LicenseInfoRecord(string hostid, string orderid, string serverid)
		{
			hostId = hostid;
			orderId = orderid;
			serverHostId = serverid;
		}

		public string TextInfo
		{
			get { return textInfo; }
			set { textInfo = value; }
		}

		public string HostId
		{
			get { return hostId; }
			set { hostId = value; }
		}

		public string[] HostIdTable
		{
			get { return hostIdTable; }
			// The array reference itself is kept, so later edits to the caller's array show
			// through here.
			set { hostIdTable = value; }
		}

		public string ServerHostId
		{
			get { return serverHostId; }
			set { serverHostId = value; }
		}

		public string OrderId
		{
			get { return orderId; }
			set { orderId = value; }
		}

		public bool Handled
		{
			get { return handled; }
			set { handled = value; }
		}
	}
}
