// Stand-in for UnityEngine.JsonUtility: reads a JSON object into the public and [SerializeField] fields of a new T.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json))
				return default(T);
			int pos = 0;
			object parsed = Parse(json, ref pos);
			// Any JSON value is accepted at the top here; Unity requires an object.
			return (T)Convert(parsed, typeof(T));
		}

		static object Convert(object value, Type type)
		{
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type == typeof(string))
				return value as string ?? System.Convert.ToString(value, CultureInfo.InvariantCulture);
			if (type == typeof(bool))
				return value is bool b ? b : false;
			if (type.IsEnum)
				return Enum.ToObject(type, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
			if (type.IsPrimitive || type == typeof(decimal))
			{
				try
				{
					return System.Convert.ChangeType(value is bool ? 0 : value, type, CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					return Activator.CreateInstance(type);
				}
			}
			if (type.IsArray)
			{
				List<object> items = value as List<object> ?? new List<object>();
				Array array = Array.CreateInstance(type.GetElementType(), items.Count);
				for (int i = 0; i < items.Count; i++)
					array.SetValue(Convert(items[i], type.GetElementType()), i);
				return array;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in value as List<object> ?? new List<object>())
					list.Add(Convert(item, type.GetGenericArguments()[0]));
				return list;
			}
			// Any class type is filled here; Unity fills a nested class field only when its type
			// is marked Serializable.
			Dictionary<string, object> fields = value as Dictionary<string, object>;
			object target = Activator.CreateInstance(type, true);
			if (fields == null)
				return target;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object fieldValue;
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && fields.TryGetValue(f.Name, out fieldValue))
						f.SetValue(target, Convert(fieldValue, f.FieldType));
				}
			}
			return target;
		}

		static void SkipSpace(string s, ref int pos)
		{
			while (pos < s.Length && char.IsWhiteSpace(s[pos]))
				pos++;
		}

		static object Parse(string s, ref int pos)
		{
			SkipSpace(s, ref pos);
			if (pos >= s.Length)
				throw new ArgumentException("JSON parse error: unexpected end.");
			char c = s[pos];
			if (c == '{')
			{
				Dictionary<string, object> obj = new Dictionary<string, object>();
				pos++;
				SkipSpace(s, ref pos);
				if (pos < s.Length && s[pos] == '}')
				{
					pos++;
					return obj;
				}
				while (true)
				{
					SkipSpace(s, ref pos);
					string key = ParseString(s, ref pos);
					SkipSpace(s, ref pos);
					Expect(s, ref pos, ':');
					obj[key] = Parse(s, ref pos);
					SkipSpace(s, ref pos);
					if (pos < s.Length && s[pos] == ',')
					{
						pos++;
						continue;
					}
					Expect(s, ref pos, '}');
					return obj;
				}
			}
			if (c == '[')
			{
				List<object> list = new List<object>();
				pos++;
				SkipSpace(s, ref pos);
				if (pos < s.Length && s[pos] == ']')
				{
					pos++;
					return list;
				}
				while (true)
				{
					list.Add(Parse(s, ref pos));
					SkipSpace(s, ref pos);
					if (pos < s.Length && s[pos] == ',')
					{
						pos++;
						continue;
					}
					Expect(s, ref pos, ']');
					return list;
				}
			}
			if (c == '"')
				return ParseString(s, ref pos);
			if (string.CompareOrdinal(s, pos, "true", 0, 4) == 0) { pos += 4; return true; }
			if (string.CompareOrdinal(s, pos, "false", 0, 5) == 0) { pos += 5; return false; }
			if (string.CompareOrdinal(s, pos, "null", 0, 4) == 0) { pos += 4; return null; }
			int start = pos;
			while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0)
				pos++;
			if (start == pos)
				throw new ArgumentException("JSON parse error at " + pos + ".");
			return double.Parse(s.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		static void Expect(string s, ref int pos, char c)
		{
			if (pos >= s.Length || s[pos] != c)
				throw new ArgumentException("JSON parse error at " + pos + ": '" + c + "' expected.");
			pos++;
		}

		static string ParseString(string s, ref int pos)
		{
			Expect(s, ref pos, '"');
			StringBuilder sb = new StringBuilder();
			while (pos < s.Length && s[pos] != '"')
			{
				char c = s[pos++];
				if (c != '\\')
				{
					sb.Append(c);
					continue;
				}
				char e = s[pos++];
				switch (e)
				{
					case 'n': sb.Append('\n'); break;
					case 't': sb.Append('\t'); break;
					case 'r': sb.Append('\r'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u': sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber)); pos += 4; break;
					default: sb.Append(e); break;
				}
			}
			Expect(s, ref pos, '"');
			return sb.ToString();
		}
	}
}
