using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GLS = Telsavex.Quatano.GLSServer;
using Telsavex.Quatano;
using Xunit;

public class ProtocolCodecTests
{
	public static IEnumerable<object[]> MessageTypes()
	{
		// Every concrete IDarMsg with a parameterless constructor, sorted by full name so the
		// theory's cases come in a stable order.
		return typeof(PacketHeader).Assembly.GetTypes()
			.Where(t => typeof(IDarMsg).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
			.OrderBy(t => t.FullName).Select(t => new object[] { t.FullName });
	}

	// Every message in the build: framed with its DAR header, loaded back equal, GetLength equal to the
	// bytes written, and unknown optional fields of each wire kind (1, 2, 4, 8 bytes, length-prefixed) skipped.
	[Theory, MemberData(nameof(MessageTypes))]
	public void MessageRoundTripsThroughItsFrame(string typeName)
	{
		var type = typeof(PacketHeader).Assembly.GetType(typeName);
		var msg = (IDarMsg)Activator.CreateInstance(type);
		int seed = 0;
		Fill(msg, ref seed, 0);

		byte[] frame = Frame(msg);
		var header = new PacketHeader();
		header.InitHeader(frame.Take(PacketHeader.PACKET_HEADER_LEN).ToArray());
		Assert.Equal(msg.GetMessageId(), header.GetPacketMsgId());
		Assert.Equal(frame.Length - PacketHeader.PACKET_HEADER_LEN, header.GetPacketBodyLength());

		byte[] body = WithUnknownOptionals(msg, frame.Skip(PacketHeader.PACKET_HEADER_LEN).ToArray());
		var loaded = (IDarMsg)Activator.CreateInstance(type);
		using (var reader = new BinaryReader(new MemoryStream(body)))
		{
			Assert.True(loaded.Load(reader, false));
			// Load must use up exactly the body, the appended unknown fields included.
			Assert.Equal(body.Length, reader.BaseStream.Position);
		}
		// The two messages are compared through their JSON text.
		Assert.Equal(msg.ToString(), loaded.ToString());
	}

	[Fact]
	public void TruncatedBodyFailsToLoad()
	{
		var msg = new GLS.GMS_ServerListEx_Ans { seqKey = 7 };
		msg.sv_list.Add(new GLS.ServerStatusEx { strIP = "127.0.0.1" });
		byte[] body = Frame(msg).Skip(PacketHeader.PACKET_HEADER_LEN).ToArray();
		// A body six bytes short must make Load return false, not throw.
		using (var reader = new BinaryReader(new MemoryStream(body, 0, body.Length - 6)))
			Assert.False(new GLS.GMS_ServerListEx_Ans().Load(reader, false));
	}

	[Fact]
	public void HeaderWithoutDarPrefixIsRejected()
	{
		byte[] frame = Frame(new GLS.GMS_HeartBeat());
		frame[0] = (byte)'X';
		// A wrong first byte makes InitHeader throw.
		Assert.Throws<Exception>(() => new PacketHeader().InitHeader(frame.Take(PacketHeader.PACKET_HEADER_LEN).ToArray()));
	}

	[Fact]
	public void JsonTextNestsListsAndEscapesStrings()
	{
		var msg = new GLS.GMS_ServerListEx_Ans { seqKey = 7, nLastError = -2 };
		var server = new GLS.ServerStatusEx { nMaxCapacity = 100, nCurCapacity = 3, strIP = "127.0.0.1", nPort = 14300, nKind = 1501, strName = "ESS \"1\"\n", nMajorVer = 1, nMinorVer = 2, nBuildVer1 = 3, nBuildVer2 = 4 };
		// One above 2^53, which a double cannot hold exactly; it appears in the text as a quoted
		// string.
		server.MinorKind.Add(9007199254740993L);
		msg.sv_list.Add(server);
		Assert.Equal("{\"seqKey\":7,\"nLastError\":-2,\"sv_list\":[{\"nMaxCapacity\":100,\"nCurCapacity\":3,\"nCurStatus\":0,"
			+ "\"strIP\":\"127.0.0.1\",\"nPort\":14300,\"nKind\":1501,\"strName\":\"ESS \\\"1\\\"\\n\",\"MinorKind\":[\"9007199254740993\"],"
			+ "\"nMajorVer\":1,\"nMinorVer\":2,\"nBuildVer1\":3,\"nBuildVer2\":4}]}", msg.ToString());
	}

	internal static byte[] Frame(IDarMsg msg)
	{
		var stream = new MemoryStream();
		var writer = new BinaryWriter(stream);
		PacketHeader.MakeHeader(msg, writer);
		msg.Save(writer);
		writer.Flush();
		return stream.ToArray();
	}

	// The optional count byte follows the fixed part (what SaveWithoutOptional writes); raise it and
	// append one field of each wire kind under a field index no message uses.
	static byte[] WithUnknownOptionals(IDarMsg msg, byte[] body)
	{
		var fixedPart = new MemoryStream();
		msg.SaveWithoutOptional(new BinaryWriter(fixedPart));
		// The optional count byte sits right after the fixed part.
		int countAt = (int)fixedPart.Length;
		Assert.True(body.Length > countAt && body.Take(countAt).SequenceEqual(fixedPart.ToArray()), "fixed part is not a prefix of Save");

		var result = new MemoryStream();
		var writer = new BinaryWriter(result);
		writer.Write(body);
		result.Position = countAt;
		// Five more optional fields: four of fixed size and one length-prefixed.
		writer.Write((byte)(body[countAt] + 5));
		result.Position = result.Length;
		foreach (int size in new[] { 1, 2, 4, 8 })
		{
			// A tag is the field index shifted left by 3 with the wire kind in the low three bits;
			// 8191 << 3 = 65528 still fits a ushort, and kinds 0 to 3 stand for 1, 2, 4 and 8
			// bytes.
			writer.Write((ushort)(8191 << 3 | (size == 1 ? 0 : size == 2 ? 1 : size == 4 ? 2 : 3)));
			writer.Write(new byte[size]);
		}
		// Kind 4 is length-prefixed: an int length of 3, then three bytes.
		writer.Write((ushort)(8191 << 3 | 4));
		writer.Write(3);
		writer.Write(new byte[] { 1, 2, 3 });
		return result.ToArray();
	}

	// Gives every public field a distinct non-default value; lists get one element.
	static void Fill(object target, ref int seed, int depth)
	{
		// seed is passed by ref, so values stay distinct across nested messages and list elements.
		foreach (var field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object value = Value(field.FieldType, field.GetValue(target), ref seed, depth);
			if (value != null)
				field.SetValue(target, value);
		}
	}

	static object Value(Type type, object current, ref int seed, int depth)
	{
		++seed;
		// A non-ASCII letter and a quote exercise the string encoding and JSON escaping.
		if (type == typeof(string)) return "s" + seed + "é\"";
		if (type == typeof(bool)) return true;
		if (type.IsEnum) return Enum.ToObject(type, 1);
		if (type.IsPrimitive) return Convert.ChangeType(seed, type);
		// The depth limit stops message types that contain themselves from recursing forever; past
		// it, fields keep their defaults.
		if (depth > 4) return null;
		if (typeof(IDarMsg).IsAssignableFrom(type))
		{
			// An existing instance is filled in place, so objects the constructor created are
			// kept.
			object inner = current ?? Activator.CreateInstance(type);
			Fill(inner, ref seed, depth + 1);
			return inner;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
		{
			var list = (IList)(current ?? Activator.CreateInstance(type));
			object item = Value(type.GetGenericArguments()[0], null, ref seed, depth + 1);
			if (item != null)
				list.Add(item);
			return list;
		}
		return null;
	}
}
