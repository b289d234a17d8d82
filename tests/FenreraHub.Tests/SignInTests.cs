using System;
using System.IO;
using System.Windows.Forms;
using obnoza;
using Xunit;

public class SignInTests
{
    public static string UseAccount(string home, string token = "token-1")
    {
        string accountFile = Path.Combine(home, "account.txt");
        File.WriteAllText(accountFile, "account=owner@example.com\nname=The Owner\npicture=\ntoken=" + token + "\n");
        Environment.SetEnvironmentVariable("FENRERA_ACCOUNT_FILE", accountFile);
        string log = Path.Combine(home, "talk.log");
        Environment.SetEnvironmentVariable("FENRERA_TALK_LOG", log);
        return log;
    }

    /// <summary>
    /// Gives "" until the first line is logged, because the log file is only ever appended to.
    /// </summary>
    public static string Log(string log)
    {
        return File.Exists(log) ? File.ReadAllText(log) : "";
    }

    public static bool SignedIn(ObnoZaMainForm form)
    {
        return Hub.Get<Button>(form, "buttonSignIn").Text == "Sign out" && Hub.Get<Label>(form, "labelAppEventMsg").Text == "The hub is signed in.";
    }

    /// <summary>
    /// The link button must be enabled again, since sign-in disables it.
    /// </summary>
    public static bool SignedOut(ObnoZaMainForm form)
    {
        return Hub.Get<Button>(form, "buttonSignIn").Text == "Sign in" && Hub.Get<Button>(form, "button_LinkAccount").Enabled && Hub.Get<Label>(form, "labelAppEventMsg").Text == "The hub is signed out.";
    }

    /// <summary>
    /// Without an account file, linking shows one dialog and leaves "No linked account". The first
    /// restart shows that the linked account was saved, and the last shows that unlinking was saved
    /// too.
    /// </summary>
    [Fact]
    public void LinkShowsTheAccountAndUnlinkClearsIt()
    {
        string home = Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        using (Hub.DialogAnswerer answerer = new Hub.DialogAnswerer(DialogResult.OK))
        {
            Hub.Click(form, "button_LinkAccount");
            Assert.Equal(1, answerer.Answered);
            Assert.StartsWith("Link account", answerer.LastText);
        }
        Assert.Equal("No linked account", Hub.Get<Label>(form, "label_AccountName").Text);
        UseAccount(home);
        Hub.Click(form, "button_LinkAccount");
        form = Hub.Restart(form);
        Assert.Equal("owner@example.com", Hub.Get<Label>(form, "label_AccountName").Text);
        Assert.Equal("The Owner", Hub.Get<Label>(form, "label_DisplayName").Text);
        Assert.Equal("Unlink", Hub.Get<Button>(form, "button_LinkAccount").Text);
        using (new Hub.DialogAnswerer(DialogResult.No))
        {
            Hub.Click(form, "button_LinkAccount");
        }
        Assert.Equal("owner@example.com", Hub.Get<Label>(form, "label_AccountName").Text);
        using (new Hub.DialogAnswerer(DialogResult.Yes))
        {
            Hub.Click(form, "button_LinkAccount");
        }
        form = Hub.Restart(form);
        Assert.Equal("No linked account", Hub.Get<Label>(form, "label_AccountName").Text);
        Assert.Equal("Click to link", Hub.Get<Button>(form, "button_LinkAccount").Text);
        Hub.Exit(form);
    }

