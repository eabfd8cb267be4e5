/*
 * The new-picture dialog. It asks for the canvas width and height, starting from the main
 * window's default 800 by 600. OK hands the two numbers back to the main window's NewGraph and
 * closes; Cancel closes without calling it, so the current picture stays as it was.
 */
using System;
using System.Windows.Forms;

namespace SymGraph
{
    public partial class NewGraphForm : Form
    {
        /// <summary>
        /// Owner form; only btnOK_Click uses it, to create the new picture.
        /// </summary>
        private FormMain m_Parent;

        public NewGraphForm(FormMain parent)
        {
            InitializeComponent();

            m_Parent = parent;
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        private void NumberTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {//只能输入数字或退格键
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int width, height;
            if (!int.TryParse(textBoxWidth.Text, out width) || !int.TryParse(textBoxHeight.Text, out height) || width <= 0 || height <= 0)
            {
                MessageBox.Show("请输入画布的宽度和高度。", "新建图形", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_Parent.NewGraph(width, height);

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
