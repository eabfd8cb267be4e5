using System;
using System.Drawing;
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
        }

        /// <summary>
        /// The text is painted by the form itself rather than by child labels, so one Refresh
        /// shows it all before the start blocks on reading the machine identifiers.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            Font titleFont = new Font("宋体", 24F, FontStyle.Bold);
            e.Graphics.DrawString(Properties.Resources.ProductName, titleFont, Brushes.Black, new RectangleF(0, 50, Width, 50), format);
            e.Graphics.DrawString("正在启动，请稍候...", this.Font, Brushes.Black, new RectangleF(0, 125, Width, 25), format);
            titleFont.Dispose();
        }
    }
}
