// Stand-in for the game's servers: the project's DAR framing (PacketHeader + msg.Save) and the msgid → message class table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Telsavex.Quatano;

namespace Servers
{
	public static class Wire
	{
		static Dictionary<uint, Type> byId;
		static Dictionary<string, List<Type>> byName;

		/// <summary>
		/// Every IDarMsg class of the project's assembly, by its static msgid_ (as ClientManager reads it).
		/// </summary>
		static void Build()
		{
			if (byId != null)
				return;
			var ids = new Dictionary<uint, Type>();
			var names = new Dictionary<string, List<Type>>();
			Type[] types;
			try
			{
				types = typeof(IDarMsg).Assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				types = Array.FindAll(e.Types, t => t != null);
			}
			foreach (var t in types)
			{
				if (!t.IsClass || t.IsAbstract || !typeof(IDarMsg).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null)
					continue;
				var f = t.GetField("msgid_", BindingFlags.Static | BindingFlags.Public);
				if (f == null)
					continue;
				uint id = Convert.ToUInt32(f.GetValue(null));
				if (!ids.ContainsKey(id))
					ids[id] = t;
				List<Type> list;
				if (!names.TryGetValue(t.Name, out list))
					names[t.Name] = list = new List<Type>();
				list.Add(t);
			}
			byId = ids;
			byName = names;
		}

		/// <summary>
		/// The class named like the given one in the same namespace, else the nearest namespace (longest common prefix).
		/// </summary>
		public static Type Sibling(Type of, string name)
		{
			lock (typeof(Wire)) Build();
			List<Type> list;
			if (!byName.TryGetValue(name, out list))
				return null;
			Type best = null;
			int bestLen = -1;
			foreach (var t in list)
			{
				int n = 0;
				string a = of.Namespace ?? "", b = t.Namespace ?? "";
				while (n < a.Length && n < b.Length && a[n] == b[n])
					n++;
				if (n > bestLen)
				{
					best = t;
					bestLen = n;
				}
			}
			return best;
		}

		public static byte[] Encode(IDarMsg msg)
		{
			var ms = new MemoryStream();
			var bw = new BinaryWriter(ms);
			PacketHeader.MakeHeader(msg, bw);
			msg.Save(bw);
			bw.Flush();
			return ms.ToArray();
		}

		/// <summary>
		/// Takes the whole frames off the front of the buffer; a partial frame stays for the next data.
		/// An unknown id or a body that doesn't load is reported with a null message.
		/// </summary>
		public static List<KeyValuePair<uint, IDarMsg>> Decode(List<byte> buffer)
		{
			lock (typeof(Wire)) Build();
			var result = new List<KeyValuePair<uint, IDarMsg>>();
			while (buffer.Count >= PacketHeader.PACKET_HEADER_LEN)
			{
				var header = new PacketHeader();
				header.InitHeader(buffer.GetRange(0, PacketHeader.PACKET_HEADER_LEN).ToArray());
				int total = PacketHeader.PACKET_HEADER_LEN + header.GetPacketBodyLength();
				if (buffer.Count < total)
					break;
				var body = buffer.GetRange(PacketHeader.PACKET_HEADER_LEN, total - PacketHeader.PACKET_HEADER_LEN).ToArray();
				buffer.RemoveRange(0, total);

				IDarMsg msg = null;
				Type t;
				if (byId.TryGetValue(header.GetPacketMsgId(), out t))
				{
					msg = (IDarMsg)Activator.CreateInstance(t);
					bool swap = PacketHeader.GetSystemEndianType() != header.GetPacketEndianType();
					if (!msg.Load(new BinaryReader(new MemoryStream(body)), swap))
						msg = null;
				}
				result.Add(new KeyValuePair<uint, IDarMsg>(header.GetPacketMsgId(), msg));
			}
			return result;
		}
	}
}
