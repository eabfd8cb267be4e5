/*
 * Starts a Windows Forms application that shows a splash form, then builds the main form on the
 * first idle tick. While the splash is up it reads hardware identifiers and fetches the newest
 * version from a server. It then reports startup info to that server and swaps the splash for the
 * main form. The server's base address and the registration code are read through the registry
 * helpers. Both helpers work under HKLM Software\Manufacturer\ProductName, built from resources.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;

namespace SymGraph
{
    static class Program
    {
        /// <summary>
        /// Set once in OnAppIdle from SoftwareRegister, before the main form is shown.
        /// </summary>
        public static string m_MacAddress;
        public static string m_CPUID;
        /// <summary>
        /// Created without a MainForm so the message loop can run while only the splash is open;
        /// OnAppIdle assigns MainForm later, and closing that form ends the loop.
        /// </summary>
        static ApplicationContext context;
        static FormMain frmMain;
        static SplashForm frmSplash;
        /// <summary>
        /// Returns whether the machine has a connection; the out flags describe its kind.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            context = new ApplicationContext();

            //注册程序空闲时激发的事件
            Application.Idle += new EventHandler(OnAppIdle);

            // Closing the splash does not end Application.Run, because it is never the context's
            // MainForm.
            frmSplash = new SplashForm();
            frmSplash.Show();
            // Refresh paints the splash immediately, before the message loop starts.
            frmSplash.Refresh();

                                           //所有一切围绕context交换数据
            Application.Run(context);
        }

        public static string GetProductRegisterKeyValue(string keyName)
        {
            string productRegisterKey = @"Software\" + Properties.Resources.Manufacturer + @"\" + Properties.Resources.ProductName;   //产品注册键
            // Opened read-only; a missing key yields null and the method returns an empty string.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(productRegisterKey);//访问产品注册键
            string value = "";
            if (regKey != null)
            {
                // An absent value falls back to the "" default, and ToString turns non-string
                // values such as DWORDs into text.
                value = regKey.GetValue(keyName,"").ToString();
                regKey.Close();
            }
            return value;
        }

        public static void SetProductRegisterKeyValue(string keyName,object keyValue)
        {
            string productRegisterKey = @"Software\" + Properties.Resources.Manufacturer + @"\" + Properties.Resources.ProductName;   //产品注册键
            // Opened writable; if the key does not exist, nothing is written and no key is
            // created.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(productRegisterKey,true);//访问产品注册键
            if (regKey != null)
            {
                regKey.SetValue(keyName, keyValue);
                regKey.Close();
            }
        }

        //判定是否可连接到Internet
        private static bool IsConnectToInternet()
        {
            int connectionDescription =0 ;
            // Only the boolean result is used; the connection flags are discarded.
            bool returnValue = InternetGetConnectedState(out connectionDescription, 0);
            return returnValue;
        }
        //取得最新的版本号
        private static string GetNewestVersion()
        {
            string newestVersion = "";
            // The server base comes from the registry; any failure inside the try leaves the
            // result empty.
            string dataServer = GetProductRegisterKeyValue(Properties.Resources.RegKeyName_MainPage);
            string URLString = dataServer+@"/get_newest_version.asp";
            HttpWebRequest request = null;
            WebResponse response = null;
            Stream stream = null;
            StreamReader streamReader = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(URLString);
                // 5000 ms timeout, so a slow server delays startup by about five seconds at most
                // per request.
                request.Timeout = 5000;
                request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";

                response = request.GetResponse();
                stream = response.GetResponseStream();
                streamReader = new StreamReader(stream,System.Text.Encoding.Default);
                // ReadLine returns null on an empty body, which is why the caller applies ?? "".
                newestVersion = streamReader.ReadLine();//页面的第一行就是版本号
            }
            catch (Exception)
            {
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
                if (stream != null)
                    stream.Close();
                if (response != null)
                    response.Close();
            }
            return newestVersion;
        }

        //把启动信息传回服务器
        private static void SaveStartupInfo(string machineCode,string regCode)
        {
            string dataServer = GetProductRegisterKeyValue(Properties.Resources.RegKeyName_MainPage);
            string URLString = dataServer+@"/save_startup_info.asp?machinecode="+machineCode+"&regcode="+regCode;
            HttpWebRequest request = null;
            WebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(URLString);
                request.Timeout = 5000;
                request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";

                // The response body is never read; only the request being made matters.
                response = request.GetResponse();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
        }

        /// <summary>
        /// Idle fires repeatedly; the handler detaches itself and checks MainForm so this setup
        /// runs once.
        /// </summary>
        static void OnAppIdle(object sender, EventArgs e)
        {
            //注册窗体初始化事件，先
            if (context.MainForm == null)
            {
                //unregister
                Application.Idle -= new EventHandler(OnAppIdle);
                frmMain = new FormMain();
                context.MainForm = frmMain;
                SoftwareRegister register = new SoftwareRegister();
                m_MacAddress = register.GetPhysicalNetAdapterMacAddress();
                m_CPUID = register.GetProcessorID();
                // These network calls block the UI thread while the splash stays visible.
                m_NewestVersion = GetNewestVersion() ?? "";
                SaveStartupInfo(register.GetMachineCodeStr(), GetProductRegisterKeyValue(Properties.Resources.RegKeyName_RegCode));
                // The splash closes before the main form shows, and the reference is cleared
                // afterwards.
                frmSplash.Close();
                context.MainForm.Show();
                frmSplash = null;
            }
        }

        /// <summary>
        /// Starts empty; OnAppIdle sets it from the product's server.
        /// </summary>
        public static string m_NewestVersion = "";
    }
}
