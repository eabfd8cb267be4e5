/*
 * Shows this machine's code, computed from the network card and processor identifiers that the
 * start read, in a read-only box from which the user copies it to send to the maker for a
 * registration code.
 */
using System;
using System.Windows.Forms;

namespace SymGraph
{
    public partial class ApplyRegCodeForm : Form
    {
        public ApplyRegCodeForm()
        {
            InitializeComponent();

            textBoxMachineCode.Text = new SoftwareRegister().GetMachineCodeStr();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
