/*
 * Defines a message that carries four strings and an optional integer account site. It converts
 * that message to and from a binary stream, and can render it as JSON. Save and Load follow the
 * same layout: the four strings in a fixed order, a one-byte count of optional entries, then
 * tagged entries. Each tag holds an id in its upper bits and a value type in its low three bits.
 * GetLength predicts the size of the full Save output, and the WithoutOptional pair reads and
 * writes only the four strings.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class InsertFacebookPaymentDisputesHistT_Dlv:IDarMsg
	{
		public static uint msgid_ = 1865144140U;
		public static string msgname_ = "CALVOBEX::CasinoStar::InsertFacebookPaymentDisputesHistT_Dlv";

		/// <summary>注文ID</summary>
		public string request_id; // 注文ID
		/// <summary>Order ID</summary>
		public string order_id; // Order ID
		/// <summary> Faceook ID </summary>
		public string fbid; //  Faceook ID 
		/// <summary> Message for Payment Disputes </summary>
		public string message; //  Message for Payment Disputes 
		/// <summary>アカウントサイト</summary>
		public int accountSite; // アカウントサイト

		/// <summary>
		/// Calling Init here means no string field starts out null, so GetLength and Save can count
		/// and write the fields straight away.
		/// </summary>
		public InsertFacebookPaymentDisputesHistT_Dlv()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Init and Clear set the same defaults: empty strings and zero.
		/// </summary>
		public void Init()
		{
			request_id = string.Empty;
			order_id = string.Empty;
			fbid = string.Empty;
			message = string.Empty;
			accountSite = 0;
		}

		public void Clear()
		{
			request_id = string.Empty;
			order_id = string.Empty;
			fbid = string.Empty;
			message = string.Empty;
			accountSite = 0;
		}

		/// <summary>
		/// Returns a new default instance, so code that holds only an IDarMsg can create a blank
		/// message of this kind.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new InsertFacebookPaymentDisputesHistT_Dlv();
		}

		/// <summary>
		/// Adds 4 bytes for each string's length prefix plus its encoded bytes, then 1 byte for the
		/// optional count, 2 for the tag and 4 for accountSite. With all strings empty that gives
		/// 16 + 1 + 2 + 4 = 23. The total matches Save, not SaveWithoutOptional, which writes 7
		/// bytes fewer.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			
			// length for request_id. The 4 bytes for string length are also included.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(request_id);
			// length for order_id. The 4 bytes for string length are also included.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(order_id);
			// length for fbid. The 4 bytes for string length are also included.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			// length for message. The 4 bytes for string length are also included.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(message);
			// header for optional parameters
			length++;
			// optional parameter: length for accountSite. The 2 bytes for optional ID are also included.
			length += 2;
			// optional parameter: length for accountSite. The 4 bytes for accountSite are also included.
			length += 4;
			return length; 
		}

		/// <summary>
		/// The write order here must match the read order in Load.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, order_id);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, message);
			// Load reads this byte as optionalSize, the number of tagged entries that follow.
			byte opStamp = 1;
			StreamHelper.Save(stream, opStamp);
			// 887 ==> 7098
			ushort opId_accountSite = (7098);
			StreamHelper.Save(stream, opId_accountSite);
			StreamHelper.Save(stream, accountSite);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, order_id);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, message);
			return true;
		}

		/// <summary>
		/// Returns false as soon as any read fails, which can leave some fields already
		/// overwritten. If the stream has no 887 entry, accountSite keeps the value it had before
		/// the call.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out request_id, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out order_id, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out fbid, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out message, bRequareByteOrder ) )
			{
				return false;
			}
			byte optionalSize = 0;
			if ( !StreamHelper.Load(stream, out optionalSize, bRequareByteOrder ) )
			{
				return false;
			}
			for ( uint i=0; i<optionalSize; i++ )
			{
				ushort opHeader = 0;
				if ( !StreamHelper.Load(stream, out opHeader, bRequareByteOrder ) )
				{
					return false;
				}
				const int sizeOfOptionalLastParameterID = 3;
				// Splits the tag: the upper bits hold the id and the low three bits hold the value
				// type.
				ushort opId = (ushort)(opHeader >> sizeOfOptionalLastParameterID);
				ushort opType = (ushort)(opHeader & 0x7);
				switch ( opId )
				{
				case (ushort)(887):
                    if ( !StreamHelper.Load(stream, out accountSite, bRequareByteOrder ) )
                    {
                        return false;
                    }
					break;
				// Unknown ids are stepped over by size, so entries added later do not stop this
				// message from loading. Types 0 to 3 are 1, 2, 4 and 8 bytes long.
				default:
					if ( opType == 0 )
					{
						StreamHelper.Skip(stream, 1);
					}
					else if ( opType == 1 )
					{
						StreamHelper.Skip(stream, 2);
					}
					else if ( opType == 2 )
					{
						StreamHelper.Skip(stream, 4);
					}
					else if ( opType == 3 )
					{
						StreamHelper.Skip(stream, 8);
					}
					else if ( opType == 4 )
					{
						// Type 4 entries carry their own int length prefix, which is read first
						// and then skipped over.
						int len = 0;
						if( !StreamHelper.Load(stream, out len, bRequareByteOrder ) )
						{
							return false;
						}
						StreamHelper.Skip(stream, len);
					}
					break;
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out request_id, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out order_id, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out fbid, bRequareByteOrder ) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out message, bRequareByteOrder ) )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Falls back to "{}" when SaveJSON reports failure.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if(!SaveJSON(json_root))
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("request_id", request_id));
			Json_root.Add(new JsonStringValue("order_id", order_id));
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonStringValue("message", message));
			Json_root.Add(new JsonNumericValue("accountSite", accountSite));
			return true;
		}

	}
}
