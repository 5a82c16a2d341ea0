/*
 * Runs the built launcher under Mono from a fresh temporary folder and checks the arguments that
 * the msedge.exe copied beside it prints, one per line. NewFolder prepares the folder, and Run
 * starts the launcher, optionally presses Return in its window, and collects that output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Edge_Dev_x86_Launcher.Tests
{
    public class LauncherTests
    {
        // A fresh folder with the built launcher, and the stand-in for Edge beside it when WithEdge is set.
        private static string NewFolder(bool WithEdge)
        {
            string Built = AppDomain.CurrentDomain.BaseDirectory;
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            // Each test works on its own copy, so Profile.txt from one test never reaches another.
            File.Copy(Built + "/Edge Dev x86 Launcher.exe", Folder + "/Edge Dev x86 Launcher.exe");
            if (WithEdge)
            {
                Directory.CreateDirectory(Folder + "/Edge Dev x86");
                File.Copy(Built + "/msedge.exe", Folder + "/Edge Dev x86/msedge.exe");
                // WaitForExit makes sure the execute bit is set before the launcher tries to start
                // the copy.
                Process.Start("chmod", "+x \"" + Folder + "/Edge Dev x86/msedge.exe\"").WaitForExit();
            }
            return Folder;
        }

        // Starts the launcher under Mono as its users do, answers its window with Return when Answer
        // is set, and gives back the arguments that the stand-in printed.
        private static string[] Run(string Folder, string Arguments, bool Answer)
        {
            ProcessStartInfo Info = new ProcessStartInfo("mono", "\"" + Folder + "/Edge Dev x86 Launcher.exe\" " + Arguments);
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            Process Launcher = Process.Start(Info);
            if (Answer)
            {
                Process Answerer = Process.Start("xdotool", "search --sync --onlyvisible --name \"Edge Dev x86 Launcher\" windowfocus key Return");
                // The search waits, with --sync, until the titled window is visible, and the test
                // fails after 60000 ms (one minute).
                Assert.True(Answerer.WaitForExit(60000), "no window appeared");
            }
            // Output is read to the end before WaitForExit, since waiting first could block once
            // the redirected pipe fills.
            string Output = Launcher.StandardOutput.ReadToEnd();
            Launcher.WaitForExit();
            // Empty lines are dropped, so a run that starts nothing gives an empty array.
            return Output.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void SavedPortableProfileAndForwardingRules()
        {
            string Folder = NewFolder(true);
            File.WriteAllText(Folder + "/Edge Dev x86/Profile.txt", "--user-data-dir=\"Profile\"");
            string[] Edge = Run(Folder, "\"--lang=de DE\" \"http://x/a b?q=1\" \"/tmp/my file.pdf\" \"/tmp/Tom's page.html\" a=b=c \"LinkID=1 2\"", false);
            // Expects the relative Profile to become Folder plus \Profile, quoted arguments to
            // keep their spaces, and LinkID=1 2 to arrive as two arguments.
            Assert.Equal(new string[] { "--user-data-dir=" + Folder + "\\Profile", "--lang=de DE", "http://x/a b?q=1", "/tmp/my file.pdf", "/tmp/Tom's page.html", "a=b=c", "LinkID=1", "2" }, Edge);
        }

        [Fact]
        public void SavedDefaultProfile()
        {
            string Folder = NewFolder(true);
            File.WriteAllText(Folder + "/Edge Dev x86/Profile.txt", "");
            Assert.Equal(new string[] { "--new-window" }, Run(Folder, "--new-window", false));
        }

        [Fact]
        public void EdgeMissingWarnsAndStartsNothing()
        {
            Assert.Empty(Run(NewFolder(false), "--new-window", true));
        }

        [Fact]
        public void FirstRunDialogSavesPortableProfile()
        {
            string Folder = NewFolder(true);
            string[] Edge = Run(Folder, "--new-window", true);
            // PortableRadioButton starts checked and OK is the accept button, so Return saves the
            // portable profile.
            Assert.Equal("--user-data-dir=\"Profile\"", File.ReadAllText(Folder + "/Edge Dev x86/Profile.txt"));
            Assert.Equal(new string[] { "--user-data-dir=" + Folder + "\\Profile", "--new-window" }, Edge);
        }
    }
}
