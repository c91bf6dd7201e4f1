/*
 * Shows a fixed-size dialog with this assembly's name and version, and closes it when OK is
 * clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CysaVio
{
    //Shows the program's name and version, as the assembly gives them.
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            // The assembly holding this class supplies both values, so they follow its build
            // settings.
            AssemblyName anProgram = typeof(AboutBox).Assembly.GetName();
            lblProductName.Text = anProgram.Name;
            lblVersion.Text = "Version " + anProgram.Version;
            Text = "About " + anProgram.Name;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
