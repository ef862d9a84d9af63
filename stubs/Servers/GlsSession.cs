// Stand-in for the game's servers: the GLS (server list), answering with the servers of the asked kind on 127.0.0.1.
using Telsavex.Quatano.GLSServer;

namespace Servers
{
	public class GlsSession : Session
	{
		protected override string Name { get { return "GLS"; } }

		// The servers this stand-in runs, by kind: the ESS (1501) is the only one the client asks for.
		static readonly int[][] servers = { new[] { Settings.EssKind, Settings.EssPort } };

		void On(GMS_ServerListEx_Req req)
		{
			var ans = new GMS_ServerListEx_Ans();
			ans.seqKey = req.seqKey;
			foreach (var s in servers)
			{
				if (s[0] != req.nKind || (req.nMaxServer > 0 && ans.sv_list.Count >= req.nMaxServer))
					continue;
				ans.sv_list.Add(new ServerStatusEx
				{
					nMaxCapacity = 5000,
					nCurCapacity = Sessions.Count,
					nCurStatus = CURRENT_SERVER_ERROR_STATUS.SERVER_NORMAL,
					strIP = Settings.Host,
					nPort = (uint)s[1],
					nKind = s[0],
					strName = "ESS",
					nMajorVer = req.nMajorVer,
					nMinorVer = req.nMinorVer,
					nBuildVer1 = req.nBuildVer1,
					nBuildVer2 = req.nBuildVer2,
				});
			}
			// No server of that kind: the list stays empty and the error says so.
			ans.nLastError = ans.sv_list.Count == 0 ? 1 : 0;
			Send(ans);
		}
	}
}
