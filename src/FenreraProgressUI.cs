/// <summary>
/// Receives scan progress callbacks: hint-coded messages and a final scanned-item count.
/// </summary>
public interface FenreraProgressUI
{
    public static int MSG_HINT_SCANNING;
    public static int MSG_HINT_SCAN_DONE;

    unsafe void OnMessage(int hint, std.@string* msg);
    void OnFinish(int numScannedItem);
}
