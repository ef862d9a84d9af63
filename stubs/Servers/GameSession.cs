// Stand-in for the game's servers: the blackjack game server (login, channel, table, seat, bets, deals, results).
using System.Collections.Generic;
using System.Linq;
using Telsavex.Quatano.Service.Lobby;
using Telsavex.Quatano.FBCommon.Channel;
using BJ = Telsavex.Quatano.Blackjack.Room;
using SR = Telsavex.Quatano.Service.Room;
using SC = Telsavex.Quatano.Service.Channel;
using FR = Telsavex.Quatano.FBCommon.Room;

namespace Servers
{
	public class GameSession : Session
	{
		protected override string Name { get { return "GAME"; } }

		public Player Player;
		public Table Table;
		string gameId = "";
		uint channel;

		static readonly List<Table> tables = new List<Table>();
		static uint nextRoom = 1;

		/// <summary>
		/// A table of the channel with a free seat, else a new one.
		/// </summary>
		static Table Find(uint channel, long tableId, string gameId)
		{
			var t = tables.FirstOrDefault(x => x.Channel == channel && (tableId != 0 ? x.TableId == tableId : x.HasFreeSeat));
			if (t == null)
			{
				uint room = nextRoom++;
				t = new Table(channel, tableId != 0 ? tableId : channel * 1000L + room, room, gameId);
				tables.Add(t);
			}
			return t;
		}

		void On(Login_Req req)
		{
			// The player id is the uid, the password the access token that authMobile gave out.
			var a = Store.Find(req.strPlayerId ?? "");
			var ans = new Login_Ans { strPlayerId = req.strPlayerId, strGameId = req.strGameId };
			if (a == null || string.IsNullOrEmpty(req.strPlayerPwd) || (req.strPlayerPwd != a.OdinToken && req.strPlayerPwd != a.POdinToken))
			{
				ans.eResult = 1;
				Send(ans);
				return;
			}
			Account = a;
			gameId = req.strGameId ?? "";
			ans.strNickname = a.Name;
			ans.llMoney = a.Money;
			ans.nLevelId = (uint)a.Level;
			ans.strLevelName = "Lv." + a.Level;
			ans.llLevelExp = a.Exp;
			Send(ans);
		}

		void On(JoinChannel_Req req)
		{
			var ans = new JoinChannel_Ans { strPlayerId = req.strPlayerId, strGameId = req.strGameId, nChannelId = req.nChannelId };
			if (Account == null || req.nChannelId == 0)
				ans.eResult = Account == null ? 1 : 2;
			else
				channel = req.nChannelId;
			Send(ans);
		}

		void On(JoinTable_Req req)
		{
			var ans = new JoinTable_Ans { strPlayerId = req.strPlayerId, nChannelId = channel, llTableId = req.llTableId };
			if (Account == null || channel == 0)
			{
				ans.eResult = Account == null ? 1 : 2;
				Send(ans);
				return;
			}
			if (Table != null)
				Table.Exit(Player);
			var t = Find(channel, req.llTableId, gameId);
			ans.llTableId = t.TableId;
			ans.nRoomId = t.Room;
			Send(ans);
			t.Join(this);
			t.SendRoomInfo(this);
		}

		void On(SC.JoinRoom_Req req)
		{
			var ans = new SC.JoinRoom_Ans { strPlayerId = req.strPlayerId, nRoomId = req.nRoomId };
			var t = tables.FirstOrDefault(x => x.Room == req.nRoomId);
			if (Account == null || t == null)
			{
				ans.eResult = Account == null ? 1 : 2;
				Send(ans);
				return;
			}
			if (Table != null)
				Table.Exit(Player);
			Send(ans);
			t.Join(this);
			t.SendRoomInfo(this);
		}

		void On(SR.SitDown_Req req)
		{
			int err = Table == null ? 1 : Table.SitDown(Player, req);
			if (err != 0)
				Send(new SR.SitDown_Ans { eResult = err, strPlayerId = req.strPlayerId, nRoomId = req.nRoomId, nSeatId = 0, avatarInfo = req.avatarInfo ?? "" });
		}

