/*
 * Defines three message classes that share one binary layout and one set of methods: a response
 * holding one ChannelInfoList, a response holding seven per-game channel lists, and a message
 * holding a table uid and two dates. Save writes the fixed fields in declaration order, then a
 * one-byte count of tagged optional fields and those fields. Load reads them back in the same
 * order and skips tagged fields it does not recognise by their wire type. The WithoutOptional pair
 * drops the count byte and the tagged fields, so both ends must use that pair. GetLength predicts
 * Save's byte count, and SaveJSON and ToString render the same fields as JSON.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.ESS.HostManager
{
    /// <summary>
    /// Carries seqKey, errorCode and one nested ChannelInfoList. It defines no tagged optional
    /// fields, so Save always writes a zero optional count and Load only ever skips tagged data.
    /// </summary>
    public class GetChannelInfoListAll_Res : IDarMsg
    {
        /// <summary>
        /// The id and name are static, so every instance reports the same pair through GetMessageId
        /// and GetMessageName.
        /// </summary>
        public static uint msgid_ = 2975159446;
        public static string msgname_ = "ESS::HostManager::GetChannelInfoListAll_Res";

        /// <summary>
        /// seqKey and errorCode are the first eight bytes on the wire, written and read in this
        /// order.
        /// </summary>
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// Created with the message and never replaced by the code here. Clear empties it in place,
        /// and Init does not touch it.
        /// </summary>
        public ChannelInfoList infoList = new ChannelInfoList();

        public GetChannelInfoListAll_Res()
        {
            // Init only zeroes the scalars, because the list is already empty from its field
            // initializer.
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
        /// Resets seqKey and errorCode only. Unlike Clear it keeps infoList's contents, so a reused
        /// instance needs Clear to drop earlier entries.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            infoList.Clear();
        }

        /// <summary>
        /// Returns a fresh default instance, so code holding only an IDarMsg can create another
        /// message of the same concrete type, for example before calling Load on it.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetChannelInfoListAll_Res();
        }

        /// <summary>
        /// Sums the bytes Save writes: 4 for seqKey, 4 for errorCode, whatever infoList reports,
        /// and 1 for the optional count byte. With an infoList of length 10 the result is 19, one
        /// byte more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int _nsize = 0;
            _nsize += sizeof(uint);
            _nsize += sizeof(uint);
            _nsize += infoList.GetLength();
            // This byte is the optional count that Save appends after the fixed fields.
            ++_nsize;
            return _nsize;
        }

        /// <summary>
        /// Writes the fields in declaration order. A false from infoList.Save is returned at once,
        /// and the bytes already written stay in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!infoList.Save(stream))
                return false;
            // No optional fields are defined, so the count is zero and no tagged data follows it.
            byte _nOptionalCount = (0);
            StreamHelper.Save(stream, _nOptionalCount);

            return true;
        }

        /// <summary>
        /// Writes the same fixed fields as Save but no count byte. The result must be read with
        /// LoadWithoutOptional, because Load would try to read a count byte that is not there.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (!infoList.Save(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Reads the fields in exactly the order Save writes them and passes bRequareByteOrder
        /// unchanged to every helper and nested Load. On the first failure it returns false, and
        /// the fields loaded so far keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
                return false;
            if (!infoList.Load(stream, bRequareByteOrder))
                return false;
            // Count of tagged fields that follow. Because it is a byte, there can be at most 255
            // of them. All of them are consumed so the stream ends up just past this message.
            byte _nOptionalCount = 0;
            if (!StreamHelper.Load(stream, out _nOptionalCount, bRequareByteOrder))
                return false;

            for (uint i = 0; i < _nOptionalCount; ++i)
            {
                // Each tagged field starts with a 16-bit tag whose low three bits give the wire
                // type. This class keeps no optional field, so the wire type alone decides how
                // much to skip.
                ushort tagInfo = 0;
                if (!StreamHelper.Load(stream, out tagInfo, bRequareByteOrder))
                    return false;
                // Wire types 0 to 3 map to fixed widths of 1, 2, 4 and 8 bytes, and type 4 is
                // length-prefixed.
                ushort wireType = (ushort)(tagInfo & 7);

                if (wireType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                    continue;
                }
                if (wireType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                    continue;
                }
                if (wireType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                    continue;
                }
                if (wireType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                    continue;
                }
                if (wireType == 4)
                {
                    // For type 4 an Int32 length is read and that many bytes are skipped. For a
                    // field in the layout GetChannelInfoListAll2_Res.Save uses, this length is the
                    // size value, so a size of 4 skips just the count of an empty list.
                    Int32 _nStrLen = 0;
                    if (!StreamHelper.Load(stream, out _nStrLen, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, _nStrLen);
                    continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Counterpart of SaveWithoutOptional: it reads the fixed fields and stops without
        /// expecting a count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
                return false;
            if (!infoList.Load(stream, bRequareByteOrder))
                return false;

            return true;
        }

        /// <summary>
        /// Builds a JSON object through SaveJSON and returns the text {} if any nested SaveJSON
        /// reports failure, so a partly built object is never returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// Adds the two numbers and then infoList as a child object named infoList. If the nested
        /// call fails, the entries already added to Json_root remain there.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            JsonObjectCollection infoListJsonObject = new JsonObjectCollection("infoList");
            if (!infoList.SaveJSON(infoListJsonObject))
                return false;
            Json_root.Add(infoListJsonObject);
            return true;
        }
    }
    /// <summary>
    /// Carries seqKey, errorCode and seven channel lists. The first four are fixed fields, each
    /// written as an Int32 count followed by its elements. The last three are tagged optional
    /// fields, which a reader that does not recognise them can skip by wire type.
    /// </summary>
    public class GetChannelInfoListAll2_Res : IDarMsg
    {
        /// <summary>
        /// Static id and name shared by all instances, returned by GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 3990918249;
        public static string msgname_ = "ESS::HostManager::GetChannelInfoListAll2_Res";

        public uint seqKey;
        public uint errorCode;
        public List<HoldemChannelInfo> holdemChannelList = new List<HoldemChannelInfo>();
        public List<BlackjackChannelInfo> BlackjackChannelList = new List<BlackjackChannelInfo>();
        public List<BaccaratChannelInfo> BaccaratChannelList = new List<BaccaratChannelInfo>();
        public List<SlotChannelInfo> slotChannelList = new List<SlotChannelInfo>();
        /// <summary>
        /// From this list on, the lists travel as tagged optional fields after the count byte, not
        /// as fixed fields.
        /// </summary>
        public List<HoldemPineAppleChannelInfo> holdemPineAppleChannelList = new List<HoldemPineAppleChannelInfo>();
        public List<BlackjackRoundChannelInfo> blackjackRoundChannelList = new List<BlackjackRoundChannelInfo>();
        public List<BlackjackMegaChannelInfo> blackjackMegaChannelList = new List<BlackjackMegaChannelInfo>();

        public GetChannelInfoListAll2_Res()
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
        /// Resets only the two scalars. The seven lists keep their entries until Clear runs.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }

        /// <summary>
        /// Empties every list in place as well as zeroing the scalars, which is what a reused
        /// instance needs before Load, because Load appends.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            holdemChannelList.Clear();
            BlackjackChannelList.Clear();
            BaccaratChannelList.Clear();
            slotChannelList.Clear();
            holdemPineAppleChannelList.Clear();
            blackjackRoundChannelList.Clear();
            blackjackMegaChannelList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetChannelInfoListAll2_Res();
        }

        /// <summary>
        /// Adds 8 bytes for the scalars, and an Int32 count plus element lengths for each of the
        /// four fixed lists. It then adds one count byte, and for each tagged list 2 bytes of tag,
        /// 4 of size, 4 of count and the element lengths. With every list empty that gives 8 + 16 +
        /// 1 + 30 = 55 bytes, which matches what Save writes.
        /// </summary>
        public int GetLength()
        {
            int _nsize = 0;
            _nsize += sizeof(uint);
            _nsize += sizeof(uint);
            _nsize += sizeof(Int32);
            for (int i = 0; i < holdemChannelList.Count; ++i)
            {
                _nsize += holdemChannelList[i].GetLength();
            }
            _nsize += sizeof(Int32);
            for (int i = 0; i < BlackjackChannelList.Count; ++i)
            {
                _nsize += BlackjackChannelList[i].GetLength();
            }
            _nsize += sizeof(Int32);
            for (int i = 0; i < BaccaratChannelList.Count; ++i)
            {
                _nsize += BaccaratChannelList[i].GetLength();
            }
            _nsize += sizeof(Int32);
            for (int i = 0; i < slotChannelList.Count; ++i)
            {
                _nsize += slotChannelList[i].GetLength();
            }
            // The optional count byte, written once before the three tagged fields.
            ++_nsize; //optional
            // Tag, size and count for holdemPineAppleChannelList. The same three widths repeat for
            // the next two tagged lists.
            _nsize += sizeof(ushort); //optional
            _nsize += sizeof(uint); //optional
            _nsize += sizeof(int); //optional
            for (int i = 0; i < holdemPineAppleChannelList.Count; ++i)
            {
                _nsize += holdemPineAppleChannelList[i].GetLength();
            }
            _nsize += sizeof(ushort); //optional
            _nsize += sizeof(uint); //optional
            _nsize += sizeof(int); //optional
            for (int i = 0; i < blackjackRoundChannelList.Count; ++i)
            {
                _nsize += blackjackRoundChannelList[i].GetLength();
            }
            _nsize += sizeof(ushort); //optional
            _nsize += sizeof(uint); //optional
            _nsize += sizeof(int); //optional
            for (int i = 0; i < blackjackMegaChannelList.Count; ++i)
            {
                _nsize += blackjackMegaChannelList[i].GetLength();
            }
            return _nsize;
        }

        /// <summary>
        /// Writes the fixed part, then the count 3 and the three tagged lists, each as tag, size,
        /// Int32 count and elements. If any element's Save fails it returns false with the stream
        /// partly written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            // The count written here decides how many elements Load reads back, so it must match
            // the number of elements saved.
            Int32 holdemChannelListCount = holdemChannelList.Count;
            StreamHelper.Save(stream, holdemChannelListCount);
            for (int i = 0; i < holdemChannelListCount; ++i)
            {
                if (!holdemChannelList[i].Save(stream))
                    return false;
            }
            Int32 BlackjackChannelListCount = BlackjackChannelList.Count;
            StreamHelper.Save(stream, BlackjackChannelListCount);
            for (int i = 0; i < BlackjackChannelListCount; ++i)
            {
                if (!BlackjackChannelList[i].Save(stream))
                    return false;
            }
            Int32 BaccaratChannelListCount = BaccaratChannelList.Count;
            StreamHelper.Save(stream, BaccaratChannelListCount);
            for (int i = 0; i < BaccaratChannelListCount; ++i)
            {
                if (!BaccaratChannelList[i].Save(stream))
                    return false;
            }
            Int32 slotChannelListCount = slotChannelList.Count;
            StreamHelper.Save(stream, slotChannelListCount);
            for (int i = 0; i < slotChannelListCount; ++i)
            {
                if (!slotChannelList[i].Save(stream))
                    return false;
            }
            // Must equal the number of tagged fields written below, because Load reads exactly
            // this many tags. A tagged list added without raising it would leave its bytes unread.
            byte _nOptionalCount = 3;
            StreamHelper.Save(stream, _nOptionalCount);
            // The tag packs the field id in its upper bits and the wire type in the low three.
            // 2252 is 281 shifted left by 3 plus wire type 4, and 281 is the id the Load switch
            // matches.
            ushort ID_holdemPineAppleChannelList = 2252;
            StreamHelper.Save(stream, ID_holdemPineAppleChannelList);
            // The size starts at 4 to cover the Int32 count written after it, then adds each
            // element's GetLength. It counts neither the tag nor itself. Two elements of lengths
            // 20 and 30 give 54.
            uint ID_holdemPineAppleChannelListSize = 4;
            for (int i = 0; i < holdemPineAppleChannelList.Count; ++i)
                ID_holdemPineAppleChannelListSize += (uint)holdemPineAppleChannelList[i].GetLength();
            StreamHelper.Save(stream, ID_holdemPineAppleChannelListSize);
            Int32 holdemPineAppleChannelListCount = holdemPineAppleChannelList.Count;
            StreamHelper.Save(stream, holdemPineAppleChannelListCount);
            for (int i = 0; i < holdemPineAppleChannelListCount; ++i)
            {
                if (!holdemPineAppleChannelList[i].Save(stream))
                    return false;
            }
            // 36924 is id 4615 shifted left by 3 plus wire type 4, matching the second case in
            // Load.
            ushort ID_blackjackRoundChannelList = 36924;
            StreamHelper.Save(stream, ID_blackjackRoundChannelList);
            uint ID_blackjackRoundChannelListSize = 4;
            for (int i = 0; i < blackjackRoundChannelList.Count; ++i)
                ID_blackjackRoundChannelListSize += (uint)blackjackRoundChannelList[i].GetLength();
            StreamHelper.Save(stream, ID_blackjackRoundChannelListSize);
            Int32 blackjackRoundChannelListCount = blackjackRoundChannelList.Count;
            StreamHelper.Save(stream, blackjackRoundChannelListCount);
            for (int i = 0; i < blackjackRoundChannelListCount; ++i)
            {
                if (!blackjackRoundChannelList[i].Save(stream))
                    return false;
            }
            // 26716 is id 3339 shifted left by 3 plus wire type 4, matching the third case in
            // Load.
            ushort ID_blackjackMegaChannelList = 26716;
            StreamHelper.Save(stream, ID_blackjackMegaChannelList);
            uint ID_blackjackMegaChannelListSize = 4;
            for (int i = 0; i < blackjackMegaChannelList.Count; ++i)
                ID_blackjackMegaChannelListSize += (uint)blackjackMegaChannelList[i].GetLength();
            StreamHelper.Save(stream, ID_blackjackMegaChannelListSize);
            Int32 blackjackMegaChannelListCount = blackjackMegaChannelList.Count;
            StreamHelper.Save(stream, blackjackMegaChannelListCount);
            for (int i = 0; i < blackjackMegaChannelListCount; ++i)
            {
                if (!blackjackMegaChannelList[i].Save(stream))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Writes only the four fixed lists. The count byte and the three tagged lists are left
        /// out, so those lists never reach the reader, and the result must be read with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            Int32 holdemChannelListCount = holdemChannelList.Count;
            StreamHelper.Save(stream, holdemChannelListCount);
            for (int i = 0; i < holdemChannelListCount; ++i)
            {
                if (!holdemChannelList[i].Save(stream))
                    return false;
            }
            Int32 BlackjackChannelListCount = BlackjackChannelList.Count;
            StreamHelper.Save(stream, BlackjackChannelListCount);
            for (int i = 0; i < BlackjackChannelListCount; ++i)
            {
                if (!BlackjackChannelList[i].Save(stream))
                    return false;
            }
            Int32 BaccaratChannelListCount = BaccaratChannelList.Count;
            StreamHelper.Save(stream, BaccaratChannelListCount);
            for (int i = 0; i < BaccaratChannelListCount; ++i)
            {
                if (!BaccaratChannelList[i].Save(stream))
                    return false;
            }
            Int32 slotChannelListCount = slotChannelList.Count;
            StreamHelper.Save(stream, slotChannelListCount);
            for (int i = 0; i < slotChannelListCount; ++i)
            {
                if (!slotChannelList[i].Save(stream))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed part, then the tagged fields in whatever order they arrive. Elements are
        /// appended to the existing lists, so an instance reused without Clear keeps its earlier
        /// entries ahead of the new ones. A negative count reads no elements.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
                return false;
            Int32 _nholdemChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nholdemChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nholdemChannelListCount; ++i)
            {
                HoldemChannelInfo holdemChannelList_ = new HoldemChannelInfo();
                if (!holdemChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                holdemChannelList.Add(holdemChannelList_);
            }
            Int32 _nBlackjackChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nBlackjackChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nBlackjackChannelListCount; ++i)
            {
                BlackjackChannelInfo BlackjackChannelList_ = new BlackjackChannelInfo();
                if (!BlackjackChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                BlackjackChannelList.Add(BlackjackChannelList_);
            }
            Int32 _nBaccaratChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nBaccaratChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nBaccaratChannelListCount; ++i)
            {
                BaccaratChannelInfo BaccaratChannelList_ = new BaccaratChannelInfo();
                if (!BaccaratChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                BaccaratChannelList.Add(BaccaratChannelList_);
            }
            Int32 _nslotChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nslotChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nslotChannelListCount; ++i)
            {
                SlotChannelInfo slotChannelList_ = new SlotChannelInfo();
                if (!slotChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                slotChannelList.Add(slotChannelList_);
            }
            // Byte count of the tagged fields that follow, at most 255.
            byte _nOptionalCount = 0;
            if (!StreamHelper.Load(stream, out _nOptionalCount, bRequareByteOrder))
                return false;

            for (uint i = 0; i < _nOptionalCount; ++i)
            {
                ushort tagInfo = 0;
                if (!StreamHelper.Load(stream, out tagInfo, bRequareByteOrder))
                    return false;
                // Splits the tag: the upper thirteen bits are the field id that chooses the case
                // below, and the low three bits are the wire type, used only for ids not handled
                // here.
                ushort id = (ushort)(tagInfo >> 3);
                ushort wireType = (ushort)(tagInfo & 7);

                switch (id)
                {
                    // Known ids are parsed by their own layout, whatever their wire type says.
                    case 281: //holdemPineAppleChannelList
                        {
                            // The size is read only to move past it. The elements are then parsed
                            // one by one from the count that follows.
                            uint ID_holdemPineAppleChannelListSize = 0;
                            if (!StreamHelper.Load(stream, out ID_holdemPineAppleChannelListSize, bRequareByteOrder))
                                return false;

                            Int32 _nholdemPineAppleChannelListCount = 0;
                            if (!StreamHelper.Load(stream, out _nholdemPineAppleChannelListCount, bRequareByteOrder))
                                return false;
                            for (int k = 0; k < _nholdemPineAppleChannelListCount; ++k)
                            {
                                HoldemPineAppleChannelInfo holdemPineAppleChannelList_ = new HoldemPineAppleChannelInfo();
                                if (!holdemPineAppleChannelList_.Load(stream, bRequareByteOrder))
                                    return false;
                                holdemPineAppleChannelList.Add(holdemPineAppleChannelList_);
                            }
                        }
                        break;
                    // Same layout as the case above: size, Int32 count, then elements appended to
                    // the list.
                    case 4615: // blackjackRoundChannelList
                        {

                            uint ID_blackjackRoundChannelListSize = 0;
                            if (!StreamHelper.Load(stream, out ID_blackjackRoundChannelListSize, bRequareByteOrder))
                                return false;
                               
                            Int32 _nblackjackRoundChannelListCount = 0;
                            if (!StreamHelper.Load(stream, out _nblackjackRoundChannelListCount, bRequareByteOrder))
                                return false;

                            for (int k = 0; k < _nblackjackRoundChannelListCount; ++k)
                            {
                                BlackjackRoundChannelInfo blackjackRoundChannelList_ = new BlackjackRoundChannelInfo();
                                if (!blackjackRoundChannelList_.Load(stream, bRequareByteOrder))
                                    return false;
                                blackjackRoundChannelList.Add(blackjackRoundChannelList_);
                            }
                        }
                        break;
                    // Third known id, also read as size, count and elements into its list.
                    case 3339: // blackjackMegaChannelList
                        {
                            uint ID_blackjackMegaChannelListSize = 0;
                            if (!StreamHelper.Load(stream, out ID_blackjackMegaChannelListSize, bRequareByteOrder))
                                return false;
                                
                            Int32 _nblackjackMegaChannelListCount = 0;
                            if (!StreamHelper.Load(stream, out _nblackjackMegaChannelListCount, bRequareByteOrder))
                                return false;

                            for (int k = 0; k < _nblackjackMegaChannelListCount; ++k)
                            {
                                BlackjackMegaChannelInfo blackjackMegaChannelList_ = new BlackjackMegaChannelInfo();
                                if (!blackjackMegaChannelList_.Load(stream, bRequareByteOrder))
                                    return false;
                                blackjackMegaChannelList.Add(blackjackMegaChannelList_);
                            }
                        }
                        break;
                    // An id not handled here is skipped by wire type, as in
                    // GetChannelInfoListAll_Res.Load, so a sender with extra tagged fields can
                    // still be read.
                    default:
                        {
                            // Each continue goes straight to the next tag of the outer for loop.
                            if (wireType == 0)
                            {
                                StreamHelper.Skip(stream, 1);
                                continue;
                            }
                            if (wireType == 1)
                            {
                                StreamHelper.Skip(stream, 2);
                                continue;
                            }
                            if (wireType == 2)
                            {
                                StreamHelper.Skip(stream, 4);
                                continue;
                            }
                            if (wireType == 3)
                            {
                                StreamHelper.Skip(stream, 8);
                                continue;
                            }
                            if (wireType == 4)
                            {
                                // For length-prefixed fields, this Int32 sits where Save writes
                                // the size, so skipping that many bytes lands on the next tag.
                                Int32 _nStrLen = 0;
                                if (!StreamHelper.Load(stream, out _nStrLen, bRequareByteOrder))
                                    return false;
                                StreamHelper.Skip(stream, _nStrLen);
                                continue;
                            }
                        }
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads only the fixed part, matching SaveWithoutOptional. The tagged lists are left as
        /// they were, and the fixed lists are appended to as in Load.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
                return false;
            Int32 _nholdemChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nholdemChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nholdemChannelListCount; ++i)
            {
                HoldemChannelInfo holdemChannelList_ = new HoldemChannelInfo();
                if (!holdemChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                holdemChannelList.Add(holdemChannelList_);
            }
            Int32 _nBlackjackChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nBlackjackChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nBlackjackChannelListCount; ++i)
            {
                BlackjackChannelInfo BlackjackChannelList_ = new BlackjackChannelInfo();
                if (!BlackjackChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                BlackjackChannelList.Add(BlackjackChannelList_);
            }
            Int32 _nBaccaratChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nBaccaratChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nBaccaratChannelListCount; ++i)
            {
                BaccaratChannelInfo BaccaratChannelList_ = new BaccaratChannelInfo();
                if (!BaccaratChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                BaccaratChannelList.Add(BaccaratChannelList_);
            }
            Int32 _nslotChannelListCount = 0;
            if (!StreamHelper.Load(stream, out _nslotChannelListCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < _nslotChannelListCount; ++i)
            {
                SlotChannelInfo slotChannelList_ = new SlotChannelInfo();
                if (!slotChannelList_.Load(stream, bRequareByteOrder))
                    return false;
                slotChannelList.Add(slotChannelList_);
            }

            return true;
        }

        /// <summary>
        /// Same JSON path as the other messages: {} is returned if any element's SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// Emits all seven lists, tagged or not, as named JSON arrays of objects in field order,
        /// even when a list is empty. The first element whose SaveJSON fails stops it with false.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            JsonArrayCollection holdemChannelList_JsonArray = new JsonArrayCollection("holdemChannelList");
            for (int i = 0; i < holdemChannelList.Count; ++i)
            {
                JsonObjectCollection holdemChannelList_JsonObject = new JsonObjectCollection();
                if (!holdemChannelList[i].SaveJSON(holdemChannelList_JsonObject))
                    return false;
                holdemChannelList_JsonArray.Add(holdemChannelList_JsonObject);
            }
            Json_root.Add(holdemChannelList_JsonArray);
            JsonArrayCollection BlackjackChannelList_JsonArray = new JsonArrayCollection("BlackjackChannelList");
            for (int i = 0; i < BlackjackChannelList.Count; ++i)
            {
                JsonObjectCollection BlackjackChannelList_JsonObject = new JsonObjectCollection();
                if (!BlackjackChannelList[i].SaveJSON(BlackjackChannelList_JsonObject))
                    return false;
                BlackjackChannelList_JsonArray.Add(BlackjackChannelList_JsonObject);
            }
            Json_root.Add(BlackjackChannelList_JsonArray);
            JsonArrayCollection BaccaratChannelList_JsonArray = new JsonArrayCollection("BaccaratChannelList");
            for (int i = 0; i < BaccaratChannelList.Count; ++i)
            {
                JsonObjectCollection BaccaratChannelList_JsonObject = new JsonObjectCollection();
                if (!BaccaratChannelList[i].SaveJSON(BaccaratChannelList_JsonObject))
                    return false;
                BaccaratChannelList_JsonArray.Add(BaccaratChannelList_JsonObject);
            }
            Json_root.Add(BaccaratChannelList_JsonArray);
            JsonArrayCollection slotChannelList_JsonArray = new JsonArrayCollection("slotChannelList");
            for (int i = 0; i < slotChannelList.Count; ++i)
            {
                JsonObjectCollection slotChannelList_JsonObject = new JsonObjectCollection();
                if (!slotChannelList[i].SaveJSON(slotChannelList_JsonObject))
                    return false;
                slotChannelList_JsonArray.Add(slotChannelList_JsonObject);
            }
            Json_root.Add(slotChannelList_JsonArray);
            JsonArrayCollection holdemPineAppleChannelList_JsonArray = new JsonArrayCollection("holdemPineAppleChannelList");
            for (int i = 0; i < holdemPineAppleChannelList.Count; ++i)
            {
                JsonObjectCollection holdemPineAppleChannelList_JsonObject = new JsonObjectCollection();
                if (!holdemPineAppleChannelList[i].SaveJSON(holdemPineAppleChannelList_JsonObject))
                    return false;
                holdemPineAppleChannelList_JsonArray.Add(holdemPineAppleChannelList_JsonObject);
            }
            Json_root.Add(holdemPineAppleChannelList_JsonArray);
            JsonArrayCollection blackjackRoundChannelList_JsonArray = new JsonArrayCollection("blackjackRoundChannelList");
            for (int i = 0; i < blackjackRoundChannelList.Count; ++i)
            {
                JsonObjectCollection blackjackRoundChannelList_JsonObject = new JsonObjectCollection();
                if (!blackjackRoundChannelList[i].SaveJSON(blackjackRoundChannelList_JsonObject))
                    return false;
                blackjackRoundChannelList_JsonArray.Add(blackjackRoundChannelList_JsonObject);
            }
            Json_root.Add(blackjackRoundChannelList_JsonArray);
            JsonArrayCollection blackjackMegaChannelList_JsonArray = new JsonArrayCollection("blackjackMegaChannelList");
            for (int i = 0; i < blackjackMegaChannelList.Count; ++i)
            {
                JsonObjectCollection blackjackMegaChannelList_JsonObject = new JsonObjectCollection();
                if (!blackjackMegaChannelList[i].SaveJSON(blackjackMegaChannelList_JsonObject))
                    return false;
                blackjackMegaChannelList_JsonArray.Add(blackjackMegaChannelList_JsonObject);
            }
            Json_root.Add(blackjackMegaChannelList_JsonArray);
            return true;
        }
    }
    /// <summary>
    /// Carries seqKey, a 64-bit tableUid and two nested Date values. Like GetChannelInfoListAll_Res
    /// it defines no tagged fields, so its optional count is always zero.
    /// </summary>
    public class GetDailyTableRecord_Req : IDarMsg
    {
        public static uint msgid_ = 1231440963;
        public static string msgname_ = "ESS::HostManager::GetDailyTableRecord_Req";

        public uint seqKey;
        public Int64 tableUid;
        /// <summary>
        /// Both dates are created with the message and cleared in place by Clear. Init does not
        /// touch them.
        /// </summary>
        public Date startDate = new Date();
        public Date endDate = new Date();

        public GetDailyTableRecord_Req()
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
            seqKey = 0;
            tableUid = 0;
        }

        /// <summary>
        /// Zeroes the scalars and clears both dates in place, unlike Init, which only zeroes the
        /// scalars.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            tableUid = 0;
            startDate.Clear();
            endDate.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetDailyTableRecord_Req();
        }

        /// <summary>
        /// Adds 4 for seqKey, 8 for tableUid, each Date's own length and 1 for the optional count
        /// byte. If each Date reported 8 bytes the total would be 29.
        /// </summary>
        public int GetLength()
        {
            int _nsize = 0;
            _nsize += sizeof(uint);
            _nsize += sizeof(Int64);
            _nsize += startDate.GetLength();
            _nsize += endDate.GetLength();
            ++_nsize;
            return _nsize;
        }

        /// <summary>
        /// startDate is written before endDate, and Load reads them in that same order. Changing
        /// the order on only one side would swap the two dates.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, tableUid);
            if (!startDate.Save(stream))
                return false;
            if (!endDate.Save(stream))
                return false;
            byte _nOptionalCount = (0);
            StreamHelper.Save(stream, _nOptionalCount);

            return true;
        }

        /// <summary>
        /// Same fixed fields without the count byte, to be read only with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, tableUid);
            if (!startDate.Save(stream))
                return false;
            if (!endDate.Save(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Reads the fixed fields, then skips every tagged field by wire type as
        /// GetChannelInfoListAll_Res.Load does, since this class keeps none.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
                return false;
            if (!startDate.Load(stream, bRequareByteOrder))
                return false;
            if (!endDate.Load(stream, bRequareByteOrder))
                return false;
            byte _nOptionalCount = 0;
            if (!StreamHelper.Load(stream, out _nOptionalCount, bRequareByteOrder))
                return false;

            // Each pass reads one 16-bit tag and skips 1, 2, 4 or 8 bytes for wire types 0 to 3,
            // or an Int32-prefixed length for type 4.
            for (uint i = 0; i < _nOptionalCount; ++i)
            {
                ushort tagInfo = 0;
                if (!StreamHelper.Load(stream, out tagInfo, bRequareByteOrder))
                    return false;
                ushort wireType = (ushort)(tagInfo & 7);

                if (wireType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                    continue;
                }
                if (wireType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                    continue;
                }
                if (wireType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                    continue;
                }
                if (wireType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                    continue;
                }
                if (wireType == 4)
                {
                    Int32 _nStrLen = 0;
                    if (!StreamHelper.Load(stream, out _nStrLen, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, _nStrLen);
                    continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed fields in Save's order and expects no count byte after them.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
                return false;
            if (!startDate.Load(stream, bRequareByteOrder))
                return false;
            if (!endDate.Load(stream, bRequareByteOrder))
                return false;

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// tableUid is written as a decimal string through ToString, while seqKey stays a JSON
        /// number. Each Date is added as a named child object, and a failure in either returns
        /// false.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
            JsonObjectCollection startDateJsonObject = new JsonObjectCollection("startDate");
            if (!startDate.SaveJSON(startDateJsonObject))
                return false;
            Json_root.Add(startDateJsonObject);
            JsonObjectCollection endDateJsonObject = new JsonObjectCollection("endDate");
            if (!endDate.SaveJSON(endDateJsonObject))
                return false;
            Json_root.Add(endDateJsonObject);
            return true;
        }
    }
}
