/*
 * Carries a response made of a sequence key, an error code, a user id and a nested
 * AcceptGiftResultList, with binary and JSON conversion. Fields are written and read in that
 * order: two 4-byte integers, then the nested user id and result list, which each handle their own
 * layout. Save then appends one byte for the count of optional entries, always 0. GetLength adds
 * the nested lengths to 8 bytes plus that closing byte. Load reads the closing byte and skips any
 * tagged entries by wire type, while the WithoutOptional pair omits it.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptGiftList_Res : IDarMsg
	{
		public static UInt32 msgid_ = 2678512788;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGiftList_Res";

		public UInt32 seqKey;

		public UInt32 errorcode;

		/// <summary>
		/// Reset in place by Clear; Init leaves both nested objects as constructed.
		/// </summary>
		public UserId userId = new UserId();

		/// <summary>
		/// Filled through its own Load, which appends to its list, so reuse needs Clear first.
		/// </summary>
		public AcceptGiftResultList resultList = new AcceptGiftResultList();

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptGiftList_Res()
		{
			this.Init();
		}

		/// <summary>
		///  프로토콜의 메시지 ID 를 구한다.
		/// </summary>
		/// <returns> 메시지 ID </returns>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		///  프로토콜의 메시지 이름을 구한다.
		/// </summary>
		/// <returns> 메시지 이름 </returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Called from the constructor; resets only the two integers.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			this.errorcode = 0;
		}

		public void Clear()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.userId.Clear();
			this.resultList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new AcceptGiftList_Res();
		}

		/// <summary>
		/// Example: a user id of U bytes and a result list of R bytes give 4 + 4 + U + R + 1 = U +
		/// R + 9.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(UInt32);	// seqKey
			nLength += sizeof(UInt32);	// errorcode

			nLength += userId.GetLength();	// userId

			nLength += resultList.GetLength();	// resultList

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			return nLength;
		}

		/// <summary>
		/// The nested result list writes its own closing byte before this message writes its own,
		/// so the stream ends with two such bytes in sequence.
		/// </summary>
		public bool Save(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.errorcode);
			//------------------------------------------------------------------------
			if( false == this.userId.Save(stream) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.resultList.Save(stream) )
			{
				return false;
			}

			byte tagOfOptionals = 0;
			StreamHelper.Save(stream, tagOfOptionals);

			return true;
		}

		/// <summary>
		/// Only this message's closing byte is left out; the nested objects still use their full
		/// Save.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.errorcode);
			//------------------------------------------------------------------------
			if( false == this.userId.Save(stream) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.resultList.Save(stream) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Stops at the first failing read and returns false; fields read before that keep their
		/// new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			if( false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.resultList.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			byte countOfOptionals = 0;
			if( false == StreamHelper.Load(stream, out countOfOptionals, bRequareByteOrder) )
			{
				return false;
			}
			// countOfOptionals is a byte, so at most 255 tagged entries are processed; none are
			// known here and each one is skipped.
			for(uint optionalIndex = 0; optionalIndex < countOfOptionals; ++optionalIndex)
			{
				ushort tag = 0;
				if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder) )
				{
					return false;
				}

				// The low three bits choose how much to skip: 1, 2, 4 or 8 bytes for the fixed
				// types, or a 4-byte size and then that many bytes for binary.
				ushort lwType = (ushort)(tag & 0x07);
				switch (lwType)
				{
				case StreamHelper.safeuint8 :
					{
						StreamHelper.Skip(stream, sizeof(byte));
					}
					break;

				case StreamHelper.safeuint16 :
					{
						StreamHelper.Skip(stream, 2);
					}
					break;

				case StreamHelper.safeuint32 :
					{
						StreamHelper.Skip(stream, 4);
					}
					break;

				case StreamHelper.safeuint64 :
					{
						StreamHelper.Skip(stream, 8);
					}
					break;

				case StreamHelper.safebinary :
					{
						int nCalculatedSize = 0;
						if( false == StreamHelper.Load(stream, out nCalculatedSize, bRequareByteOrder) )
						{
							return false;
						}

						StreamHelper.Skip(stream, nCalculatedSize);
					}
					break;
				}
			}
			//------------------------------------------------------------------------

			return true;
		}

		/// <summary>
		/// Must pair with SaveWithoutOptional, because it stops before this message's closing byte
		/// while the nested list still reads its own.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			if( false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.resultList.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			return true;
		}

		/// <summary>
		/// Falls back to "{}" when either nested object fails to produce JSON.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if( false == SaveJSON(root) )
			{
				return "{}";
			}

			return root.ToString();
		}

		/// <summary>
		/// Adds members to the caller's collection in stream order; on failure, members already
		/// added remain in Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", this.errorcode));
			{
				System.Net.Json.JsonObjectCollection Json_userId = new System.Net.Json.JsonObjectCollection("userId");
				if( false == this.userId.SaveJSON(Json_userId) )
				{
					return false;
				}
				Json_root.Add(Json_userId);
			}
			{
				System.Net.Json.JsonObjectCollection Json_resultList = new System.Net.Json.JsonObjectCollection("resultList");
				if( false == this.resultList.SaveJSON(Json_resultList) )
				{
					return false;
				}
				Json_root.Add(Json_resultList);
			}
			return true;
		}
	}
}
