using System;
using System.Windows.Forms;

namespace SymGraph
{
    /// <summary>
    /// 启动画面，程序读取机器标识时显示，由Program关闭
    /// </summary>
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
            lblProductName.Text = Properties.Resources.ProductName;
        }
    }
}
