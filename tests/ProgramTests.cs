/*
 * Tests Program.CreateShortcut against random folders under the temp directory. One test checks
 * that the shortcut is the folder's only file, holds the portal address, and is rewritten over a
 * corrupted copy. The other checks that a missing folder stays missing. Each call closes the
 * message box it shows.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CreateWelmelinShortcut;
using Xunit;

public class ProgramTests
{
    // The message box blocks the call; a timer started on this thread ticks inside its loop and closes it.
    static void CreateShortcut(string desktop)
    {
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { if (Application.OpenForms.Count > 0) Application.OpenForms[0].Close(); };
        closer.Start();
        Program.CreateShortcut("כלי נובה", desktop, null);
        closer.Stop();
    }

    [Fact]
    public void SavesTheShortcutUnderItsHebrewNameAndReplacesAnEarlierOne()
    {
        string desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(desktop);
        string shortcut = Path.Combine(desktop, "כלי נובה.lnk");
        // Hyphenated hex of the UTF-16 bytes finds the address inside the binary .lnk.
        string portal = BitConverter.ToString(Encoding.Unicode.GetBytes("http://portal.example/studentlogin.web/studentlogin.aspx"));

        CreateShortcut(desktop);
        Assert.Equal(new[] { shortcut }, Directory.GetFiles(desktop));
        Assert.Contains(portal, BitConverter.ToString(File.ReadAllBytes(shortcut)));

        // Text content makes the second check prove the file was rewritten, not kept.
        File.WriteAllText(shortcut, "spoilt");
        CreateShortcut(desktop);
        Assert.Equal(new[] { shortcut }, Directory.GetFiles(desktop));
        Assert.Contains(portal, BitConverter.ToString(File.ReadAllBytes(shortcut)));
        Directory.Delete(desktop, true);
    }

    [Fact]
    public void ShowsTheErrorAndMakesNoFileWhenTheDesktopIsMissing()
    {
        string desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        CreateShortcut(desktop);

        Assert.False(Directory.Exists(desktop));
    }
}
