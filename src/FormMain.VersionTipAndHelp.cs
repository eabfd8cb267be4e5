/*
 * Main window that releases its designer components on disposal and shows a closable notice when a
 * newer release is known. It reads the current version and the homepage address from the product's
 * registry values through Program. It also opens the help page in the executable's folder, or
 * shows an error box when that page is missing.
 */
namespace SymGraph
{
    using System;
    using System.Windows;
    using System.Windows.Forms;
    using System.Management;
    using SymGraph.Properties;
    using System.IO;

    /// <summary>
    /// 主窗口。
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container can be null when the designer created none; managed parts
            // are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 显示新版本提示。
        /// </summary>
        private void DisplayNewVersionTip()
        {
            // 查看新版本。
            string version = Program.m_NewestVersion;
            // An empty newest-version string means no newer release is known, so the panel keeps
            // its current visibility.
            if (version == "")
            {
                return;
            }

            // 当前版本。
            string localVersion = Program.GetProductRegisterKeyValue(Resources.RegKeyName_Version);

            // 比较。
            Version newest, local;
            if (Version.TryParse(version, out newest) && Version.TryParse(localVersion, out local) ? newest > local : version.CompareTo(localVersion) > 0)
            {
                // Two version numbers are compared part by part as numbers, so 1.10 is newer than
                // 1.9. Anything else is compared as text; an empty local value always sorts lower,
                // so the panel is shown.
                panelNewVersionTip.Visible = true;
            }
        }

        /// <summary>
        /// 关闭新版本提示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCloseVerstionTip_Click(object sender, EventArgs e)
        {
            // Only hides the panel; calling DisplayNewVersionTip again can show it again.
            panelNewVersionTip.Visible = false;
        }

        /// <summary>
        /// 鼠标经过访问主页链接。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGotoWebSite_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor makes the label look like a link; MouseLeave restores the default.
            lblGotoWebSite.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 鼠标离开访问主页链接。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGotoWebSite_MouseLeave(object sender, EventArgs e)
        {
            lblGotoWebSite.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 访问主页链接。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGotoWebSite_Click(object sender, EventArgs e)
        {
            string url = Program.GetProductRegisterKeyValue(Resources.RegKeyName_MainPage);
            if (url != null)
            {
                // Process.Start hands the address to the shell, which opens it in the default
                // handler; a missing registry value does nothing.
                OpenWithShell(url);
            }
        }

        /// <summary>
        /// Hands a file or an address to the desktop's opener. Mono cannot shell-execute a
        /// document or an address itself, so on Unix it is given to xdg-open, with '/' for '\'.
        /// </summary>
        private static void OpenWithShell(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + target.Replace('\\', '/') + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(target);
            }
        }

        /// <summary>
        /// 浏览帮助。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolHelpMenuUserGuide_Click(object sender, EventArgs e)
        {
            // The path depends on the executable's folder, not on the current working directory.
            string path = Application.StartupPath + @"\help\index.htm";
            if (File.Exists(path))
            {
                OpenWithShell(path);
            }
            else
            {
                // The Hand icon is the standard error symbol.
                MessageBox.Show("帮助文件不存在。", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
