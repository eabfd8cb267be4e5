/*
 * Checks the Help menu dialogs (machine code, registration, about) and the start-up check for a
 * newer version. The constructor creates the product key under HKEY_LOCAL_MACHINE. Dispose kills
 * any server this test started and removes the keys and the record file, so each test starts with
 * no stored values. Version tests write MainPage and Version, may start a Python server on a free
 * loopback port, and then run the program's own Main through RunProgram to read the tip panel
 * while the main window is up. The server is given m_Record's path, and the tests read the request
 * line it records there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SymGraph.Tests
{
    /// <summary>
    /// The Help menu's dialogs and the new-version tip. Each test makes the product's registry key
    /// (an installer's job) and removes it again; the product's server is the stand-in in stubs/.
    /// </summary>
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// Key path below HKEY_LOCAL_MACHINE; creating and deleting it needs write rights to that
        /// hive.
        /// </summary>
        const string ProductKey = @"Software\SymGraph\SymGraph";
        /// <summary>
        /// Unique temp path handed to the server, one per test instance, removed in Dispose.
        /// </summary>
        readonly string m_Record = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null in tests that start no server; Dispose checks for that.
        /// </summary>
        Process m_Server;

        public RegistrationTests()
        {
            // The key must exist before SetProductValue, since OpenSubKey returns null for a
            // missing key.
            Registry.LocalMachine.CreateSubKey(ProductKey).Close();
        }

        public void Dispose()
        {
            if (m_Server != null)
            {
                // WaitForExit after Kill makes sure the server has ended before its record file is
                // deleted.
                m_Server.Kill();
                m_Server.WaitForExit();
            }
            // Removes the parent key with everything below it; false means no exception if it is
            // already gone.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\SymGraph", false);
            File.Delete(m_Record);
        }

        static void SetProductValue(string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProductKey, true))
            {
                key.SetValue(name, value);
            }
        }

        static object ProductValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProductKey))
            {
                return key.GetValue(name);
            }
        }

        static string MachineCode()
        {
            // Computes the expected code apart from the dialogs, by creating the program's
            // SoftwareRegister type through reflection and calling GetMachineCodeStr.
            object register = Activator.CreateInstance(typeof(FormMain).Assembly.GetType("SymGraph.SoftwareRegister"));
            return (string)Driver.Call(register, "GetMachineCodeStr");
        }

        static string Text(Form dialog, string name)
        {
            return dialog.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void GetRegCodeShowsThisMachinesCodeReadOnly()
        {
            using (Driver app = new Driver())
            {
                string shown = null;
                bool readOnly = false;
                // Reads the code box and its ReadOnly flag while the dialog is open, then closes
                // it with 确定.
                Driver.Answer("ApplyRegCodeForm", dialog =>
                {
                    shown = Text(dialog, "textBoxMachineCode");
                    readOnly = ((TextBox)dialog.Controls.Find("textBoxMachineCode", true)[0]).ReadOnly;
                    Driver.Press(dialog, "确定");
                });
                app.Click("toolHelpMenuGetRegCode");
                Assert.Equal(MachineCode(), shown);
                Assert.NotEmpty(shown);
                Assert.True(readOnly);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("ABC-AABJF-AXXXA-AXXXA-AXXXA")] // five valid sections, not this machine's
        [InlineData("A-B-C-D-E")]
        [InlineData("not a code")]
        public void RegisterRefusesACodeThatFailsTheChecksAndStoresNothing(string code)
        {
            using (Driver app = new Driver())
            {
                string message = null;
                // Types the code and presses 确定. The refusal box that follows is read and closed
                // with OK, and any RegisterSoftwareForm shown after it is closed with 取消 so the
                // menu click can return.
                Driver.Answer("RegisterSoftwareForm", dialog =>
                {
                    dialog.Controls.Find("textBoxRegCode", true)[0].Text = code;
                    Driver.Answer("MessageBox", box =>
                    {
                        message = Driver.MessageText(box);
                        Driver.Press(box, "OK");
                        Driver.Answer("RegisterSoftwareForm", form => Driver.Press(form, "取消"));
                    });
                    Driver.Press(dialog, "确定");
                });
                app.Click("toolHelpMenuRegSoftware");
                Assert.Contains("注册码不正确", message ?? "");
                // A refused code leaves no RegCode value in the key.
                Assert.Null(ProductValue("RegCode"));
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            using (Driver app = new Driver())
            {
                string name = null, version = null;
                Driver.Answer("AboutForm", dialog =>
                {
                    name = Text(dialog, "lblProductName");
                    version = Text(dialog, "lblVersion");
                    Driver.Press(dialog, "确定");
                });
                app.Click("toolHelpMenuAbout");
                Assert.Equal("SymGraph", name);
                // Expects "版本：" followed by the version of FormMain's assembly.
                Assert.Equal("版本：" + typeof(FormMain).Assembly.GetName().Version, version);
            }
        }

        static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port; the listener is stopped at once
            // so the server can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        void StartServer(int port, string version)
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version-server", "server.py");
            // Arguments are the script path, the port, the version to report and the record path,
            // with both paths quoted in case they hold spaces.
            m_Server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} {2} \"{3}\"", script, port, version, m_Record)) { UseShellExecute = false });
            // Waits until the server accepts connections, up to 100 tries 50 ms apart (about 5
            // seconds); if it never does, the method returns anyway.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>Runs Program.Main; once the main window is shown, inspect gets it, then it is closed.</summary>
        static void RunProgram(Action<FormMain> inspect)
        {
            // The shipped config.ini is copied over Driver.ConfigPath before Main runs.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"), Driver.ConfigPath, true);
            // A WinForms timer ticks on the UI thread every 200 ms until a visible FormMain
            // exists.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                FormMain main = Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => f.Visible);
                if (main != null)
                {
                    // Stopped before inspect so the check runs once, even if inspect or Close
                    // outlasts a tick.
                    timer.Stop();
                    inspect(main);
                    main.Close();
                }
            };
            timer.Start();
            // Main is looked up as a static non-public method and invoked with no arguments.
            Driver.ProgramType.GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
        }

        [Theory]
        [InlineData("2.0", "1.0", true)]
        [InlineData("1.0", "1.0", false)]
        [InlineData("0.9", "1.0", false)]
        [InlineData("1.10", "1.9", true)] // compared as numbers, not as text
        [InlineData(null, "1.0", false)] // no server answers
        public void StartShowsTheTipOnlyForANewerVersionAndReportsTheMachineCode(string newest, string local, bool shown)
        {
            // MainPage points at the chosen port whether or not a server runs there; with newest
            // null nothing listens and the tip must stay hidden. Examples: 2.0 over 1.0 shows the
            // tip, equal or older versions do not, and 1.10 over 1.9 shows it.
            int port = FreePort();
            SetProductValue("MainPage", "http://127.0.0.1:" + port);
            SetProductValue("Version", local);
            if (newest != null)
            {
                StartServer(port, newest);
            }
            bool visible = false;
            RunProgram(main => visible = main.Controls.Find("panelNewVersionTip", true)[0].Visible);
            Assert.Equal(shown, visible);
            if (newest != null)
            {
                // Exactly one request is recorded, carrying this machine's code and an empty
                // regcode, since the key holds no RegCode.
                Assert.Equal("machinecode=" + MachineCode() + "&regcode=", File.ReadAllLines(m_Record).Single());
            }
        }

        [Fact]
        public void TipCloseBoxHidesItAndItsLinkOpensTheHomePage()
        {
            int port = FreePort();
            SetProductValue("MainPage", "http://127.0.0.1:" + port);
            StartServer(port, "9.9");
            bool hidden = false;
            // Driver.Opened returns what was opened while the program ran; the link and close box
            // are clicked through their protected OnClick methods by reflection.
            string opened = Driver.Opened(() => RunProgram(main =>
            {
                Control tip = main.Controls.Find("panelNewVersionTip", true)[0];
                Driver.Call(main.Controls.Find("lblGotoWebSite", true)[0], "OnClick", EventArgs.Empty);
                Driver.Call(main.Controls.Find("pbCloseVerstionTip", true)[0], "OnClick", EventArgs.Empty);
                hidden = tip.Visible == false;
            }));
            // Closing hides the panel, and the link opened MainPage unchanged.
            Assert.True(hidden);
            Assert.Equal("http://127.0.0.1:" + port, opened);
        }
    }
}
