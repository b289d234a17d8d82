/*
 * Drives the main window through Hub to check the shared-folder list and the media scan. Folders
 * come in through the folder dialog and through drag-and-drop. Removing the selected folder or all
 * folders is checked, and the list must survive a restart. The scan's count, its catalog entries
 * and a rescan after a new file appears are checked too. Each test starts from a fresh settings
 * folder and reaches the form's private controls, its drop handler and Module1's catalog by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using obnoza;
using Xunit;

public class FolderTests
{
    /// <summary>
    /// Creates home/name and writes each file, making its subfolders first. Each file's text is
    /// "data of " plus its relative path, so its size is 8 plus the path's length: 16 bytes for
    /// "song.mp3" and 22 for "photos/cat.JPG". The scan test expects exactly these sizes.
    /// </summary>
    static string MakeFolder(string home, string name, params string[] files)
    {
        string folder = Path.Combine(home, name);
        Directory.CreateDirectory(folder);
        foreach (string file in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
            File.WriteAllText(Path.Combine(folder, file), "data of " + file);
        }
        return folder;
    }

    static string[] Listed(ObnoZaMainForm form)
    {
        return Hub.Get<ListBox>(form, "listBoxShareFolders").Items.Cast<string>().ToArray();
    }

    /// <summary>
    /// Builds a FileDrop data object and invokes the form's private drop handler with a null
    /// sender, so no real drag takes place and the handler alone decides which paths to keep.
    /// </summary>
    static void Drop(ObnoZaMainForm form, params string[] folders)
    {
        DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, folders), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        typeof(ObnoZaMainForm).GetMethod("ListBoxShareFolders_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, drop });
    }

    static string Message(ObnoZaMainForm form)
    {
        return Hub.Get<Label>(form, "labelAppEventMsg").Text;
    }

    /// <summary>
    /// The drop of second, first again and a path that does not exist must leave exactly [first,
    /// second]. So a repeat or a missing folder is not added, and the order is the order of adding.
    /// The list kept after each restart shows that removals are saved.
    /// </summary>
    [Fact]
    public void FoldersAreAddedRemovedAndKeptAcrossARestart()
    {
        string home = Hub.NewHome();
        string first = MakeFolder(home, "first"), second = MakeFolder(home, "second");
        ObnoZaMainForm form = Hub.Start();
        Hub.Get<FolderBrowserDialog>(form, "publicFolderBrowserDialog").SelectedPath = first;
        // The folder dialog is modal, and the answerer clicks OK on it so that the click returns
        // with SelectedPath already set to first.
        using (new Hub.DialogAnswerer(DialogResult.OK))
        {
            Hub.Click(form, "buttonAddShareFolder");
        }
        Drop(form, second, first, Path.Combine(home, "missing"));
        Assert.Equal(new[] { first, second }, Listed(form));
        // Nothing is selected yet, so this removal must change nothing.
        Hub.Click(form, "buttonRemoveShareFolder");
        Assert.Equal(new[] { first, second }, Listed(form));
        Hub.Get<ListBox>(form, "listBoxShareFolders").SelectedItem = first;
        Hub.Click(form, "buttonRemoveShareFolder");
        form = Hub.Restart(form);
        Assert.Equal(new[] { second }, Listed(form));
        using (new Hub.DialogAnswerer(DialogResult.No))
        {
            Hub.Click(form, "btnRemoveAllFolders");
        }
        Assert.Equal(new[] { second }, Listed(form));
        using (new Hub.DialogAnswerer(DialogResult.Yes))
        {
            Hub.Click(form, "btnRemoveAllFolders");
        }
        form = Hub.Restart(form);
        Assert.Empty(Listed(form));
        Hub.Exit(form);
    }

    /// <summary>
    /// Three of the four files count as media; notes.txt does not, and the upper-case ".JPG" still
    /// counts as a picture. Catalog items are unmanaged records read at fixed offsets: path at +32,
    /// file name at +60, kind at +88. The entries are sorted so that the catalog's order does not
    /// matter.
    /// </summary>
    [Fact]
    public unsafe void ScanRecordsTheMediaFilesAndRescansOnAChange()
    {
        string home = Hub.NewHome();
        string folder = MakeFolder(home, "media", "song.mp3", "photos/cat.JPG", "film.mkv", "notes.txt");
        ObnoZaMainForm form = Hub.Start();
        Drop(form, folder);
        Hub.Click(form, "btnScanFiles");
        Assert.True(Hub.WaitFor(() => Message(form) == "Scan finished: 3 media files shared."), Message(form));
        Assert.True(Hub.Get<Button>(form, "btnScanFiles").Enabled);
        List<IntPtr> catalog = (List<IntPtr>)typeof(Module1).GetField("mediaCatalog", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var entries = catalog.Select(item => TalkSession.Text((std.@string*)((byte*)item + 32)) + "|" + TalkSession.Text((std.@string*)((byte*)item + 60)) + "|" + TalkSession.Text((std.@string*)((byte*)item + 88)) + "|" + Module1.GetMediaItemSize((fenrera.FenreraMediaItem*)item)).OrderBy(entry => entry);
        Assert.Equal(new[]
        {
            Path.Combine(folder, "film.mkv") + "|film.mkv|video|16",
            Path.Combine(folder, "photos/cat.JPG") + "|cat.JPG|picture|22",
            Path.Combine(folder, "song.mp3") + "|song.mp3|audio|16",
        }, entries);
        // No second click follows, so reaching 4 shows that a change in a shared folder starts a
        // rescan by itself.
        File.WriteAllText(Path.Combine(folder, "photos/dog.png"), "dog");
        Assert.True(Hub.WaitFor(() => Message(form) == "Scan finished: 4 media files shared."), Message(form));
        Hub.Exit(form);
    }

    /// <summary>
    /// With an empty folder list, the scan still finishes and reports 0.
    /// </summary>
    [Fact]
    public void ScanWithNoFoldersFindsNothing()
    {
        Hub.NewHome();
        ObnoZaMainForm form = Hub.Start();
        Hub.Click(form, "btnScanFiles");
        Assert.True(Hub.WaitFor(() => Message(form) == "Scan finished: 0 media files shared."), Message(form));
        Hub.Exit(form);
    }
}