		void On(SR.StandUp_Req req)
		{
			if (Table == null || Player.Seat == 0)
				Send(new SR.StandUp_Ans { eResult = 1, strPlayerId = req.strPlayerId, nRoomId = req.nRoomId, nSeatId = req.nSeatId });
			else
				Table.StandUp(Player);
		}

		void On(SR.ExitRoom_Req req)
		{
			if (Table == null)
				Send(new SR.ExitRoom_Ans { eResult = 1, strPlayerId = req.strPlayerId, nRoomId = req.nRoomId });
			else
				Table.Exit(Player);
		}

		void On(BJ.ExitMatching_Req req)
		{
			if (Table == null)
				Send(new SR.ExitRoom_Ans { eResult = 1, strPlayerId = req.strPlayerId, nRoomId = req.nRoomId });
			else
				Table.Exit(Player);
		}

		void On(SR.ChatMsg_Req req)
		{
			if (Table != null)
				Table.Chat(Player, req.strMsg);
		}

		void On(SR.IamReadyForGameState_Req req)
		{
			if (Table != null)
				Table.Ready(Player, req.nStateId);
		}

		void On(BJ.InitBetting_Req req)
		{
			if (Table == null)
				return;
			var ans = Table.InitBetting(Player, req);
			// A refused bet goes back to its sender only.
			if (ans.eResult != 0)
				Send(ans);
			else
				Broadcast(ans);
		}

		void On(BJ.ReInitBetting_Req req)
		{
			if (Table == null)
				return;
			var ans = new BJ.ReInitBetting_Ans { strPlayerId = Player.Id };
			foreach (var r in req.lstInitBetting)
			{
				var one = Table.InitBetting(Player, r);
				ans.lstInitBetting.Add(one);
				if (one.eResult != 0)
					ans.eResult = one.eResult;
			}
			Broadcast(ans);
		}

		void On(FR.InitBettingComplete_Req req)
		{
			if (Table != null)
				Table.BetComplete(Player, req.bReadyState);
		}

		void On(BJ.BettingInfo_Req req)
		{
			if (Table == null)
				return;
			if (req.nBettingButton == Table.SPECIALCHANGE)
			{
				Table.SpecialChange(Player, req);
				return;
			}
			int err = Table.Act(Player, req.nKey, req.nBettingSeatId, req.nHandsId, req.nBettingButton);
			if (err != 0)
				Send(new BJ.BettingInfo_Ans { eResult = err, strPlayerId = Player.Id, nBettingSeatId = req.nBettingSeatId, nHandsId = req.nHandsId, strMainBettingPlayerId = Player.Id });
		}

		void On(BJ.SelectInsurance_Req req)
		{
			if (Table == null)
				return;
			var ans = Table.Insurance(Player, req);
			if (ans.eResult != 0)
			{
				Send(ans);
				return;
			}
			Broadcast(ans);
			Table.InsuranceAnswered();
		}

		void On(BJ.SitDownAniOK_Req req)
		{
			if (Table != null)
				Table.TourneyAniOk(Player);
			Send(new BJ.SitDownAniOK_Res { eResult = Table == null ? 1 : 0, strPlayerId = req.strPlayerId, nRoomId = req.nRoomId, nSeatId = req.nSeatId });
		}

		void On(BJ.ApplicationPauseInfo_Req req)
		{
			if (Table == null)
				Send(new BJ.ApplicationPauseInfo_Ans { eResult = 1, strPlayerId = req.strPlayerId, isApplicationPause = req.isApplicationPause });
			else
				Send(Table.Pause(Player, req.isApplicationPause));
		}

		void Broadcast(Telsavex.Quatano.IDarMsg msg)
		{
			foreach (var s in Sessions.Sessions.OfType<GameSession>())
				if (s.Table == Table)
					s.Send(msg);
		}

		protected override void Closed()
		{
			if (Table != null)
				Table.Exit(Player);
		}
	}
}
