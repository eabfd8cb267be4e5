/*
 * The about box: the program's name and version, and a button that closes it.
 */
using System;
using System.Windows.Forms;

namespace SymGraph
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            lblProductName.Text = Properties.Resources.ProductName;
            lblVersion.Text = "版本：" + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
