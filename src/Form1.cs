/*
 * Shows a profile choice and, when the window closes, writes it to Profile.txt in the Edge Dev x86
 * folder beside the executable.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Edge_Dev_x86_Launcher
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Form1_FormClosing does the saving, so closing the window any other way saves too.
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty file keeps Edge's own default profile.
            File.WriteAllText(Application.StartupPath + @"\Edge Dev x86\Profile.txt", PortableRadioButton.Checked ? "--user-data-dir=\"Profile\"" : "");
        }
    }
}
