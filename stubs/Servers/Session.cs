// Stand-in for the game's servers: one client connection on a gateway path; decodes requests and sends the answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Telsavex.Quatano;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Servers
{
	public abstract class Session : WebSocketBehavior
	{
		readonly List<byte> buffer = new List<byte>();
		static readonly Dictionary<Type, Dictionary<Type, MethodInfo>> handlers = new Dictionary<Type, Dictionary<Type, MethodInfo>>();

		public Account Account;

		protected abstract string Name { get; }

		protected override void OnMessage(MessageEventArgs e)
		{
			if (!e.IsBinary)
				return;
			// One lock for all sessions: tables and accounts are shared between connections.
			lock (Store.Gate)
			{
				buffer.AddRange(e.RawData);
				foreach (var kv in Wire.Decode(buffer))
				{
					if (kv.Value == null)
					{
						Console.WriteLine("{0} <- unknown message id {1}", Name, kv.Key);
						continue;
					}
					Console.WriteLine("{0} <- {1} {2}", Name, kv.Value.GetMessageName(), kv.Value);
					try
					{
						if (!Dispatch(kv.Value))
							Answer(kv.Value, null);
					}
					catch (Exception ex)
					{
						Console.WriteLine("{0} handler error: {1}", Name, ex);
					}
				}
			}
		}

		protected override void OnClose(CloseEventArgs e)
		{
			lock (Store.Gate)
			{
				Closed();
			}
		}

		protected virtual void Closed() { }

		public void Send(IDarMsg msg)
		{
			NoNulls(msg, 0);
			Console.WriteLine("{0} -> {1} {2}", Name, msg.GetMessageName(), msg);
			if (State == WebSocketState.Open)
				Send(Wire.Encode(msg));
		}

		/// <summary>
		/// Strings are saved as length + bytes and a null can't be: unset strings go out empty, unset parts new.
		/// </summary>
		static void NoNulls(object msg, int depth)
		{
			if (msg == null || depth > 8)
				return;
			foreach (var f in msg.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var v = f.GetValue(msg);
				if (f.FieldType == typeof(string) && v == null)
					f.SetValue(msg, "");
				else if (typeof(IDarMsg).IsAssignableFrom(f.FieldType) && !f.FieldType.IsInterface)
				{
					if (v == null && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
						f.SetValue(msg, v = Activator.CreateInstance(f.FieldType));
					NoNulls(v, depth + 1);
				}
				else if (v is IList && f.FieldType.IsGenericType && typeof(IDarMsg).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
				{
					foreach (var item in (IList)v)
						NoNulls(item, depth + 1);
				}
				else if (v == null && f.FieldType.IsGenericType && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(msg, Activator.CreateInstance(f.FieldType));
			}
		}

		/// <summary>
		/// Calls this session's method On(T) for the message's exact type T, when there is one.
		/// </summary>
		bool Dispatch(IDarMsg msg)
		{
			Dictionary<Type, MethodInfo> map;
			lock (handlers)
			{
				if (!handlers.TryGetValue(GetType(), out map))
				{
					map = new Dictionary<Type, MethodInfo>();
					foreach (var m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						var p = m.GetParameters();
						if (m.Name == "On" && p.Length == 1 && typeof(IDarMsg).IsAssignableFrom(p[0].ParameterType))
							map[p[0].ParameterType] = m;
					}
					handlers[GetType()] = map;
				}
			}
			MethodInfo h;
			if (!map.TryGetValue(msg.GetType(), out h))
				return false;
			h.Invoke(this, new object[] { msg });
			return true;
		}

		/// <summary>
		/// The answer to X_Req is the X_Res (or X_Ans) beside it: the request's same-named fields copied
		/// (seqKey, userKey, ids ...), errorCode 0, then Fill sets what this server knows. Notifications and
		/// deliveries from the client (no such answer class) are only logged.
		/// </summary>
		public IDarMsg Answer(IDarMsg req, Action<IDarMsg> fill)
		{
			var t = req.GetType();
			if (!t.Name.EndsWith("_Req"))
				return null;
			string stem = t.Name.Substring(0, t.Name.Length - 4);
			var at = Wire.Sibling(t, stem + "_Res") ?? Wire.Sibling(t, stem + "_Ans");
			if (at == null)
			{
				Console.WriteLine("{0}: no answer class for {1}", Name, t.FullName);
				return null;
			}
			var ans = (IDarMsg)Activator.CreateInstance(at);
			Copy(req, ans);
			Fill(ans);
			if (fill != null)
				fill(ans);
			Send(ans);
			return ans;
		}

		/// <summary>
		/// Sets what the server knows about the session's account on fields found by name (hook for subclasses).
		/// </summary>
		protected virtual void Fill(IDarMsg ans) { }

		public static void Copy(object from, object to)
		{
			foreach (var f in to.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var g = from.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public);
				if (g != null && g.FieldType == f.FieldType)
					f.SetValue(to, g.GetValue(from));
			}
		}

		/// <summary>
		/// Sets a public field by name when the message has it (numbers converted to the field's type).
		/// </summary>
		public static bool Set(object msg, string field, object value)
		{
			var f = msg.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
			if (f == null)
				return false;
			if (value != null && !f.FieldType.IsInstanceOfType(value))
			{
				if (f.FieldType.IsEnum)
					value = Enum.ToObject(f.FieldType, value);
				else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(f.FieldType))
					value = Convert.ChangeType(value, f.FieldType);
				else
					return false;
			}
			f.SetValue(msg, value);
			return true;
		}

		public static object Get(object msg, string field)
		{
			var f = msg.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
			return f == null ? null : f.GetValue(msg);
		}

		/// <summary>
		/// The element type of a List field, to build items for it.
		/// </summary>
		public static IList List(object msg, string field, out Type item)
		{
			item = null;
			var f = msg.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
			if (f == null || !f.FieldType.IsGenericType)
				return null;
			item = f.FieldType.GetGenericArguments()[0];
			return (IList)f.GetValue(msg);
		}
	}
}
