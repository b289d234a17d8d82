/*
 * Drives the main form through Hub helpers; each test starts from a fresh home and ends with
 * Hub.Exit. The tests check that options survive a restart, the per-user startup registry value,
 * hiding to and restoring from the tray, the About text, the update check against a version file
 * named by an environment variable, and help links opened through a BROWSER script. Raise calls
 * private event handlers by name, so handlers run without real mouse input.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using obnoza;
using Xunit;

public class WindowTests
{
    /// <summary>
    /// Finds a non-public instance method on the form's runtime type and invokes it. A wrong name
    /// makes GetMethod return null and Invoke throw, and an exception inside a handler arrives
    /// wrapped in TargetInvocationException.
    /// </summary>
    static void Raise(object form, string handler, params object[] args)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    [Fact]
    public void OptionsAreKeptAcrossARestart()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        Hub.Get<CheckBox>(form, "checkBoxAutoLoginAtAppStart").Checked = true;
        Hub.Get<CheckBox>(form, "checkBoxAllowFriendAccess").Checked = true;
        Hub.Get<NumericUpDown>(form, "numericMaxConcurrentStreaming").Value = 3;
        // Hub.Restart returns the form to use afterwards, so the variable is reassigned before the
        // options are read back.
        form = Hub.Restart(form);
        Assert.True(Hub.Get<CheckBox>(form, "checkBoxAutoLoginAtAppStart").Checked);
        Assert.True(Hub.Get<CheckBox>(form, "checkBoxAllowFriendAccess").Checked);
        Assert.Equal(3, Hub.Get<NumericUpDown>(form, "numericMaxConcurrentStreaming").Value);
        Hub.Exit(form);
    }

    [Fact]
    public void StartWithTheSystemWritesAndRemovesTheRunValue()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        CheckBox box = Hub.Get<CheckBox>(form, "checkBoxAutoLoginAtSysStart");
        // Unchecking first makes the next line raise CheckedChanged whatever the saved state was,
        // since setting Checked to its current value raises no event.
        box.Checked = false;
        box.Checked = true;
        using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
        {
            // The stored value only has to contain the name, not equal it.
            Assert.Contains("FenreraHub", (string)run.GetValue("FenreraHub"));
        }
        form = Hub.Restart(form);
        box = Hub.Get<CheckBox>(form, "checkBoxAutoLoginAtSysStart");
        Assert.True(box.Checked);
        box.Checked = false;
        using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
        {
            // GetValue returns null for an absent value, so this shows the value was deleted
            // rather than blanked.
            Assert.Null(run.GetValue("FenreraHub"));
        }
        Hub.Exit(form);
    }

    [Fact]
    public void MinimiseAndCloseHideToTheTrayWhichShowsTheWindowAgain()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        form.WindowState = FormWindowState.Minimized;
        // Pumping lets the form handle the resize before Visible is read.
        Hub.Pump(100);
        Assert.False(form.Visible);
        // Calls the tray double-click handler with a null sender and a two-click left-button
        // event.
        Raise(form, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        Hub.Pump(300);
        Assert.True(form.Visible);
        Assert.Equal(FormWindowState.Normal, form.WindowState);
        form.Close();
        Hub.Pump(100);
        Assert.False(form.Visible);
        // Still undisposed after Close, so closing only hides the window.
        Assert.False(form.IsDisposed);
        // A single tray click restores the window too.
        Raise(form, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Hub.Pump(300);
        Assert.True(form.Visible);
        form.Hide();
        // The tray menu's settings item also shows a hidden window.
        Hub.Click(form, "menuItemSettings");
        Hub.Pump(300);
        Assert.True(form.Visible);
        Hub.Exit(form);
        // Unlike Close, Exit leaves the form disposed.
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void AboutShowsNameAndVersion()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        // The answerer replies OK to the About box and records how many boxes it answered and the
        // last text shown.
        using (Hub.DialogAnswerer answerer = new Hub.DialogAnswerer(DialogResult.OK))
        {
            Hub.Click(form, "menuItemAboutFenreraHub");
            Assert.Equal(1, answerer.Answered);
            Assert.Contains("Fenrera Hub", answerer.LastText);
            Assert.Contains("Version 1.0.0.0", answerer.LastText);
        }
        Hub.Exit(form);
    }

    [Fact]
    public void UpdateCheckSaysWhichVersionIsNewer()
    {
        string home = Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        string versionFile = Path.Combine(home, "latest.txt");
        // Set after Start, so the path is read when the menu item is clicked.
        Environment.SetEnvironmentVariable("FENRERA_UPDATE_FILE", versionFile);
        Hub.Click(form, "menuItemUpdate");
        FenreraUpdateDialog dialog = Hub.Get<FenreraUpdateDialog>(form, "updateDlg");
        // The file does not exist yet, so no verdict can be given.
        Assert.Equal("Cannot tell whether a newer version exists.", Hub.Get<Label>(dialog, "labelVerdict").Text);
        File.WriteAllText(versionFile, "1.2.0\n");
        Hub.Click(form, "menuItemUpdate");
        // A second click reuses the same dialog instance rather than opening a new one.
        Assert.Same(dialog, Hub.Get<FenreraUpdateDialog>(form, "updateDlg"));
        Assert.Equal("A newer version is available.", Hub.Get<Label>(dialog, "labelVerdict").Text);
        Assert.Equal("Latest version: 1.2.0", Hub.Get<Label>(dialog, "labelLatestVersion").Text);
        // Same version as the one About reports, so no update is offered.
        File.WriteAllText(versionFile, "1.0.0.0\n");
        Hub.Click(form, "menuItemUpdate");
        Assert.Equal("This is the latest version.", Hub.Get<Label>(dialog, "labelVerdict").Text);
        dialog.Close();
        Hub.Exit(form);
    }

    [Fact]
    public void HelpLinksOpenTheirAddresses()
    {
        string home = Hub.NewHome();
        string opened = Path.Combine(home, "opened.txt");
        string browser = Path.Combine(home, "browser");
        // A shell script that appends its first argument to the log, standing in for a browser.
        File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + browser) { UseShellExecute = false }).WaitForExit();
        Environment.SetEnvironmentVariable("BROWSER", browser);
        ObnoZaMainForm form = Hub.Start();
        Raise(form, "linkLabel1_LinkClicked", null, null);
        Raise(form, "linkLabel2_LinkClicked", null, null);
        // Waits because the script runs as a separate process and may finish later.
        Assert.True(Hub.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2));
        // Sorting removes any dependence on which link was logged first.
        Assert.Equal(new[] { "https://accounts.google.com/signin/recovery", "https://accounts.google.com/signup" }, File.ReadAllLines(opened).OrderBy(line => line));
        // Clears BROWSER so later tests do not inherit the script.
        Environment.SetEnvironmentVariable("BROWSER", null);
        Hub.Exit(form);
    }
}
