/*
 * Wraps a single ServerStatus as a notification message and passes each operation on to it: binary
 * Save and Load, length, clearing and JSON. Save appends a zero optional-entry count after the
 * status. Load reads that count and skips any optional entries by the size their tags give. The
 * WithoutOptional variants omit the count byte, so GetLength, which includes it, matches only
 * Save.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	///gms_notify_server_status
	/// </summary>
	public class GMS_Notify_Server_Status : IDarMsg
    {
		/// <summary>
		///sv_status
		/// </summary>
		public ServerStatus sv_status = new ServerStatus();
		
		
		public static uint msgid_ = 1175050244;

        public static string msgname_ = "GLSServer::GMS_Notify_Server_Status";

		public GMS_Notify_Server_Status()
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
		/// Empty because the only field is an object built by its initializer; resetting that
		/// object takes Clear.
		/// </summary>
		public void Init()
		{
		}		
		
		public void Clear()
		{
			sv_status.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new GMS_Notify_Server_Status();
		}

		/// <summary>
		/// Example: if sv_status.GetLength() returns 20, this gives 21.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sv_status.GetLength();
			length += 1; //end

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// 写内容
			if (sv_status.Save(stream) == false)
			{
				return false;
			}

			byte OptionalCount_ = 0;
			StreamHelper.Save(stream, OptionalCount_);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (sv_status.Save(stream) == false)
			{
				return false;
			}			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (sv_status.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// A missing count byte fails the load even when the status itself was read correctly.
			byte OptionalCount_ = 0;
			if (StreamHelper.Load(stream, out OptionalCount_, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < OptionalCount_; ++i)
			{
				ushort temp = 0;
				if (StreamHelper.Load(stream, out temp, bRequareByteOrder) == false)
				{
					return false;
				}

				// Example: tag 0x0004 masks to 4, the variable-length case, which reads an int and
				// skips that many bytes.
				ushort dataType = (ushort)(temp & (0x0007));

				switch (dataType)
				{
				case 0:	// kSingleByte,				
					StreamHelper.Skip(stream, 1);
					break;
				case 1:	// kDoubleByte,				
					StreamHelper.Skip(stream, 2);
					break;
				case 2:	// kFourBYte,					
					StreamHelper.Skip(stream, 4);
					break;
				case 3:	// kEightBYte,				
					StreamHelper.Skip(stream, 8);
					break;
				case 4: // kVariableLength,				
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
					break;
				default:
					break;
				}
			}

			return true;
		}

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (sv_status.Load(stream, bRequareByteOrder) == false)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (this.SaveJSON(root) == false)
            {
                return "{}";
            }
            return root.ToString();
        }

        /// <summary>
        /// The status is nested under the key "sv_status". If its SaveJSON fails, nothing is added
        /// to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			// sv_status
			JsonObjectCollection objServerStatus = new JsonObjectCollection("sv_status");
			if (sv_status.SaveJSON(objServerStatus) == false)
			{
				return false;
			}
			Json_root.Add(objServerStatus);
			return true;
        }
    }
}
