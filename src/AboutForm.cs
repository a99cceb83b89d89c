/*
 * Shows the program's name, a one-line description and the running assembly's version, closing
 * when OK is clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace illcatGUI
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void ButtonOKClick(object sender, EventArgs e) { Close(); }
    }
}
