/*
 * Serializes one prize-link record in a binary layout and as JSON. The fixed part comes first in a
 * set order: linktoken, state, prize, then puserId through its own Save. An optional trailer
 * follows: a count byte, then for each field a ushort header that packs a tag in the upper 13 bits
 * and a type code in the low 3 bits, then the value. Load reads the fixed part, then handles each
 * trailer item by its tag, and skips unknown tags by their type. The WithoutOptional pair has no
 * trailer, so the four optional fields are not carried at all.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

// @@GENERATOR-EDITABLE-AREA-BEGIN: Import@@
// @@GENERATOR-EDITABLE-AREA-END: Import@@

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class LinkPrizeInfo : IDarMsg
	{
		public static uint msgid_ = (uint)1185163849;
		public static string msgname_ = "CALVOBEX::CasinoStar::LinkPrizeInfo";
		public string linktoken;
		public int state;
		public long prize;
		/// <summary>
		/// Created once with the object and reused. Clear resets it, but Init does not touch it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserId puserId = new Telsavex.Quatano.Odin.UserManager.UserId();
		/// <summary>
		/// This field and the three below it travel only in the optional trailer.
		/// </summary>
		public int bonusType;
		public string bonusKey;
		public string fbShareObjectId;
		public long starLeagueRewardMoney;

		// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1140968880@@
		// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1140968880@@

		public LinkPrizeInfo()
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
		public void Init()
		{
			linktoken = string.Empty;
			state = 0;
			prize = 0;
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1312995369@@
			bonusType = 0;
			bonusKey = string.Empty;
			fbShareObjectId = string.Empty;
			starLeagueRewardMoney = 0;
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1312995369@@
		}
		public void Clear()
		{
			linktoken = string.Empty;
			state = 0;
			prize = 0;
			puserId.Clear();
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1918419797@@
			bonusType = 0;
			bonusKey = string.Empty;
			fbShareObjectId = string.Empty;
			starLeagueRewardMoney = 0;
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1918419797@@
		}
		public IDarMsg NewInstance()
		{
			return new LinkPrizeInfo();
		}
		/// <summary>
		/// The optional part adds 20 bytes plus the two strings' encoded lengths. The final
		/// 1+2+4+2+4+2+2 cover the count byte, the four 2-byte headers and the two 4-byte length
		/// words. So if bonusKey encodes to 2 bytes and fbShareObjectId to 3, the trailer is 37 + 2
		/// + 3 = 42 bytes, which matches what Save writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1407078950@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1407078950@@

			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(linktoken);
			length += 4;
			length += 8;
			length += puserId.GetLength();
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_776393827@@
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(bonusKey);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(fbShareObjectId);
			length += 8;
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_776393827@@

			length++;
			length += 2;
			length += 4;
			length += 2;
			length += 4;
			length += 2;
			length += 2;

			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_143352718@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_143352718@@

			StreamHelper.Save(stream, linktoken);
			StreamHelper.Save(stream, state);
			StreamHelper.Save(stream, prize);
			if (!puserId.Save(stream))
			{
				return false;
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1928474153@@
			byte ofs_count = 4;

			StreamHelper.Save(stream, ofs_count);
			
			ushort ofs_item_bonusType;
			ushort ofs_tname_bonusType = 5726;
			ushort ofs_type_bonusType = (ushort)2;
			// The header is the tag shifted left by 3, OR the type. Here 5726 << 3 = 45808 and
			// 45808 | 2 = 45810. Tags must stay at 8191 or below to fit in the ushort.
			ofs_item_bonusType = (ushort)((ofs_tname_bonusType << 3) | ofs_type_bonusType);
			StreamHelper.Save(stream, ofs_item_bonusType);
			StreamHelper.Save(stream, bonusType);
			
			ushort ofs_item_bonusKey;
			ushort ofs_tname_bonusKey = 1548;
			ushort ofs_type_bonusKey = (ushort)4;
			ofs_item_bonusKey = (ushort)((ofs_tname_bonusKey << 3) | ofs_type_bonusKey);
			StreamHelper.Save(stream, ofs_item_bonusKey);
			
			// The length word is the encoded byte count plus 4, so it includes the string's own
			// 4-byte prefix. A reader that does not know this tag can skip exactly past the
			// string. For example, a 5-byte key gives 9.
			uint ofs_len_bonusKey = (uint)(StreamHelper.defaultEncoder_.GetByteCount(bonusKey) + 4);
			StreamHelper.Save(stream, ofs_len_bonusKey);
			StreamHelper.Save(stream, bonusKey);
			
			ushort ofs_item_fbShareObjectId;
			ushort ofs_tname_fbShareObjectId = 7323;
			ushort ofs_type_fbShareObjectId = (ushort)4;
			// 7323 << 3 = 58584, and with type 4 this gives 58588.
			ofs_item_fbShareObjectId = (ushort)((ofs_tname_fbShareObjectId << 3) | ofs_type_fbShareObjectId);
			StreamHelper.Save(stream, ofs_item_fbShareObjectId);
			
			uint ofs_len_fbShareObjectId = (uint)(StreamHelper.defaultEncoder_.GetByteCount(fbShareObjectId) + 4);
			StreamHelper.Save(stream, ofs_len_fbShareObjectId);
			StreamHelper.Save(stream, fbShareObjectId);
			
			ushort ofs_item_starLeagueRewardMoney;
			ushort ofs_tname_starLeagueRewardMoney = 6324;
			ushort ofs_type_starLeagueRewardMoney = (ushort)3;
			// Type 3 marks an 8-byte value. 6324 << 3 = 50592, and with the type this gives 50595.
			ofs_item_starLeagueRewardMoney = (ushort)((ofs_tname_starLeagueRewardMoney << 3) | ofs_type_starLeagueRewardMoney);
			StreamHelper.Save(stream, ofs_item_starLeagueRewardMoney);
			StreamHelper.Save(stream, starLeagueRewardMoney);
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1928474153@@

			return true;
		}
		/// <summary>
		/// Writes only the fixed part, so the output is shorter than GetLength by the whole
		/// optional trailer.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_829522231@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_829522231@@

			StreamHelper.Save(stream, linktoken);
			StreamHelper.Save(stream, state);
			StreamHelper.Save(stream, prize);
			if (!puserId.Save(stream))
			{
				return false;
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1541393672@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1541393672@@

			return true;
		}
		/// <summary>
		/// Each value is read straight into its field. If a read fails, the fields read before it
		/// have already been overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out state, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out prize, bRequareByteOrder))
			{
				return false;
			}
			if (!puserId.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_513548267@@
			byte ofs_count = 0;
			if (!StreamHelper.Load(stream, out ofs_count, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < ofs_count; i++)
			{
				ushort ofs_item = 0;
				if (!StreamHelper.Load(stream, out ofs_item, bRequareByteOrder))
				{
					return false;
				}
				// This reverses the packing in Save. For example, 45810 >> 3 = 5726 and 45810 & 7
				// = 2.
				ushort ofs_tname = (ushort)(ofs_item >> 3);				//上位13bit	変数名
				ushort ofs_type = (ushort)(ofs_item & 0x07);			//下位 3bit	型
				
				// Items are matched by tag, so they can arrive in any order. A known tag is read
				// as its field's own type, whatever the type bits say. A field that is missing
				// from the trailer keeps its current value and is not reset.
				switch (ofs_tname)
				{
					case 5726: //bonusType
					{
						if (!StreamHelper.Load(stream, out bonusType, bRequareByteOrder))
						{
							return false;
						}
					}
					break;
					
					case 1548: //bonusKey
					{
						// The length word is read only to move past it. The string is then read
						// through its own prefix.
						uint tempOfsLen;						
						if (!StreamHelper.Load(stream, out tempOfsLen, bRequareByteOrder))
						{
							return false;
						}
							
						if (!StreamHelper.Load(stream, out bonusKey, bRequareByteOrder))
						{
							return false;
						}
					}
					break;
					
					case 7323: //fbShareObjectId
					{
						uint tempOfsLen;						
						if (!StreamHelper.Load(stream, out tempOfsLen, bRequareByteOrder))
						{
							return false;
						}
							
						if (!StreamHelper.Load(stream, out fbShareObjectId, bRequareByteOrder))
						{
							return false;
						}
					}
					break;
					
					case 6324: //starLeagueRewardMoney
					{
						if (!StreamHelper.Load(stream, out starLeagueRewardMoney, bRequareByteOrder))
						{
							return false;
						}
					}
					break;
				
					
					// This lets a record that carries tags this class doesn't know still load.
					// Types 5 to 7 consume nothing beyond the header.
					default:
					{ // 読み飛ばし
						if (ofs_type == (ushort)0)
						{ // int8
							StreamHelper.Skip(stream, 1);
						}
						else if (ofs_type == (ushort)1)
						{ // int16
							StreamHelper.Skip(stream, 2);
						}
						else if (ofs_type == (ushort)2)
						{ // int32
							StreamHelper.Skip(stream, 4);
						}
						else if (ofs_type == (ushort)3)
						{ // int64
							StreamHelper.Skip(stream, 8);
						}
						else if (ofs_type == (ushort)4)
						{ // string
							int v;
							if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
							{
								return false;
							}
							StreamHelper.Skip(stream, v);
						}
					}
					break;
				}
			} // for文
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_513548267@@


			return true;
		}
		/// <summary>
		/// The four optional fields are left with whatever values they already held.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out state, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out prize, bRequareByteOrder))
			{
				return false;
			}
			if (!puserId.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1047079720@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1047079720@@


			return true;
		}

		public override string ToString()
		{
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_xxxxxxxxxx_2@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_xxxxxxxxxx_2@@

			JsonObjectCollection Json_root = new JsonObjectCollection();
			// If the nested puserId fails to convert, the result is "{}".
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("linktoken", linktoken));
			Json_root.Add(new JsonNumericValue("state", state));
			// The long values prize and starLeagueRewardMoney are written as decimal strings, not
			// JSON numbers, so readers must parse them.
			Json_root.Add(new JsonStringValue("prize", prize.ToString()));
			// If this step fails, the root already holds linktoken, state and prize.
			JsonObjectCollection Json_puserId = new JsonObjectCollection("puserId");
			if (puserId.SaveJSON(Json_puserId) == false)
				return false;
			Json_root.Add(Json_puserId);
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1256203600@@
			Json_root.Add(new JsonNumericValue("bonusType", bonusType));
			Json_root.Add(new JsonStringValue("bonusKey", bonusKey));
			Json_root.Add(new JsonStringValue("fbShareObjectId", fbShareObjectId));
			Json_root.Add(new JsonStringValue("starLeagueRewardMoney", starLeagueRewardMoney.ToString()));
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1256203600@@

			return true;
		}
	} // class LinkPrizeInfo
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
