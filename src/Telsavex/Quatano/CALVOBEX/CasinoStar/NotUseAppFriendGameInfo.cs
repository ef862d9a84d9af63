/*
 * Defines two messages for binary and JSON transfer: a single entry holding a user id and an int
 * day value, and a list of such entries. Each type writes its fields in a fixed order with Save
 * and reads them back in the same order with Load. Load then reads a one-byte optional count and
 * skips every optional entry without storing it. The list writes an int32 count followed by each
 * entry's own Save output, so every entry carries its own optional trailer. SaveWithoutOptional
 * and LoadWithoutOptional drop only the outer trailer and must be paired with each other.
 */
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	// ＜開封していないアプリ友達ゲーム情報＞ : アプリ起動ボーナス-開封していないアプリ友達ゲーム情報
	public class NotUseAppFriendGameInfo : IDarMsg
	{
		public static uint msgid_ = 3299995225;
		public static string msgname_ = "CALVOBEX::CasinoStar::NotUseAppFriendGameInfo";

		/// <summary>
		/// Created once by the field initializer; Init does not reset it, while Clear calls its
		/// Clear so the same instance is reused.
		/// </summary>
		public Odin.UserManager.UserId userId = new Odin.UserManager.UserId();
		/// <summary>
		/// Encoded as a 4-byte int32 right after userId; Init and Clear set it to 0.
		/// </summary>
		public int lastSentDateGiftInvateTable;

		public NotUseAppFriendGameInfo() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Called by the constructor; only the int field needs setting because userId already
		/// exists from its field initializer.
		/// </summary>
		public void Init()
		{
			lastSentDateGiftInvateTable = 0;
		}

		public void Clear()
		{
			userId.Clear();
			lastSentDateGiftInvateTable = 0;
		}

		/// <summary>
		/// Returns an object built through the constructor, so it holds default values rather than
		/// a copy of this instance's fields.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new NotUseAppFriendGameInfo();
		}

		/// <summary>
		/// Sums the encoded byte count: the UserId's own length, 4 for the int32, and
		/// StreamHelper.optional_count for the trailing optional-count field. With a UserId of
		/// length L the result is L + 4 + optional_count.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += userId.GetLength();	// UserId 0 : ユーザID
			length += 4;	// int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)
			length += StreamHelper.optional_count;	// オプショナル配列数

			return length;
		}

		/// <summary>
		/// Writes userId, then the int32, then a zero optional count, so this type never emits
		/// optional entries; a false from userId.Save returns before anything else is written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if(!userId.Save(stream)){ return false; }	// UserId 0 : ユーザID
			StreamHelper.Save(stream, lastSentDateGiftInvateTable);	// int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)

			byte optionalCount = 0;	// オプショナル配列数
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// <summary>
		/// Same field bytes as Save without the trailing count byte; data written here must be read
		/// with LoadWithoutOptional, since Load would try to read a count byte that is not there.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!userId.Save(stream)){ return false; }	// UserId 0 : ユーザID
			StreamHelper.Save(stream, lastSentDateGiftInvateTable);	// int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)
			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order into this object; on a false return, fields read before
		/// the failure keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!userId.Load(stream, bRequareByteOrder)){ return false; }	// UserId 0 : ユーザID
			if(!StreamHelper.Load(stream, out lastSentDateGiftInvateTable, bRequareByteOrder)){ return false; }	// int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)

			// オプショナル処理
			byte optionalCount = 0;	// オプショナル配列数
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// Each optional entry starts with a ushort whose low three bits give the payload size
			// class; the upper bits are not used, so every optional value is skipped. Example:
			// 0x000A & 0x07 = 2, so 4 bytes are skipped.
			for(uint _n_i = 0;_n_i < optionalCount;_n_i++)
			{
				ushort flagAndMemberNo = 0;	// メンバ番号と型フラグ
				if(!StreamHelper.Load(stream, out flagAndMemberNo, bRequareByteOrder)) { return false; }
				ushort typeFlag = (ushort)(flagAndMemberNo & 0x07);
				// Flag values 5, 6 and 7 match none of these branches, so only the two-byte header
				// is consumed for them.
				if(typeFlag == 0)	// データサイズが1バイト
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if(typeFlag == 1)	// データサイズが2バイト
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if(typeFlag == 2)	// データサイズが4バイト
				{
					StreamHelper.Skip(stream, 4);
				} 
				else if(typeFlag == 3)	// データサイズが8バイト
				{
					StreamHelper.Skip(stream, 8);
				} 
				else if(typeFlag == 4)	// データサイズが可変バイト
				{
					// A variable-size payload is preceded by its int32 length, which is read first
					// and then used as the skip count.
					int dataSize = 0;
					if(!StreamHelper.Load(stream, out dataSize, bRequareByteOrder)){ return false; }
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the two fields only and leaves the stream right after the int32; pairs with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!userId.Load(stream, bRequareByteOrder)){ return false; }	// UserId 0 : ユーザID
			if(!StreamHelper.Load(stream, out lastSentDateGiftInvateTable, bRequareByteOrder)){ return false; }	// int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)
			return true;
		}

		/// <summary>
		/// Renders the SaveJSON output as text, or "{}" when SaveJSON returns false.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(collection)){ return "{}"; }
			return collection.ToString();
		}

		/// <summary>
		/// Adds userId as a nested object named userId and the int as a number; if userId.SaveJSON
		/// fails it returns false before adding anything to Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			{ var c = new System.Net.Json.JsonObjectCollection("userId"); if(!userId.SaveJSON(c)){ return false; } Json_root.Add(c); } // UserId 0 : ユーザID
			Json_root.Add(new System.Net.Json.JsonNumericValue("lastSentDateGiftInvateTable", (System.Int64)lastSentDateGiftInvateTable));  // int32 1 : 最後にGift送付済みのContentsを送信した日(リセットをする4時のタイマ-時間を計算する用)
			return true;
		}
	};

	// ＜開封していないアプリ友達ゲーム情報一覧＞ : アプリ起動ボーナス-開封していないアプリ友達ゲーム情報一覧
	public class NotUseAppFriendGameInfoList : IDarMsg
	{
		public static uint msgid_ = 1301990852;
		public static string msgname_ = "CALVOBEX::CasinoStar::NotUseAppFriendGameInfoList";

		/// <summary>
		/// Holds entries in wire order; Load appends to it without clearing, so call Clear first
		/// when reusing an instance or entries accumulate.
		/// </summary>
		public System.Collections.Generic.List<NotUseAppFriendGameInfo> notUseAppFriendGameInfos = new System.Collections.Generic.List<NotUseAppFriendGameInfo>();

		public NotUseAppFriendGameInfoList() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Nothing to set because the list is created by its field initializer.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			notUseAppFriendGameInfos.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new NotUseAppFriendGameInfoList();
		}

		/// <summary>
		/// 4 bytes for the int32 count, plus each entry's GetLength, plus optional_count. Example:
		/// two entries whose UserId length is L give 4 + 2 × (L + 4 + optional_count) +
		/// optional_count.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;	// Number of NotUseAppFriendGameInfo 0 : リスト個数
			for(int _n_i = 0; _n_i < notUseAppFriendGameInfos.Count; _n_i++)
			{
				length += notUseAppFriendGameInfos[_n_i].GetLength();	// [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
			}
			length += StreamHelper.optional_count;	// オプショナル配列数

			return length;
		}

		/// <summary>
		/// Writes the count captured before the loop, then each entry with its full Save (including
		/// that entry's zero optional count), then this list's own zero count; returns false at the
		/// first entry that fails.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			int notUseAppFriendGameInfosCount = notUseAppFriendGameInfos.Count;
			StreamHelper.Save(stream, notUseAppFriendGameInfosCount);	// リスト個数
			for(int _n_i = 0; _n_i < notUseAppFriendGameInfosCount; _n_i++)
			{
				if(!notUseAppFriendGameInfos[_n_i].Save(stream)){ return false; }	// [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
			}

			byte optionalCount = 0;	// オプショナル配列数
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// <summary>
		/// Keeps each entry's optional trailer and drops only the list's own count byte, matching
		/// LoadWithoutOptional, which reads entries with their full Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int notUseAppFriendGameInfosCount = notUseAppFriendGameInfos.Count;
			StreamHelper.Save(stream, notUseAppFriendGameInfosCount);	// リスト個数
			for(int _n_i = 0; _n_i < notUseAppFriendGameInfosCount; _n_i++)
			{
				if(!notUseAppFriendGameInfos[_n_i].Save(stream)){ return false; }	// [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int notUseAppFriendGameInfosCount = 0;
			if(!StreamHelper.Load(stream, out notUseAppFriendGameInfosCount, bRequareByteOrder)){ return false; }	// リスト個数
			// A zero or negative count makes the loop run no times, so no entries are added.
			for(int _n_i = 0; _n_i < notUseAppFriendGameInfosCount; _n_i++)
			{
				NotUseAppFriendGameInfo data; 
				data = new NotUseAppFriendGameInfo();
				// A failed entry is not added, but entries added before it stay in the list.
				if(!data.Load(stream, bRequareByteOrder)){ return false; }	// [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
				notUseAppFriendGameInfos.Add(data);
			}

			// オプショナル処理
			byte optionalCount = 0;	// オプショナル配列数
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// List-level optional entries are skipped by the same size-class rule as in the single
			// entry.
			for(uint _n_i = 0;_n_i < optionalCount;_n_i++)
			{
				ushort flagAndMemberNo = 0;	// メンバ番号と型フラグ
				if(!StreamHelper.Load(stream, out flagAndMemberNo, bRequareByteOrder)) { return false; }
				ushort typeFlag = (ushort)(flagAndMemberNo & 0x07);
				if(typeFlag == 0)	// データサイズが1バイト
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if(typeFlag == 1)	// データサイズが2バイト
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if(typeFlag == 2)	// データサイズが4バイト
				{
					StreamHelper.Skip(stream, 4);
				} 
				else if(typeFlag == 3)	// データサイズが8バイト
				{
					StreamHelper.Skip(stream, 8);
				} 
				else if(typeFlag == 4)	// データサイズが可変バイト
				{
					int dataSize = 0;
					if(!StreamHelper.Load(stream, out dataSize, bRequareByteOrder)){ return false; }
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int notUseAppFriendGameInfosCount = 0;
			if(!StreamHelper.Load(stream, out notUseAppFriendGameInfosCount, bRequareByteOrder)){ return false; }	// リスト個数
			for(int _n_i = 0; _n_i < notUseAppFriendGameInfosCount; _n_i++)
			{
				NotUseAppFriendGameInfo data; 
				data = new NotUseAppFriendGameInfo();
				if(!data.Load(stream, bRequareByteOrder)){ return false; }	// [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
				notUseAppFriendGameInfos.Add(data);
			}
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(collection)){ return "{}"; }
			return collection.ToString();
		}

		/// <summary>
		/// Builds a JSON array named notUseAppFriendGameInfos with one object per entry in list
		/// order; an empty list gives an empty array, and a failing entry returns false before the
		/// array is added to Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			{ var c = new System.Net.Json.JsonArrayCollection("notUseAppFriendGameInfos");
				for(int _n_i = 0; _n_i < notUseAppFriendGameInfos.Count; _n_i++)
				{
					{ var c2 = new System.Net.Json.JsonObjectCollection(); if(!notUseAppFriendGameInfos[_n_i].SaveJSON(c2)){ return false; } c.Add(c2); }  // [NotUseAppFriendGameInfo個数分] NotUseAppFriendGameInfo 0 : 開封していないアプリ友達ゲーム情報
				}
				Json_root.Add(c);
			}
			return true;
		}
	};
}
