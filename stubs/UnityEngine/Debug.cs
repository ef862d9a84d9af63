// Stand-in for UnityEngine.Debug: each message is printed as one line on standard output ([Log], [Warning], [Error], [Exception]).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static readonly object consoleLock = new object();

		static void Write(string kind, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			text = text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
			lock (consoleLock)
				Console.Out.WriteLine("[" + kind + "] " + text);
		}

		// What the screen would show (a text, a notification), one line.
		internal static void WriteScreen(string line)
		{
			line = line.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
			lock (consoleLock)
				Console.Out.WriteLine(line);
		}

		public static void Log(object message) { Write("Log", message); }

		public static void LogWarning(object message) { Write("Warning", message); }

		public static void LogError(object message) { Write("Error", message); }

		// The message goes to standard output, the stack to standard error.
		internal static void LogException(Exception exception)
		{
			Write("Exception", exception.GetType().Name + ": " + exception.Message);
			lock (consoleLock)
				Console.Error.WriteLine(exception);
		}

		public static void Assert(bool condition)
		{
			if (!condition)
				Write("Error", "Assertion failed");
		}
	}
}
