/*
 * Lets any number of subscribers fill in a license record on request. GetLicenseInfo creates a
 * fresh record, passes it to the subscribed handlers and returns it, or returns null when nobody
 * has subscribed. Subscribing and unsubscribing swap the delegate in a compare-exchange retry
 * loop, so concurrent callers don't lose each other's changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CommunicationComponents
{
	public class LicenseInfo
	{
		public delegate void LicenceInfoDelegate(LicenseInfoRecord licenseInfoRec);

		private static LicenceInfoDelegate gLicenseInfo;

		public static event LicenceInfoDelegate LicenseInfoEvent
		{
			add
			{
				LicenceInfoDelegate licenceInfoDelegate = gLicenseInfo;
				LicenceInfoDelegate licenceInfoDelegate2;
				do
				{
					licenceInfoDelegate2 = licenceInfoDelegate;
					LicenceInfoDelegate value2 = (LicenceInfoDelegate)Delegate.Combine(licenceInfoDelegate2, value);
					// If another thread replaced the field since it was read, the exchange fails
					// and the loop retries with the newer value.
					licenceInfoDelegate = Interlocked.CompareExchange(ref gLicenseInfo, value2, licenceInfoDelegate2);
				}
				while (licenceInfoDelegate != licenceInfoDelegate2);
			}
			remove
			{
				LicenceInfoDelegate licenceInfoDelegate = gLicenseInfo;
				LicenceInfoDelegate licenceInfoDelegate2;
				do
				{
					licenceInfoDelegate2 = licenceInfoDelegate;
					LicenceInfoDelegate value2 = (LicenceInfoDelegate)Delegate.Remove(licenceInfoDelegate2, value);
					licenceInfoDelegate = Interlocked.CompareExchange(ref gLicenseInfo, value2, licenceInfoDelegate2);
				}
				while (licenceInfoDelegate != licenceInfoDelegate2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LicenseInfoRecord GetLicenseInfo()
		{
			// Reading the field once means a concurrent unsubscribe between the null check and the
			// call can't make the call fail.
			LicenceInfoDelegate handler = gLicenseInfo;
			if (handler == null)
			{
				return null;
			}
			LicenseInfoRecord licenseInfoRecord = new LicenseInfoRecord();
			// All handlers share this one record, so a later handler can overwrite values set by
			// an earlier one.
			handler(licenseInfoRecord);
			return licenseInfoRecord;
		}
	}
}
