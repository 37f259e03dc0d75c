using System;

namespace CommonControls.Configuration
{
	/// <summary>
	/// Summary description for ConfigurationNotImplementedException.
	/// </summary>
	public class ConfigurationNotImplementedException : Exception
	{
		public ConfigurationNotImplementedException(string message) : base(message)
		{
		}
	}
}
