using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	internal const int SubscriptionSubscribed = 1;
	internal const int SubscriptionUnsubscribed = 3;

	internal static unsafe FenreraJingleClientThread* jingleClientThread;
	static Thread jingleThread;
	static int lastThreadId = 1000;
	// The strings of buzz.XmppClientSettings: user, host, mechanism, token, resource, server host.
	static readonly int[] clientSettingsStrings = { 0, 28, 60, 88, 116, 208 };

	static readonly List<IntPtr> mediaCatalog = new List<IntPtr>();
	static readonly List<IntPtr> streamingDevices = new List<IntPtr>();
	static unsafe JMutex* catalogMutex;
	static readonly object scanLock = new object();

	/// <summary>
	/// Guards the catalog and the running streams.
	/// </summary>
	static unsafe JMutex* CatalogMutex
	{
		get
		{
			lock (mediaCatalog)
			{
				if (catalogMutex == null)
				{
					catalogMutex = (JMutex*)@new((uint)sizeof(JMutex));
				}
				return catalogMutex;
			}
		}
	}

	/// <summary>
	/// The jingle client thread block: the window's gcroot in slot 108, the thread id at +228 and
	/// the native client at +232.
	/// </summary>
	internal static unsafe FenreraJingleClientThread* CreateJingleClientThread(FenreraUI ui)
	{
		FenreraJingleClientThread* self = (FenreraJingleClientThread*)@new((uint)sizeof(FenreraJingleClientThread));
		((int*)self)[108] = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
		SetHandleTarget((FenreraUIRoot*)((int*)self + 108), ui);
		return self;
	}

	internal static unsafe FenreraUI GetJingleUI(FenreraJingleClientThread* self)
	{
		return (FenreraUI)GCHandle.FromIntPtr(new IntPtr(((int*)self)[108])).Target;
	}

	internal static unsafe FenreraNativeClientImplWin* GetJingleNativeClient(FenreraJingleClientThread* self)
	{
		return (FenreraNativeClientImplWin*)*(int*)((byte*)self + 232);
	}

	/// <summary>
	/// Starts the thread that signs the hub in and runs its session until quit is posted to it.
	/// </summary>
	internal static unsafe void SignInJingleClientThread(FenreraJingleClientThread* self)
	{
		uint threadId = (uint)Interlocked.Increment(ref lastThreadId);
		GetThreadMessage(threadId, 0);
		*(int*)((byte*)self + 228) = (int)threadId;
		IntPtr thread = (IntPtr)self;
		jingleThread = new Thread(() => RunJingleClient((FenreraJingleClientThread*)thread));
		jingleThread.IsBackground = true;
		jingleThread.Start();
	}

	/// <summary>
	/// Signs out: posts quit to the jingle client thread.
	/// </summary>
	internal static unsafe void SignOutJingleClientThread(FenreraJingleClientThread* self)
	{
		QuitThread((talk_base.Win32Thread*)self);
	}

	internal static void JoinJingleClientThread(int timeout)
	{
		Thread thread = jingleThread;
		if (thread != null)
		{
			thread.Join(timeout);
		}
	}

	static unsafe std.@string* NewString(string text)
	{
		std.@string* s = ConstructString((std.@string*)@new((uint)sizeof(std.@string)));
		MarshalString(text, s);
		return s;
	}

	static unsafe void DeleteString(std.@string* s)
	{
		DestroyString(s);
		delete(s);
	}

	static unsafe TalkSession GetTalkSession(FenreraCoreClient* client)
	{
		int handle = *(int*)((byte*)client + 88);
		return handle == 0 ? null : (TalkSession)GCHandle.FromIntPtr(new IntPtr(handle)).Target;
	}

	static unsafe void SetClientState(FenreraCoreClient* client, FenreraUI ui, fenrera._ClientState state)
	{
		*(int*)((byte*)client + 52) = (int)state;
		ui.OnClientStateChanged(state);
	}

	static unsafe void RunJingleClient(FenreraJingleClientThread* self)
	{
		uint threadId = (uint)*(int*)((byte*)self + 228);
		FenreraUI ui = GetJingleUI(self);
		buzz.XmppClientSettings* settings = (buzz.XmppClientSettings*)@new((uint)sizeof(buzz.XmppClientSettings));
		foreach (int offset in clientSettingsStrings)
		{
			ConstructString((std.@string*)((byte*)settings + offset));
		}
		string user = new string(GetAccountName());
		std.@string* text = NewString(user);
		SetUser((buzz.XmppUserSettings*)settings, text);
		MarshalString(user.Contains("@") ? user.Substring(user.IndexOf('@') + 1) : user, text);
		SetHost((buzz.XmppUserSettings*)settings, text);
		std.@string* token = ConstructString((std.@string*)@new((uint)sizeof(std.@string)), GetAccountToken());
		MarshalString("X-OAUTH2", text);
		SetAuthToken((buzz.XmppUserSettings*)settings, text, token);
		MarshalString("hub", text);
		SetResource((buzz.XmppUserSettings*)settings, text);
		SetUseTls((buzz.XmppUserSettings*)settings, (buzz.TlsOptions)1);
		talk_base.SocketAddress* server = (talk_base.SocketAddress*)@new((uint)sizeof(talk_base.SocketAddress));
		ConstructString((std.@string*)server, (std.@string*)((byte*)settings + 28));
		*(int*)((byte*)server + 28) = 5222;
		SetServer(settings, server);

		FenreraCoreClient* client = (FenreraCoreClient*)@new((uint)sizeof(FenreraCoreClient));
		SetAllowLocalIps(client, false);
		SetInitialProtocol(client, (cricket.SignalingProtocol)0);
		SetSecurePolicy(client, (cricket.SecureMediaPolicy)0);
		cricket.FenreraMediaStreamSessionClient* sessionClient = (cricket.FenreraMediaStreamSessionClient*)@new(8u);
		*(int*)sessionClient = (int)client;
		*(int*)((byte*)client + 84) = (int)sessionClient;
		*(int*)((byte*)client + 92) = (int)self;
		FenreraNativeClientImplWin* nativeClient = (FenreraNativeClientImplWin*)@new((uint)sizeof(FenreraNativeClientImplWin));
		((int*)nativeClient)[25] = (int)client;
		*(int*)((byte*)self + 232) = (int)nativeClient;
		SetClientState(client, ui, fenrera._ClientState.SigningIn);

		TalkSession session = TalkSession.Login(settings);
		if (session == null)
		{
			SetClientState(client, ui, fenrera._ClientState.LoginFailed);
		}
		else
		{
			*(int*)((byte*)client + 88) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(session));
			buzz.Status* presence = (buzz.Status*)@new((uint)sizeof(buzz.Status));
			for (int offset = 88; offset <= 228; offset += 28)
			{
				ConstructString((std.@string*)((byte*)presence + offset));
			}
			*(int*)((byte*)client + 96) = (int)presence;
			SetStatusShow(presence, buzz.Status.Show.SHOW_ONLINE);
			MarshalString(GetHubName(), text);
			SetStatusHubName(presence, text);
			sbyte* hubId = (sbyte*)@new(130u);
			CopyHubId(hubId);
			MarshalString(new string(hubId), text);
			delete(hubId);
			SetStatusHubId(presence, text);
			MarshalString(Environment.MachineName, text);
			SetStatusDeviceName(presence, text);
			session.SendPresence(presence);
			SetClientState(client, ui, fenrera._ClientState.SignedIn);

			while (GetThreadMessage(threadId, 50) != 18u)
			{
				TalkEvent e;
				while (session.TryTakeEvent(out e))
				{
					HandleTalkEvent(self, client, e);
				}
			}
			session.Logout();
			GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)client + 88))).Free();
			for (int offset = 88; offset <= 228; offset += 28)
			{
				DestroyString((std.@string*)((byte*)presence + offset));
			}
			delete(presence);
			SetClientState(client, ui, fenrera._ClientState.SignedOut);
		}
		*(int*)((byte*)self + 232) = 0;
		foreach (int offset in clientSettingsStrings)
		{
			DestroyString((std.@string*)((byte*)settings + offset));
		}
		delete(settings);
		DestroyString((std.@string*)server);
		delete(server);
		delete(nativeClient);
		delete(sessionClient);
		delete(client);
		DeleteString(text);
		DeleteString(token);
	}

	static unsafe void HandleTalkEvent(FenreraJingleClientThread* self, FenreraCoreClient* client, TalkEvent e)
	{
		if (e.Kind == "subscribe")
		{
			_FenreraRosterSubscriptionMsg* m = (_FenreraRosterSubscriptionMsg*)@new((uint)sizeof(_FenreraRosterSubscriptionMsg));
			MarshalString(e.Jid, ConstructString((std.@string*)m));
			MarshalString(e.Name, ConstructString((std.@string*)((byte*)m + 28)));
			NotifyRosterSubscriptionMsg(self, m);
			DestroyString((std.@string*)m);
			DestroyString((std.@string*)((byte*)m + 28));
			delete(m);
		}
		else
		{
			std.@string* device = NewString(e.Jid);
			std.@string* path = NewString(e.Path);
			ServeFileRequest(GetMediaStreamSessionClient(client), device, path, e.Seconds);
			DeleteString(device);
			DeleteString(path);
		}
	}

	/// <summary>
	/// Sends a subscription answer (SubscriptionSubscribed or SubscriptionUnsubscribed) to a contact.
	/// </summary>
	internal static unsafe void SendSubscription(uint client, std.@string* to, int type)
	{
		TalkSession session = GetTalkSession((FenreraCoreClient*)client);
		if (session != null)
		{
			session.SendSubscription(to, type);
		}
	}

	/// <summary>
	/// Updates the status text (+88) of the presence and sends it again.
	/// </summary>
	internal static unsafe void UpdateStatus(uint client, std.@string* status)
	{
		buzz.Status* presence = (buzz.Status*)*(int*)((byte*)client + 96);
		TalkSession session = GetTalkSession((FenreraCoreClient*)client);
		if (session != null && presence != null)
		{
			euw(presence, status);
			session.SendPresence(presence);
		}
	}

	internal static unsafe void UpdateStatus(uint client, std.@string* status, std.@string* signature)
	{
		UpdateSignature(client, signature);
		UpdateStatus(client, status);
	}

	/// <summary>
	/// Keeps the signature (+116 of the presence) for the next presence sent.
	/// </summary>
	internal static unsafe void UpdateSignature(uint client, std.@string* signature)
	{
		buzz.Status* presence = (buzz.Status*)*(int*)((byte*)client + 96);
		if (presence != null)
		{
			eux(presence, signature);
		}
	}

	// Nothing shows what ProcessJid and ProcessTarget do on the core client: they do nothing.
	internal static unsafe void ProcessJid(uint client, std.@string* jid)
	{
	}

	internal static unsafe void ProcessTarget(uint client, std.@string* to)
	{
	}
}
