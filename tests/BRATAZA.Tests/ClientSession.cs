using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

// The start's one command in two processes for the client's job tests: the servers' stand-in and the client
// (start/), both on 127.0.0.1, the client driven by typed commands and read by what it prints.
public sealed class ClientSession : IDisposable
{
	readonly Process servers;
	readonly Process client;
	readonly BlockingCollection<string> output = new BlockingCollection<string>();
	readonly List<string> seen = new List<string>();
	readonly string prefs = Path.GetTempFileName();

	public ClientSession(string serverMode = "", string country = "", string retention = "")
	{
		string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
		string config = new DirectoryInfo(bin).Parent.Name;
		string root = bin;
		while (!Directory.Exists(Path.Combine(root, "start/bin")))
			root = Path.GetDirectoryName(root);
		int http = FreePort(), wss = FreePort();
		var ready = new BlockingCollection<string>();
		servers = Launch(Path.Combine(root, "stubs/Servers/bin", config, "net48/Servers.exe"),
			"--http-port=" + http + " --wss-port=" + wss + " --mode=" + serverMode + " --country=" + country + " --retention=" + retention, null, ready);
		string line;
		while (ready.TryTake(out line, 30000) && !line.StartsWith("servers:")) { output.Add(line); }
		client = Launch(Path.Combine(root, "start/bin", config, "net48/Start.exe"), "", "http://127.0.0.1:" + http, output);
	}

	Process Launch(string exe, string args, string server, BlockingCollection<string> lines)
	{
		var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
		{
			UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
			WorkingDirectory = Path.GetTempPath(),
		};
		if (server != null)
		{
			info.EnvironmentVariables["BRATAZA_SERVER"] = server;
			info.EnvironmentVariables["BRATAZA_PLAYERPREFS"] = prefs;
		}
		var process = new Process { StartInfo = info };
		process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
		process.ErrorDataReceived += (s, e) => { if (e.Data != null) lines.Add("[stderr] " + e.Data); };
		process.Start();
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
		return process;
	}

	/// <summary>A port on 127.0.0.1 that nothing listens on now.</summary>
	public static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>Types a command, as a person at the start's prompt.</summary>
	public void Type(string command)
	{
		client.StandardInput.WriteLine(command);
	}

	/// <summary>Waits for a printed line that matches, and returns it; fails with what was printed.</summary>
	public string Expect(string pattern, int seconds = 40)
	{
		var regex = new Regex(pattern);
		DateTime until = DateTime.Now.AddSeconds(seconds);
		string line;
		while (output.TryTake(out line, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)))
		{
			seen.Add(line);
			if (regex.IsMatch(line))
				return line;
		}
		throw new Xunit.Sdk.XunitException("no line matching /" + pattern + "/ in " + seconds + " s; the last lines, countdowns left out:\n"
			+ string.Join("\n", seen.Where(l => !l.Contains("remainTime") && !l.Contains("LimitTime")).Reverse().Take(40).Reverse()));
	}

	/// <summary>The lines read so far by Expect.</summary>
	public IList<string> Seen { get { return seen; } }

	public static long Number(string line)
	{
		return long.Parse(Regex.Match(line, @"-?[\d,]+$").Value.Replace(",", ""));
	}

	/// <summary>A guest login from the title to the lobby, consent given, until the lobby's balance settles (the
	/// servers pay a new account's daily bonus at login, and the lobby shows it after the login's balance).</summary>
	public void GuestLogin()
	{
		Expect(@"\[Text _loadingText\] 7%");
		Type("click TitleSceneController.OnClickGuestButton");
		Expect(@"\[Notification PopPrivacy_Title\]");
		Type("wait 0.5");
		Type("click PopPrivacyTitlePrefab._required");
		Type("click PopPrivacyTitlePrefab.OnValueChangedForRequired");
		Type("click PopPrivacyTitlePrefab.OnClickOkButton");
		Expect(@"^\[Scene\] Home");
		Expect(@"\[Text _moneyLabel\]");
		Expect(@"\[Text _moneyLabel\]");
	}

	/// <summary>Waits for a Text's number to stand at the last one it showed plus delta, and returns it.</summary>
	public long ExpectChange(string text, long delta, int seconds = 40)
	{
		string pattern = @"^\[Text " + text + @"\] -?[\d,]+$";
		long target = Number(seen.FindLast(l => Regex.IsMatch(l, pattern))) + delta;
		while (Number(Expect(pattern, seconds)) != target) { }
		return target;
	}

	public void Dispose()
	{
		foreach (var process in new[] { client, servers })
		{
			try { process.StandardInput.WriteLine("quit"); if (!process.WaitForExit(3000)) process.Kill(); } catch (Exception) { }
		}
		File.Delete(prefs);
	}
}
