/*
 * Carries a request made of a sequence key, a user id and a list of request-key strings, and
 * converts it to and from a binary stream and a JSON object. GetLength predicts the byte count of
 * Save's output. That output is a 4-byte sequence key, the nested user id, a 4-byte list count,
 * then each string as a 4-byte length plus its encoded bytes, and one closing byte for the count
 * of optional entries. Save pairs with Load and the WithoutOptional methods pair with each other,
 * because only Save and Load write and read that closing byte. ToString goes through SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptGiftList_Req : IDarMsg
	{
		public static UInt32 msgid_ = 1269536134;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGiftList_Req";

		public UInt32 seqKey;

		/// <summary>
		/// Created once per instance and reset in place by Clear; Init leaves it as its constructor
		/// made it.
		/// </summary>
		public UserId userId = new UserId();

		/// <summary>
		/// Load appends to this list without emptying it, so an instance reused for loading needs
		/// Clear or Init first.
		/// </summary>
		public System.Collections.Generic.List<string> fullRequestKeyList = new System.Collections.Generic.List<string>();

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptGiftList_Req()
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
		/// Called by the constructor; resets the sequence key and empties the list but, unlike
		/// Clear, does not reset userId.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			this.fullRequestKeyList.Clear();
		}

		public void Clear()
		{
			this.seqKey = 0;
			this.userId.Clear();
			this.fullRequestKeyList.Clear();
		}

		/// <summary>
		/// Returns a fresh, initialized instance of this message type, not a copy; no field values
		/// are carried over.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new AcceptGiftList_Req();
		}

		/// <summary>
		/// Example: a user id of U bytes and the list ["ab","xyz"], with one byte per character
		/// from the encoder, gives 4 + U + 4 + (4+2) + (4+3) + 1 = U + 24 bytes.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(UInt32);	// seqKey

			nLength += userId.GetLength();	// userId

			nLength += sizeof(Int32);	// 배열 Length
			for (int i = 0; i < this.fullRequestKeyList.Count; i++)
			{
				nLength += sizeof(Int32);	// fullRequestKeyList Length
				nLength += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKeyList[i]);	// fullRequestKeyList
			}

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			return nLength;
		}

		/// <summary>
		/// Returns false only when the user id fails to save; bytes already written before that
		/// point stay in the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			if( false == this.userId.Save(stream) )
			{
				return false;
			}
			{
				// The count goes before the items so Load knows how many strings to read back.
				StreamHelper.Save(stream,this.fullRequestKeyList.Count);
				for(int i=0; i<this.fullRequestKeyList.Count; i++)
				{
					StreamHelper.Save(stream, this.fullRequestKeyList[i]);
				}
			}

			// No optional fields exist here, so the closing byte is 0; Load reads it as the number
			// of tagged entries that follow.
			byte tagOfOptionals = 0;
			StreamHelper.Save(stream, tagOfOptionals);

			return true;
		}

		/// <summary>
		/// Same body as Save without the closing byte, so its output is meant for
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			if( false == this.userId.Save(stream) )
			{
				return false;
			}
			{
				StreamHelper.Save(stream,this.fullRequestKeyList.Count);
				for(int i=0; i<this.fullRequestKeyList.Count; i++)
				{
					StreamHelper.Save(stream, this.fullRequestKeyList[i]);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads fields in the exact order Save writes them and returns false at the first failed
		/// read, with earlier fields already assigned; bRequareByteOrder is passed unchanged to
		/// every read.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			{
				int arraySize = 0;
				if( false == StreamHelper.Load(stream, out arraySize, bRequareByteOrder) )
				{
					return false;
				}
				// A count of zero or less adds nothing to the list.
				for(int i=0; i<arraySize; i++)
				{
					string tempfullRequestKeyList = string.Empty;
					if( false == StreamHelper.Load(stream, out tempfullRequestKeyList, bRequareByteOrder) )
					{
						return false;
					}
					fullRequestKeyList.Add(tempfullRequestKeyList);
				}
			}
			//------------------------------------------------------------------------
			byte countOfOptionals = 0;
			if( false == StreamHelper.Load(stream, out countOfOptionals, bRequareByteOrder) )
			{
				return false;
			}
			// Each optional entry starts with a 2-byte tag; this message knows no optional fields,
			// so every entry is skipped according to its wire type.
			for(uint optionalIndex = 0; optionalIndex < countOfOptionals; ++optionalIndex)
			{
				ushort tag = 0;
				if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder) )
				{
					return false;
				}

				// tag & 0x07 keeps bits 0 to 2 as the wire type, so a tag of 0x001C gives type 4;
				// the higher bits hold a field number this message does not need.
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

				// Variable-size entries carry a 4-byte size after the tag, and that many bytes are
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
		/// Counterpart of SaveWithoutOptional: it stops after the list and reads no closing byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userId.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			{
				int arraySize = 0;
				if( false == StreamHelper.Load(stream, out arraySize, bRequareByteOrder) )
				{
					return false;
				}
				for(int i=0; i<arraySize; i++)
				{
					string tempfullRequestKeyList = string.Empty;
					if( false == StreamHelper.Load(stream, out tempfullRequestKeyList, bRequareByteOrder) )
					{
						return false;
					}
					fullRequestKeyList.Add(tempfullRequestKeyList);
				}
			}
			//------------------------------------------------------------------------
			return true;
		}

		/// <summary>
		/// Returns the JSON text, or "{}" if SaveJSON reports failure, which here happens only when
		/// the user id cannot produce JSON.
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

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
			{
				System.Net.Json.JsonObjectCollection Json_userId = new System.Net.Json.JsonObjectCollection("userId");
				if( false == this.userId.SaveJSON(Json_userId) )
				{
					return false;
				}
				Json_root.Add(Json_userId);
			}
			{
				System.Net.Json.JsonArrayCollection Json_fullRequestKeyList = new System.Net.Json.JsonArrayCollection("fullRequestKeyList");
				for(int i=0; i<this.fullRequestKeyList.Count; i++)
				{
					Json_fullRequestKeyList.Add(new System.Net.Json.JsonStringValue("fullRequestKeyList", this.fullRequestKeyList[i]));
				}
				Json_root.Add(Json_fullRequestKeyList);
			}
			return true;
		}
	}
}
