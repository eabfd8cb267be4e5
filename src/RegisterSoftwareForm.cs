/*
 * The registration dialog. OK checks the typed code the same way the main window checks the
 * stored one (validity of its sections, then that it belongs to this machine's code). A code that
 * passes is stored in the product's registry key; any other code is refused and nothing is
 * stored. Cancel closes without checking.
 */
using System;
using System.Windows.Forms;

namespace SymGraph
{
    public partial class RegisterSoftwareForm : Form
    {
        public RegisterSoftwareForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string regCode = textBoxRegCode.Text.Trim();
            SoftwareRegister register = new SoftwareRegister();
            Boolean isRegistered = false;
            try
            {
                // An empty code is never checked, as in FormMain.SoftwareIsRegitered.
                isRegistered = (regCode != "" && register.VelifyRegCodeValidity(regCode) && register.VerifyRegCodeCorrect(regCode));
            }
            catch (Exception)
            {
                // A section too short for the checks makes them index past its end: refused.
            }

            if (isRegistered)
            {
                Program.SetProductRegisterKeyValue(Properties.Resources.RegKeyName_RegCode, regCode);
                MessageBox.Show("软件注册成功，谢谢您的支持！", "注册软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show("注册码不正确，请检查后重新输入。", "注册软件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
