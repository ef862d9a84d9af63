/*
 * Defines a request message that carries a reply sequence key and a shop display id, and converts
 * it to binary and to JSON. Save writes seqKey, then shopDisplayId, then an option count of zero.
 * Load reads the fields in that same order and then skips over any option records it finds. The
 * WithoutOptional pair leaves out the count byte, so each writer must be read back by its matching
 * reader. GetLength gives the size of the Save form, and ToString shows the fields as JSON through
 * SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
  public class GetJallezaShopInfo_Req : IDarMsg {
    public static uint msgid_ = 2110188267;
    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJallezaShopInfo_Req";
    public uint seqKey;  // 회신key (통신ID::SEQ)
    public string shopDisplayId;  // 상점 디스플레이 아이디

    public GetJallezaShopInfo_Req() {Init();}
    public uint GetMessageId() {return msgid_;}
    public string GetMessageName() {return msgname_;}
    public void Init() {
      seqKey = 0;
      shopDisplayId = string.Empty;
    }
    public void Clear() {
      seqKey = 0;
      shopDisplayId = string.Empty;
    }
    public IDarMsg NewInstance () {return new GetJallezaShopInfo_Req();}
    /// <summary>
    /// Adds 4 for seqKey, 4 more, the encoded byte count of the id, and 1 for the option count. If
    /// the id encodes to 3 bytes, the total is 12.
    /// </summary>
    public int GetLength () {
      int dataNum = 0;
      dataNum += 4;
      dataNum += 4;
      dataNum += StreamHelper.defaultEncoder_.GetByteCount(shopDisplayId);
      dataNum += 1;
      return dataNum;
    }
    // 직렬화 함수
    public bool Save (BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, shopDisplayId);
      byte OptionCount = 0;
      // The zero count tells Load that no option records follow.
      StreamHelper.Save(stream, OptionCount);
      return true;
    }
    public bool SaveWithoutOptional (BinaryWriter stream) {
      StreamHelper.Save(stream, seqKey);
      StreamHelper.Save(stream, shopDisplayId);
      return true;
    }
    public bool Load (BinaryReader stream, bool bRequareByteOrder) {
      // 원소 분석
      if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
      if (!StreamHelper.Load(stream, out shopDisplayId, bRequareByteOrder)) { return false; }
      byte OptionCount = 0;
      if (!StreamHelper.Load(stream, out OptionCount, bRequareByteOrder)) { return false; }
      for (uint i = 0; i < OptionCount; ++i) {
        ushort OptionData = 0;
        if (!StreamHelper.Load(stream, out OptionData, bRequareByteOrder)) { return false; }
        // The low three bits of each option header choose how many bytes to skip. For example,
        // header 0x0013 gives type 3, so 8 bytes are skipped. Types 5 to 7 skip nothing.
        ushort Type = (ushort)(OptionData & 0x0007);
        if (Type == 0) { // types::var8_t
          StreamHelper.Skip(stream, 1);
        } else if (Type == 1) { // types::var16_t
          StreamHelper.Skip(stream, 2);
        } else if (Type == 2) { // types::var32_t
          StreamHelper.Skip(stream, 4);
        } else if (Type == 3) { // types::var64_t
          StreamHelper.Skip(stream, 8);
        } else if (Type == 4) { // types::bytes_t
          int Length = 0;
          // The length is read before skipping; if the stream ends here, Load returns false.
          if (!StreamHelper.Load(stream, out Length, bRequareByteOrder)) { return false; }
          StreamHelper.Skip(stream, Length);
        }
      }
      return true;
    }
    public bool LoadWithoutOptional (BinaryReader stream, bool bRequareByteOrder) {
      if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
      if (!StreamHelper.Load(stream, out shopDisplayId, bRequareByteOrder)) { return false; }
      return true;
    }

    // console.log 마냥 JSON으로 변환해 표시한다.
    public override string ToString() {
      // 변환!
      JsonObjectCollection json_root = new JsonObjectCollection();
      if (!SaveJSON(json_root)) { return "{}"; }
      return json_root.ToString();
    }
    public bool SaveJSON(JsonObjectCollection Json_root) {
      // The cast to long keeps the full uint range of seqKey.
      Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
      Json_root.Add(new JsonStringValue("shopDisplayId", shopDisplayId));
      return true;
    }
  }
}
