using System.IO;
using System.Linq;
using System.Windows.Forms;
using obnoza;
using Xunit;

public class FriendAndStreamTests
{
    /// <summary>
    /// Saves the folder list before Start so the form loads it. The song is 150000 bytes, and
    /// secret.mp3 lies in home, outside the shared folder. The order matters: link the account,
    /// scan and wait for exactly one file, then sign in.
    /// </summary>
    static ObnoZaMainForm SignedInWithMedia(string home, out string log, out string song)
    {
        log = SignInTests.UseAccount(home);
        string folder = Path.Combine(home, "media");
        Directory.CreateDirectory(folder);
        song = Path.Combine(folder, "song.mp3");
        File.WriteAllBytes(song, new byte[150000]);
        File.WriteAllText(Path.Combine(home, "secret.mp3"), "not shared");
        Module1.SaveSharedFolders(new[] { folder });
        ObnoZaMainForm form = Hub.Start();
        Hub.Click(form, "button_LinkAccount");
        Hub.Click(form, "btnScanFiles");
        Assert.True(Hub.WaitFor(() => Hub.Get<Label>(form, "labelAppEventMsg").Text == "Scan finished: 1 media files shared."));
        Hub.Click(form, "buttonSignIn");
        Assert.True(Hub.WaitFor(() => SignInTests.SignedIn(form)));
        return form;
    }

    /// <summary>
    /// Seconds is how long the device's end holds the stream open; TalkStream.Close sleeps out the
    /// rest before logging "served".
    /// </summary>
    static void Request(string device, int seconds, string path)
    {
        TalkSession.Current.Deliver(new TalkEvent { Kind = "request", Jid = device, Seconds = seconds, Path = path });
    }

    static string[] Rows(ObnoZaMainForm form)
    {
        return Hub.Get<ListView>(form, "listViewStreamingDevices").Items.Cast<ListViewItem>()
            .Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray();
    }

    /// <summary>
    /// The subscribe line is queued at login, so the Yes answerer must already be running when
    /// sign-in is clicked. The second request comes straight from Deliver while No is the answer.
    /// </summary>
    [Fact]
    public void FriendRequestsAreAnsweredAsTheUserSays()
    {
        string home = Hub.NewHome();
        string log = SignInTests.UseAccount(home);
        File.WriteAllText(Path.Combine(home, "events.txt"), "subscribe pal@example.com A Pal\n");
        System.Environment.SetEnvironmentVariable("FENRERA_TALK_EVENTS", Path.Combine(home, "events.txt"));
        ObnoZaMainForm form = Hub.Start();
        Hub.Click(form, "button_LinkAccount");
        using (Hub.DialogAnswerer answerer = new Hub.DialogAnswerer(DialogResult.Yes))
        {
            Hub.Click(form, "buttonSignIn");
            Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("subscription pal@example.com subscribed\n")));
            Assert.StartsWith("Friend request", answerer.LastText);
        }
        using (new Hub.DialogAnswerer(DialogResult.No))
        {
            TalkSession.Current.Deliver(TalkEvent.Parse("subscribe stranger@example.com Someone Else"));
            Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("subscription stranger@example.com unsubscribed\n")));
        }
        Hub.Exit(form);
    }

    /// <summary>
    /// Two seconds of holding keeps the row visible long enough to be seen. The logged 150000
    /// equals the file's size, so the whole file was sent.
    /// </summary>
    [Fact]
    public void AScannedFileStreamsWholeWhileItsRowShows()
    {
        string log, song;
        ObnoZaMainForm form = SignedInWithMedia(Hub.NewHome(), out log, out song);
        Request("owner@example.com/phone", 2, song);
        Assert.True(Hub.WaitFor(() => Rows(form).SequenceEqual(new[] { "owner@example.com|owner@example.com/phone|song.mp3" })));
        Assert.True(Hub.WaitFor(() => Rows(form).Length == 0));
        Assert.Contains("served owner@example.com/phone " + song + " 150000\n", SignInTests.Log(log));
        Hub.Exit(form);
    }

    /// <summary>
    /// The secret.mp3 request is queued first, so once the later pal refusal is logged, the secret
    /// refusal is expected to be there as well. After friend access is turned on, the owner's
    /// two-second stream is still open when pal asks, so pal is refused for too many streams. Once
    /// that stream is served, pal's next request goes through.
    /// </summary>
    [Fact]
    public void RequestsOutsideTheRulesAreRefused()
    {
        string home = Hub.NewHome();
        string log, song;
        ObnoZaMainForm form = SignedInWithMedia(home, out log, out song);
        Request("owner@example.com/phone", 0, Path.Combine(home, "secret.mp3"));
        Request("pal@example.com/tablet", 0, song);
        Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("refused pal@example.com/tablet " + song + ": friend access is off\n")));
        Assert.Contains("refused owner@example.com/phone " + Path.Combine(home, "secret.mp3") + ": not shared\n", SignInTests.Log(log));
        Hub.Get<CheckBox>(form, "checkBoxAllowFriendAccess").Checked = true;
        Request("owner@example.com/phone", 2, song);
        Request("pal@example.com/tablet", 0, song);
        Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("refused pal@example.com/tablet " + song + ": too many streams\n")));
        Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("served owner@example.com/phone " + song + " 150000\n")));
        Request("pal@example.com/tablet", 0, song);
        Assert.True(Hub.WaitFor(() => SignInTests.Log(log).Contains("served pal@example.com/tablet " + song + " 150000\n")));
        Hub.Exit(form);
    }
}
