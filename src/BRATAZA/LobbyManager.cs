using System;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Which lobby (city) the player looks at, and the lobby-wide refresh and language events.
	/// </summary>
	public class LobbyManager : Singleton<LobbyManager>
	{
		public ELobbyLocation lobbyLocation = ELobbyLocation.NONE;

		public event Action<ETournamentLobbyIndex> ChangedCityIndexEvent;
		public event Action LobbyRefreshEvent;
		public event Action ChangeLanguageEvent;

		/// <summary>
		/// Moves to a city lobby and tells the lobby widgets which tournament city it is.
		/// </summary>
		public void ChangeLobby(ELobbyLocation location)
		{
			lobbyLocation = location;
			if (location < ELobbyLocation.RIO || location > ELobbyLocation.TOKYO)
			{
				return;
			}
			if (null != ChangedCityIndexEvent)
			{
				ChangedCityIndexEvent((ETournamentLobbyIndex)(location - ELobbyLocation.RIO));
			}
		}

		public void ChangeLanguage()
		{
			if (null != ChangeLanguageEvent)
			{
				ChangeLanguageEvent();
			}
		}

		/// <summary>
		/// A table answer (GetTable_Res) means the lobby's tables changed: the widgets refresh.
		/// </summary>
		public void OnGetTable_Res()
		{
			if (null != LobbyRefreshEvent)
			{
				LobbyRefreshEvent();
			}
		}

		public void Clear()
		{
			lobbyLocation = ELobbyLocation.NONE;
		}
	}
}