    [Fact]
    public void SignInAnnouncesTheHubAndSignOutEndsTheSession()
    {
        string home = Hub.NewHome();
        string log = UseAccount(home);
        ObnoZaMainForm form = Hub.Start();
        Hub.Click(form, "button_LinkAccount");
        Hub.Get<TextBox>(form, "textBoxHubName").Text = "Living room";
        Hub.Click(form, "buttonSignIn");
        Assert.True(Hub.WaitFor(() => SignedIn(form)));
        Assert.False(Hub.Get<Button>(form, "button_LinkAccount").Enabled);
        // The resource in the login line is "hub", and the hub id is 32 lowercase hex digits.
        Assert.Matches("login owner@example.com/hub\npresence hub=Living room id=[0-9a-f]{32} device=" + Environment.MachineName + "\n", Log(log));
        // Splitting on "id=" leaves the first id at the start of piece 1, and its first 32
        // characters are that id.
        string firstId = Log(log).Split(new[] { "id=" }, StringSplitOptions.None)[1].Substring(0, 32);
        Hub.Click(form, "buttonSignIn");
        Assert.True(Hub.WaitFor(() => SignedOut(form)));
        Assert.EndsWith("logout\n", Log(log));
        form = Hub.Restart(form);
        Assert.Equal("Living room", Hub.Get<TextBox>(form, "textBoxHubName").Text);
        Hub.Click(form, "buttonSignIn");
        Assert.True(Hub.WaitFor(() => SignedIn(form)));
        // After a restart the hub sends the same id again, so the id is kept with the settings.
        Assert.EndsWith("id=" + firstId + " device=" + Environment.MachineName + "\n", Log(log));
        Hub.Exit(form);
        Assert.EndsWith("logout\n", Log(log));
    }

    /// <summary>
    /// The first attempt logs in with an empty user, giving "refused login " with a trailing space.
    /// The final exact match shows that neither attempt sent presence or anything else.
    /// </summary>
    [Fact]
    public void SignInIsRefusedWithoutALinkedAccountOrWithAnUnknownToken()
    {
        string home = Hub.NewHome();
        string log = UseAccount(home);
        ObnoZaMainForm form = Hub.Start();
        using (Hub.DialogAnswerer answerer = new Hub.DialogAnswerer(DialogResult.OK))
        {
            Hub.Click(form, "buttonSignIn");
            Assert.True(Hub.WaitFor(() => SignedOut(form)));
            Assert.Equal(1, answerer.Answered);
            Assert.Contains("Sign in failed", answerer.LastText);
            Hub.Click(form, "button_LinkAccount");
            UseAccount(home, "token-2");
            Hub.Click(form, "buttonSignIn");
            // The same answerer is still running, so the second failure dialog brings its count to
            // 2.
            Assert.True(Hub.WaitFor(() => answerer.Answered == 2 && SignedOut(form)));
        }
        Assert.Equal("refused login \nrefused login owner@example.com\n", Log(log));
        Hub.Exit(form);
    }

    /// <summary>
    /// The auto-login setting is saved when the form exits. Home itself becomes the shared folder,
    /// holding the 120000-byte song beside non-media files. The second start must then scan, sign
    /// in and serve the queued request without a click.
    /// </summary>
    [Fact]
    public void TheHubScansItsKeptFoldersThenSignsInByItselfAtStartWhenAsked()
    {
        string home = Hub.NewHome();
        string log = UseAccount(home);
        ObnoZaMainForm form = Hub.Start();
        Hub.Click(form, "button_LinkAccount");
        Hub.Get<CheckBox>(form, "checkBoxAutoLoginAtAppStart").Checked = true;
        Hub.Exit(form);
        string song = Path.Combine(home, "song.mp3");
        File.WriteAllBytes(song, new byte[120000]);
        Module1.SaveSharedFolders(new[] { home });
        File.WriteAllText(Path.Combine(home, "events.txt"), "request owner@example.com/phone 0 " + song + "\n");
        Environment.SetEnvironmentVariable("FENRERA_TALK_EVENTS", Path.Combine(home, "events.txt"));
        form = Hub.Start();
        Assert.True(Hub.WaitFor(() => SignedIn(form)));
        Assert.True(Hub.WaitFor(() => Log(log).Contains("served owner@example.com/phone " + song + " 120000\n")));
        Hub.Exit(form);
    }
}
