using System.Runtime.InteropServices;

/// <summary>
/// The settings block globalSetting points at. Module1's accessors read and write it at byte offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2132)]
public struct FenreraGlobalSetting { }

public enum FenreraAppRole { Hub }

/// <summary>
/// The signed-in client: state at +52, the stream session client at +84, the options at
/// +456..+464.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 488)]
public struct FenreraCoreClient { }

/// <summary>
/// The jingle client thread: its thread id at +228, the gcroot of the window in slot 108.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 436)]
public struct FenreraJingleClientThread { }

/// <summary>
/// Hands calls on to the core client in slot 25.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
public struct FenreraNativeClientImplWin { }

/// <summary>
/// Pumps the XMPP client, whose pointer sits at +68.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
public struct XmppPump { }

/// <summary>
/// A contact's subscription request: the contact's JID at +0, the name at +28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
public struct _FenreraRosterSubscriptionMsg { }

/// <summary>
/// A running stream: user at +0, device at +28, file at +56.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 84)]
public struct _FenreraStreamingDevice { }

/// <summary>
/// gcroot of a FenreraProgressUI: a 4-byte GCHandle slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct FenreraProgressUIRoot { }

/// <summary>
/// gcroot of a FenreraUI: a 4-byte GCHandle slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct FenreraUIRoot { }

/// <summary>
/// What the engine reports back to the window.
/// </summary>
public unsafe interface FenreraUI
{
    void OnRosterSubscriptionMsgReceived(_FenreraRosterSubscriptionMsg* m);
    void OnClientStateChanged(fenrera._ClientState state);
    void OnRemoteDeviceActivity(_FenreraStreamingDevice*[] devices);
}

namespace fenrera
{
    /// <summary>
    /// A catalog entry; the media item setters give its layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 252)]
    public struct FenreraMediaItem { }

    [StructLayout(LayoutKind.Sequential, Size = 148)]
    public struct RosterItem { }

    public enum _ClientState { SignedOut, SigningIn, SignedIn, LoginFailed }
}

namespace cricket
{
    /// <summary>
    /// Serves the devices' file requests.
    /// </summary>
    public struct FenreraMediaStreamSessionClient { }
}
