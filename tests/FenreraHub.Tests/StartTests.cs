/*
 * Starts the main form in a fresh home and checks its first-run state: the three tab captions in
 * order, the unlinked account label and sign-in button, nineteen icons and a streaming limit of
 * one, then exits.
 */
using System.Windows.Forms;
using obnoza;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheThreeTabsWithTheirTexts()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        TabControl tabs = Hub.Get<TabControl>(form, "tabControl1");
        Assert.Equal(new[] { "Account", "Shared folders", "Advanced" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text });
        Assert.Equal("No linked account", Hub.Get<Label>(form, "label_AccountName").Text);
        Assert.Equal("Sign in", Hub.Get<Button>(form, "buttonSignIn").Text);
        Assert.Equal(19, Hub.Get<ImageList>(form, "imageList_Icons").Images.Count);
        Assert.Equal(1, Hub.Get<NumericUpDown>(form, "numericMaxConcurrentStreaming").Value);
        Hub.Exit(form);
    }
}
