/*
 * Carries the response to accepting one gift: a sequence key, an error code, a user id, a request
 * key and a nested AcceptGiftResult, with binary and JSON conversion. Save writes these in that
 * order; the nested result adds its own fixed fields, count byte and optional item list, and then
 * this message appends its own count byte of 0. Load follows the same order, reads the closing
 * byte and skips any tagged entries by wire type. The WithoutOptional pair leaves out only that
 * closing byte. GetLength sums the same parts.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptGift_Res : IDarMsg
	{
		public static UInt32 msgid_ = 4124688778;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGift_Res";

		public UInt32 seqKey;

		public UInt32 errorcode;

		public UserId userId = new UserId();

		/// <summary>
		/// Held here and also inside result; nothing in this class keeps the two equal.
		/// </summary>
		public string fullRequestKey;

		/// <summary>
		/// Loaded and saved with its full methods, even from the WithoutOptional ones.
		/// </summary>
		public AcceptGiftResult result = new AcceptGiftResult();

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptGift_Res()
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
		/// Leaves userId and result as their constructors made them; Clear resets them as well.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.fullRequestKey = string.Empty;
		}

		public void Clear()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.userId.Clear();
			this.fullRequestKey = string.Empty;
			this.result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new AcceptGift_Res();
		}

		/// <summary>
		/// Example: a user id of U bytes, an empty request key and a result of R bytes give 4 + 4 +
		/// U + 4 + 0 + R + 1 = U + R + 13.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(UInt32);	// seqKey
			nLength += sizeof(UInt32);	// errorcode

			nLength += userId.GetLength();	// userId

			nLength += sizeof(Int32);	// fullRequestKey Length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKey);	// fullRequestKey

			nLength += result.GetLength();	// result

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			return nLength;
		}

		/// <summary>
		/// Returns false only when the user id or the result fails to save.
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
			// Written between userId and result, and Load reads it at the same point.
			StreamHelper.Save(stream, this.fullRequestKey);
			//------------------------------------------------------------------------
			if( false == this.result.Save(stream) )
			{
				return false;
			}

			byte tagOfOptionals = 0;
			StreamHelper.Save(stream, tagOfOptionals);

			return true;
		}

		/// <summary>
		/// Omits only the final count byte; the result still writes its own optional section.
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
			StreamHelper.Save(stream, this.fullRequestKey);
			//------------------------------------------------------------------------
			if( false == this.result.Save(stream) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false at the first failing read; fields read before it keep their new values.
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
			// Replaces any earlier value of fullRequestKey.
			if( false == StreamHelper.Load(stream, out this.fullRequestKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.result.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			byte countOfOptionals = 0;
			if( false == StreamHelper.Load(stream, out countOfOptionals, bRequareByteOrder) )
			{
				return false;
			}
			// Tagged entries are skipped using their low three bits; none are known to this
			// message.
			for(uint optionalIndex = 0; optionalIndex < countOfOptionals; ++optionalIndex)
			{
				ushort tag = 0;
				if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder) )
				{
					return false;
				}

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

				// For the binary type, a 4-byte size follows the tag and that many bytes are
				// skipped.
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
		/// Must match SaveWithoutOptional's output because it reads no closing byte; the result is
		/// still read with its full Load.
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
			if( false == StreamHelper.Load(stream, out this.fullRequestKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.result.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			return true;
		}

		/// <summary>
		/// Gives "{}" if the user id or the result cannot produce JSON.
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
		/// Members appear in stream order, with userId and result as named sub-objects.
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
			Json_root.Add(new System.Net.Json.JsonStringValue("fullRequestKey", this.fullRequestKey));
			{
				System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
				if( false == this.result.SaveJSON(Json_result) )
				{
					return false;
				}
				Json_root.Add(Json_result);
			}
			return true;
		}
	}
}
