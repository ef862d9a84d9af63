using System;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Where the client finds its servers. TargetServer is the base that "/casinostar/mobile/..." is
	/// appended to; it is read from the setting BRATAZA_SERVER and points at this machine by default.
	/// </summary>
	public class BRATAZAEnvironment : Singleton<BRATAZAEnvironment>
	{
		public enum EServerZone
		{
			DEV = 0,
			QA,
			REAL,
		}

		public const string DEFAULT_SERVER = "http://127.0.0.1:8080";

		public string TargetServer
		{
			get
			{
				string server = Environment.GetEnvironmentVariable("BRATAZA_SERVER");
				if (string.IsNullOrEmpty(server))
				{
					server = DEFAULT_SERVER;
				}
				return server.TrimEnd('/');
			}
		}

		public EServerZone Zone
		{
			get
			{
				EServerZone zone;
				string value = Environment.GetEnvironmentVariable("BRATAZA_ZONE");
				if (string.IsNullOrEmpty(value) || false == Enum.TryParse(value, true, out zone))
				{
					zone = EServerZone.REAL;
				}
				return zone;
			}
		}
	}
}
