/*
 * Launches msedge.exe from the Edge Dev x86 folder beside this executable, passing the text of
 * Profile.txt followed by this process's own arguments. The arguments are rebuilt into one string,
 * and those with spaces, .pdf, http or a key=value pair are quoted. When Profile.txt is absent,
 * Form1 is run to completion first and the file is read afterwards. A --user-data-dir value is
 * rewritten to start with the startup folder. If msedge.exe is absent, a warning is shown in
 * German, Russian or English, chosen by the UI culture.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using System.IO;

namespace Edge_Dev_x86_Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            CultureInfo Culture = CultureInfo.CurrentUICulture;
            // StartupPath is the launcher's own folder, and msedge.exe and Profile.txt are looked
            // up in its Edge Dev x86 subfolder.
            string StartPoint = Application.StartupPath;

            if (File.Exists(StartPoint + @"\Edge Dev x86\msedge.exe"))
            {
                StringBuilder CommandLine = new StringBuilder();
                string[] CommandArray = Environment.GetCommandLineArgs();

                // Index 0 is the launcher's own path, so forwarding starts at 1. Each argument is
                // appended with a leading space, so CommandLine is either empty or starts with a
                // space.
                for (int i = 1; i < CommandArray.Length; i++)
                {
                    if (CommandArray[i].Contains("="))
                    {
                        // Arguments containing both '=' and LinkID are passed on unchanged.
                        if (CommandArray[i].Contains("LinkID"))
                        {
                            CommandLine.Append(" " + CommandArray[i]);
                        }
                        else if (CommandArray[i].Contains("http"))
                        {
                            CommandLine.Append(" " + "\"" + CommandArray[i] + "\"");
                        }
                        else
                        {
                            // The Contains("=") test above guarantees two parts. The limit of 2
                            // keeps any later '=' in the value, so a=b=c becomes a="b=c".
                            string[] KeyValue = CommandArray[i].Split(new char[] { '=' }, 2);
                            CommandLine.Append(" " + KeyValue[0] + "=" + "\"" + KeyValue[1] + "\"");
                        }
                    }
                    else if (CommandArray[i].Contains(".pdf") || CommandArray[i].Contains(" "))
                    {
                        // GetCommandLineArgs has already removed the shell's quotes, so a path
                        // such as C:\My Docs\a.pdf is quoted again to stay one argument.
                        CommandLine.Append(" " + "\"" + CommandArray[i] + "\"");
                    }
                    else
                    {
                        CommandLine.Append(" " + CommandArray[i]);
                    }
                }

                if (!File.Exists(StartPoint + @"\Edge Dev x86\Profile.txt"))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Application.Run blocks until Form1 closes, so Profile.txt is read only after
                    // the form is done.
                    Application.Run(new Form1());

                    // Form1 is expected to have written Profile.txt before it closes.
                    string Arguments = File.ReadAllText(StartPoint + @"\Edge Dev x86\Profile.txt") + CommandLine;

                    if (Arguments.Contains("--user-data-dir="))
                    {
                        string[] FlagAndValue = Arguments.Split(new char[] { '=' }, 2);
                        // Split at the first '=' only, so the part before it is the flag and the
                        // rest is the value. Remove(0, 1) drops the first character of the value,
                        // and StartPoint plus a backslash is put in front. For example
                        // --user-data-dir="Profile" becomes --user-data-dir="<StartPoint>\Profile".
                        string LaunchCommand = FlagAndValue[0] + "=" + "\"" + StartPoint + @"\" + FlagAndValue[1].Remove(0, 1);

                        Process.Start(StartPoint + @"\Edge Dev x86\msedge.exe", LaunchCommand);
                    }
                    else
                    {
                        Process.Start(StartPoint + @"\Edge Dev x86\msedge.exe", Arguments);
                    }
                }
                else
                {
                    // The text from Profile.txt comes first and the forwarded arguments follow it.
                    // CommandLine supplies its own leading spaces.
                    string Arguments = File.ReadAllText(StartPoint + @"\Edge Dev x86\Profile.txt") + CommandLine;

                    if (Arguments.Contains("--user-data-dir="))
                    {
                        string[] FlagAndValue = Arguments.Split(new char[] { '=' }, 2);
                        // This is the same rewrite as in the branch above, putting StartPoint in
                        // front of the --user-data-dir value.
                        string LaunchCommand = FlagAndValue[0] + "=" + "\"" + StartPoint + @"\" + FlagAndValue[1].Remove(0, 1);

                        Process.Start(StartPoint + @"\Edge Dev x86\msedge.exe", LaunchCommand);
                    }
                    else
                    {
                        Process.Start(StartPoint + @"\Edge Dev x86\msedge.exe", Arguments);
                    }
                }
            }
            else if (Culture.TwoLetterISOLanguageName == "de")
            {
                // Only German and Russian UI languages get a translated warning. Every other
                // language falls through to the English message.
                MessageBox.Show("Edge (Chromium) ist nicht installiert", "Edge Dev x86 Launcher", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Culture.TwoLetterISOLanguageName == "ru")
            {
                MessageBox.Show("Microsoft Edge (Chromium) Portable не найден", "Edge Dev x86 Launcher", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("Edge (Chromium) is not installed", "Edge Dev x86 Launcher", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
