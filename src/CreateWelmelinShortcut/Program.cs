/*
 * Creates a desktop shortcut that opens Internet Explorer at a fixed web address and reports the
 * outcome in a message box. Main passes the desktop folder, and CreateShortcut builds the link
 * through the Windows Script Host shell object. The link is saved under a fixed file name, then
 * moved to the requested name, replacing any existing file there. Any exception is caught and
 * shown in a message box instead of being propagated.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace CreateWelmelinShortcut
{
    class Program
    {
        static void Main(string[] args)
        {
            CreateShortcut("כלי נובה", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Assembly.GetExecutingAssembly().Location);     
        }
       
         public static void CreateShortcut(string shortcutName, string shortcutPath, string targetFileLocation)
        {
            
            try
            {
                // The shell object writes the link under this fixed name, and the file is only
                // renamed to shortcutName after Save succeeds.
                string shortcutLocation = Path.Combine(shortcutPath, "WELMELINSHORTCUT" + ".lnk");
                string newShortcutLocation = Path.Combine(shortcutPath, shortcutName + ".lnk");
                WshShell shell = new WshShell();
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutLocation);
                string programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                shortcut.Description = "Run Welmelin using IE";
                // For example, if Program Files resolves to C:\Program Files, target becomes
                // C:\Program Files\Internet Explorer\iexplore.exe.
                string target = programFilesPath + "\\Internet Explorer\\" + "iexplore.exe";
                shortcut.IconLocation = target;
                shortcut.WorkingDirectory = programFilesPath + "\\Internet Explorer";
                shortcut.Arguments = "http://portal.example/studentlogin.web/studentlogin.aspx";
                shortcut.TargetPath = target;
                // Nothing reaches the disk until Save, so every property must be set before this
                // call.
                shortcut.Save();

                // File.Move throws when the destination exists, so an older shortcut with the same
                // name is deleted first.
                if (System.IO.File.Exists(newShortcutLocation)) System.IO.File.Delete(newShortcutLocation);
                // then rename that icon, 
                System.IO.File.Move(shortcutLocation, newShortcutLocation);
                System.Windows.Forms.MessageBox.Show("המערכת הגדירה קיצור דרך חדש על שולחן העבודה שלכם.\n"
                + " קיצור הדרך החדש יפעיל את כלי נובה באמצעות\n Internet Explorer.\n" +
                " שם קיצור הדרך הוא כלי נובה והסמל שלו הוא\n E\n כחולה עגולה\n\n" +
                "! בהצלחה");

            }
            catch (Exception ex)
            {
                // The exception's full text, including its stack trace, is appended to the
                // message.
                System.Windows.Forms.MessageBox.Show("ארעה שגיאה  בעת יצירת קיצור הדרך\n"+ex);
            }

        }

    }
}
