/*
 * Carries a request made of seqKey, userKey and messageUid and moves it between fields, a binary
 * stream and JSON. Save and Load use the same field order and end with a one-byte optional count.
 * Save always writes that count as zero, and Load uses it to skip tagged values it does not store.
 * The WithoutOptional pair leaves out that byte entirely. GetLength follows Save's layout, and
 * ToString builds its text through SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// [요청] 유저 우편 메세지 수령
	///</summary>
	public class AcceptUserInboxMessage_Req : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		/// <summary>
		/// Reset in place by Clear and never replaced by Init, so the instance built here lasts for
		/// the life of the message.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long messageUid;

		///<summary>
		/// Constructor
		///</summary>
		public AcceptUserInboxMessage_Req()
		{
			// Init.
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
		/// Leaves userKey untouched; the constructor can rely on the field initializer, but reuse
		/// needs Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			// UserKey
			messageUid = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			messageUid = 0;
		}
		public IDarMsg NewInstance()
		{
			return new AcceptUserInboxMessage_Req();
		}
		/// <summary>
		/// Size of Save's output: 4 (seqKey) + userKey's length + 8 (messageUid) + 1 (optional
		/// count), which is 13 bytes plus userKey.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += userKey.GetLength();		// userKey
			length += sizeof(long);			// messageUid
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// Only userKey.Save reports a result here; the scalar writes are not checked.
			StreamHelper.Save( stream, seqKey );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, messageUid );
			// Optional Parameters
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}
		///<summary>
		/// Without Optional Write
		///</summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			// Same as Save without the trailing count byte, so it writes GetLength() - 1 bytes.
			StreamHelper.Save( stream, seqKey );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, messageUid );
			return true;
		}
		///<summary>
		/// Read
		///</summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Fails if any fixed field or the optional count cannot be read; bytes after the
			// optional entries are not checked.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out messageUid, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			// optionalCount is a byte, so at most 255 tagged entries are walked.
			for(uint i=0;i<optionalCount;i++)
			{
				// Check optional
				ushort optionalIndex = 0;
				if(!StreamHelper.Load( stream, out optionalIndex, bRequareByteOrder ))
				{
					return false;
				}
				// type
				ushort work_optionalIndex = (ushort)(optionalIndex & (ushort)0x0007);
				// Only the type code survives the 0x0007 mask, and the upper tag bits play no part
				// in skipping. For example, tag 0x0009 gives 1, which skips a two-byte value.
				if(work_optionalIndex == 0x0000)
				{
					// char
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if(work_optionalIndex == 0x0001)
				{
					// short
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if(work_optionalIndex == 0x0002)
				{
					// int
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if(work_optionalIndex == 0x0003)
				{
					// long
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if(work_optionalIndex == 0x0004)
				{
					// The skipped block's size comes from the stream itself, read with the same
					// byte-order flag as the fields.
					int readLength = 0;
					if(!StreamHelper.Load( stream, out readLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, readLength);
				}
			}
			return true;
		}
		///<summary>
		/// Without Optional Read
		///</summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Must only read data from SaveWithoutOptional; data from Save would leave its count
			// byte unread in the stream.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out messageUid, bRequareByteOrder ))
			{
				return false;
			}
			return true;
		}
		///<summary>
		/// JSON Dump 
		///</summary>
		public override string ToString()
		{
			// A failed nested dump gives an empty object instead of partial text.
			var Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			var userKeyJson = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(userKeyJson))
			{
				return false;
			}
			Json_root.Add(userKeyJson);
			// messageUid is written as a string, unlike the numeric seqKey.
			Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
			return true;
		}
		/// <summary>
		/// Shared by all instances; GetMessageId and GetMessageName read them on every call.
		/// </summary>
		public static uint msgid_ = 2642990754;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptUserInboxMessage_Req";
	}
}
