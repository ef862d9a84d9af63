/*
 * Builds and parses the fixed 12-byte header that precedes a message body: three check characters,
 * a flags byte, a 32-bit body length and a 32-bit message id. MakeHeader writes a header from the
 * current machine's byte order and VERSION. InitHeader validates a received header, then uses its
 * flags byte to decide whether the length and id need their bytes swapped.
 */
using System;
using System.IO;

namespace Telsavex.Quatano
{
	public class PacketHeader
	{
		public const int PACKET_HEADER_CHECK_LEN = 3;
		public const int PACKET_HEADER_RESERVED_LEN = 1;
		public const int PACKET_HEADER_BODY_LEN = 4;
		public const int PACKET_HEADER_MSGID_LEN = 4;
		/// <summary>
		/// 3 + 1 + 4 + 4 = 12 bytes.
		/// </summary>
		public const int PACKET_HEADER_LEN = (PACKET_HEADER_CHECK_LEN + PACKET_HEADER_RESERVED_LEN + PACKET_HEADER_BODY_LEN + PACKET_HEADER_MSGID_LEN);

		public void InitHeader(byte[] header)
		{
			if (header.Length != PacketHeader.PACKET_HEADER_LEN)
				throw new Exception("InitHeader: packet header length check fail. length(" + header.Length + ")");

			MemoryStream stream = new MemoryStream(header);
			BinaryReader br = new BinaryReader(stream);

			arrCheck_ = br.ReadChars(PACKET_HEADER_CHECK_LEN);
			reserved_ = br.ReadByte();

			// Any other prefix is rejected with an exception before the length and id are read.
			if (arrCheck_[0] != 'D' || arrCheck_[1] != 'A' || arrCheck_[2] != 'R')
				throw new Exception("InitHeader: prifix check fail. prifix(" + arrCheck_[0] + arrCheck_[1] + arrCheck_[2] + ")");

			bodyLength_ = br.ReadInt32();
			msgid_ = br.ReadUInt32();

			// A header from a machine of the other byte order has its length and id reversed, so
			// later code sees native values.
			if (PacketHeader.GetSystemEndianType() != GetPacketEndianType())
			{
				StreamHelper.ChangeByteOrder(ref bodyLength_);
				StreamHelper.ChangeByteOrder(ref msgid_);
			}
		}

		public static void MakeHeader(IDarMsg msg, BinaryWriter bw)
		{
			bw.Write('D');
			bw.Write('A');
			bw.Write('R');

			byte reservedByte = 0;
			// Bit 0x80 marks a big-endian sender and the low three bits carry the version. On a
			// little-endian machine the byte ends up as 0x02.
			if (PacketHeader.GetSystemEndianType() == EndianType.BigEndian)
				reservedByte |= 0x80;

			// VERSION을 0으로 초기화 해줌...이전꺼 지움.
			reservedByte &= 0xf8;

			// 버전 세팅.
			reservedByte |= PacketHeader.VERSION;

			bw.Write(reservedByte);
			bw.Write(msg.GetLength());
			bw.Write(msg.GetMessageId());
		}

		public static void MakeHeader(UInt32 msgid
									, int length
									, BinaryWriter bw)
		{
			bw.Write('D');
			bw.Write('A');
			bw.Write('R');

			byte reservedByte = 0;
			if (PacketHeader.GetSystemEndianType() == EndianType.BigEndian)
				reservedByte |= 0x80;

			// VERSION을 0으로 초기화 해줌...이전꺼 지움.
			reservedByte &= 0xf8;

			// 버전 세팅.
			reservedByte |= PacketHeader.VERSION;

			bw.Write(reservedByte);
			bw.Write(length);
			bw.Write(msgid);
		}

		public int GetPacketBodyLength() { return bodyLength_; }
		public UInt32 GetPacketMsgId() { return msgid_; }

		public EndianType GetPacketEndianType()
		{
			if ((reserved_ & 0x80) == 0)
				return EndianType.LittleEndian;
			
			return EndianType.BigEndian;
		}

		// 0~7
		public int GetVERSION()
		{
			int nVer = (reserved_ & 7);
			return nVer;
		}

		public static EndianType GetSystemEndianType()
		{
			if (BitConverter.IsLittleEndian)
				return EndianType.LittleEndian;
			
			return EndianType.BigEndian;
		}

		public static int GetSystemVERSION()
		{
			return VERSION;
		}

		public const byte VERSION = 0x02;
		byte reserved_;
		char[] arrCheck_ = new char[PacketHeader.PACKET_HEADER_CHECK_LEN];
		int bodyLength_;
		UInt32 msgid_;
	}
}
