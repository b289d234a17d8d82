// Stand-in for the talk service: the chat network, its server, the libjingle client layer and
// the remote devices, in process. A login is accepted only for the account and token of the
// account stand-in's file. At login it queues the remote events listed in the file that
// FENRERA_TALK_EVENTS names, one a line:
//   subscribe <contact jid> <name>
//   request <device full jid> <seconds the device keeps the stream open> <file path>
// and it writes what the hub sends (login, presence, subscription answers, files served with the
// bytes the device received, refusals, logout) to the file that FENRERA_TALK_LOG names.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;

internal class TalkEvent
{
	public string Kind, Jid, Name, Path;
	public int Seconds;

	public static TalkEvent Parse(string line)
	{
		string[] parts = line.Trim().Split(new[] { ' ' }, 4);
		if (parts[0] == "subscribe" && parts.Length >= 2)
		{
			return new TalkEvent { Kind = parts[0], Jid = parts[1], Name = parts.Length > 2 ? string.Join(" ", parts, 2, parts.Length - 2) : "" };
		}
		int seconds;
		if (parts[0] == "request" && parts.Length == 4 && int.TryParse(parts[2], out seconds))
		{
			return new TalkEvent { Kind = parts[0], Jid = parts[1], Seconds = seconds, Path = parts[3] };
		}
		return null;
	}
}

internal class TalkSession
{
	public static TalkSession Current;
	static readonly object logLock = new object();
	readonly ConcurrentQueue<TalkEvent> events = new ConcurrentQueue<TalkEvent>();

	internal static unsafe string Text(std.@string* s)
	{
		return new string(Module1.StringData(s));
	}

	internal static void Log(string line)
	{
		string file = Environment.GetEnvironmentVariable("FENRERA_TALK_LOG");
		if (!string.IsNullOrEmpty(file))
		{
			lock (logLock)
			{
				File.AppendAllText(file, line + Environment.NewLine);
			}
		}
	}

	/// <summary>
	/// Logs in with the user (+0), token (+88) and resource (+116) of the client settings; null
	/// when the service refuses.
	/// </summary>
	public static unsafe TalkSession Login(buzz.XmppClientSettings* settings)
	{
		string user = Text((std.@string*)settings);
		string token = Text((std.@string*)((byte*)settings + 88));
		AccountService account = AccountService.RequestAccount();
		if (account == null || user == "" || account.AccountName != user || account.Token != token)
		{
			Log("refused login " + user);
			return null;
		}
		var session = new TalkSession();
		Log("login " + user + "/" + Text((std.@string*)((byte*)settings + 116)));
		string file = Environment.GetEnvironmentVariable("FENRERA_TALK_EVENTS");
		if (!string.IsNullOrEmpty(file) && File.Exists(file))
		{
			foreach (string line in File.ReadAllLines(file))
			{
				TalkEvent e = TalkEvent.Parse(line);
				if (e != null)
				{
					session.Deliver(e);
				}
			}
		}
		Current = session;
		return session;
	}

	public void Deliver(TalkEvent e)
	{
		events.Enqueue(e);
	}

	public bool TryTakeEvent(out TalkEvent e)
	{
		return events.TryDequeue(out e);
	}

	/// <summary>
	/// Presence strings: hub name at +172, hub id at +200, device name at +228.
	/// </summary>
	public unsafe void SendPresence(buzz.Status* status)
	{
		Log("presence hub=" + Text((std.@string*)((byte*)status + 172)) + " id=" + Text((std.@string*)((byte*)status + 200)) + " device=" + Text((std.@string*)((byte*)status + 228)));
	}

	public unsafe void SendSubscription(std.@string* to, int type)
	{
		Log("subscription " + Text(to) + (type == Module1.SubscriptionSubscribed ? " subscribed" : " unsubscribed"));
	}

	public unsafe void Refuse(std.@string* device, std.@string* path, string reason)
	{
		Log("refused " + Text(device) + " " + Text(path) + ": " + reason);
	}

	public unsafe TalkStream OpenStream(std.@string* device, std.@string* path, int seconds)
	{
		return new TalkStream { Device = Text(device), Path = Text(path), Seconds = seconds, Clock = Stopwatch.StartNew() };
	}

	public void Logout()
	{
		Log("logout");
		if (Current == this)
		{
			Current = null;
		}
	}
}

/// <summary>
/// The device's end of a stream: it counts the bytes it receives and keeps the stream open for its
/// seconds.
/// </summary>
internal class TalkStream
{
	public string Device, Path;
	public int Seconds;
	public long Received;
	public Stopwatch Clock;

	public unsafe void Write(byte* data, int length)
	{
		Received += length;
	}

	public void Close()
	{
		int left = Seconds * 1000 - (int)Clock.ElapsedMilliseconds;
		if (left > 0)
		{
			Thread.Sleep(left);
		}
		TalkSession.Log("served " + Device + " " + Path + " " + Received);
	}
}
