/*
 * Holds an ordered list of AcceptGiftResult entries and converts it to and from a binary stream
 * and JSON. Save writes a 4-byte count, then each entry's full Save output with its optional
 * section, then a closing count byte of 0. Load reads the count, builds a new entry for each slot
 * and calls that entry's Load. GetLength sums 4, each entry's GetLength and 1, matching that
 * layout.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptGiftResultList : IDarMsg
	{
		public static UInt32 msgid_ = 3454300781;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGiftResultList";

		/// <summary>
		/// Load adds entries to the end without clearing, so reuse needs Clear first.
		/// </summary>
		public System.Collections.Generic.List<AcceptGiftResult> resultList = new System.Collections.Generic.List<AcceptGiftResult>();

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptGiftResultList()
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
		/// Nothing to reset; the list starts empty from its initializer, and only Clear empties it
		/// later.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			this.resultList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new AcceptGiftResultList();
		}

		/// <summary>
		/// Example: two entries of 30 and 45 bytes give 4 + 30 + 45 + 1 = 80.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(Int32);	// 배열 Length
			for (int i = 0; i < this.resultList.Count; i++)
			{
				nLength += this.resultList[i].GetLength();
			}

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			return nLength;
		}

		/// <summary>
		/// Stops at the first entry whose Save fails, so the stream then holds the count and only
		/// the entries before it.
		/// </summary>
		public bool Save(System.IO.BinaryWriter	stream)
		{
			int nArraySize = this.resultList.Count;
			StreamHelper.Save(stream, nArraySize);
			for (int i = 0; i < nArraySize; i++)
			{
				if(false == this.resultList[i].Save(stream))
				{
					return false;
				}
			}

			byte tagOfOptionals = 0;
			StreamHelper.Save(stream, tagOfOptionals);

			return true;
		}

		/// <summary>
		/// Only the list's closing byte is omitted; each entry still uses its full Save, which
		/// matches the full entry Load used by LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter	stream)
		{
			int nArraySize = this.resultList.Count;
			StreamHelper.Save(stream, nArraySize);
			for (int i = 0; i < nArraySize; i++)
			{
				if( false == this.resultList[i].Save(stream) )
				{
					return false;
				}
			}

			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int nArraySize_resultList = 0;
			if( false == StreamHelper.Load(stream, out nArraySize_resultList, bRequareByteOrder) )
			{
				return false;
			}
			// A new AcceptGiftResult for each slot keeps entries from sharing state; an entry that
			// fails to load is not added.
			for (int i = 0; i < nArraySize_resultList; i++)
			{
				AcceptGiftResult temp = new AcceptGiftResult();
				if( false == temp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				this.resultList.Add(temp);
			}
			//------------------------------------------------------------------------
			byte countOfOptionals = 0;
			if( false == StreamHelper.Load(stream, out countOfOptionals, bRequareByteOrder) )
			{
				return false;
			}
			// No optional fields are defined for the list, so each tagged entry is skipped using
			// its low three bits.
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

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int nArraySize_resultList = 0;
			if( false == StreamHelper.Load(stream, out nArraySize_resultList, bRequareByteOrder) )
			{
				return false;
			}
			for (int i = 0; i < nArraySize_resultList; i++)
			{
				AcceptGiftResult temp = new AcceptGiftResult();
				if( false == temp.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				this.resultList.Add(temp);
			}
			//------------------------------------------------------------------------
			return true;
		}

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
		/// Each entry becomes an unnamed JSON object inside the resultList array; the first entry
		/// that fails stops the method, and the partial array is not added.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			{
				System.Net.Json.JsonArrayCollection Json_resultList = new System.Net.Json.JsonArrayCollection("resultList");
				for(int i=0; i<this.resultList.Count; i++)
				{
					System.Net.Json.JsonObjectCollection Json_resultList_temp = new System.Net.Json.JsonObjectCollection();
					if( false == this.resultList[i].SaveJSON(Json_resultList_temp) )
					{
						return false;
					}
					Json_resultList.Add(Json_resultList_temp);
				}
				Json_root.Add(Json_resultList);
			}
			return true;
		}
	}
}
