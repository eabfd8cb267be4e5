using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SymGraph.Tests
{
    /// <summary>
    /// Opens the main window as Program.OnAppIdle does and drives it through its own controls and
    /// handlers: toolbar items by name, mouse input through the canvas's protected On... methods.
    /// </summary>
    sealed class Driver : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly Type ProgramType = typeof(FormMain).Assembly.GetType("SymGraph.Program");

        public readonly FormMain Form;
        public readonly PictureBox Canvas;

        /// <summary>
        /// The program reads config.ini beside its exe; under the test host that is the host's
        /// folder, so the shipped file is put there before each start.
        /// </summary>
        public static readonly string ConfigPath = Path.Combine(Application.StartupPath, "config.ini");

        /// <summary>The cursors are read from res beside the exe too, so the shipped ones are put there.</summary>
        static Driver()
        {
            string res = Path.Combine(Application.StartupPath, "res");
            Directory.CreateDirectory(res);
            foreach (string cursor in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res")))
            {
                File.Copy(cursor, Path.Combine(res, Path.GetFileName(cursor)), true);
            }
        }

        public Driver() : this(true)
        {
        }

        /// <param name="shippedConfig">false starts from the config.ini an earlier run left.</param>
        public Driver(bool shippedConfig)
        {
            if (shippedConfig)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"), ConfigPath, true);
            }
            Form = new FormMain();
            object register = Activator.CreateInstance(typeof(FormMain).Assembly.GetType("SymGraph.SoftwareRegister"));
            SetStatic("m_MacAddress", Call(register, "GetPhysicalNetAdapterMacAddress"));
            SetStatic("m_CPUID", Call(register, "GetProcessorID"));
            Form.Show();
            Application.DoEvents();
            Canvas = (PictureBox)Control("pbCanvas");
        }

        public void Dispose()
        {
            Set("m_CurrentGraphEdited", false);
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }

        public static void SetStatic(string name, object value) { ProgramType.GetField(name, Any).SetValue(null, value); }
        public static object CallStatic(string name, params object[] args) { return ProgramType.GetMethod(name, Any).Invoke(null, args); }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        public object Call(string name, params object[] args) { return Call(Form, name, args); }
        public T Get<T>(string field) { return (T)typeof(FormMain).GetField(field, Any).GetValue(Form); }
        public void Set(string field, object value) { typeof(FormMain).GetField(field, Any).SetValue(Form, value); }

        public Control Control(string name) { return Form.Controls.Find(name, true).Single(); }

        public ToolStripItem Item(string name)
        {
            return AllStrips(Form).SelectMany(s => AllItems(s.Items)).First(i => i.Name == name);
        }

        static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem sub in AllItems(dropDown.DropDownItems))
                    {
                        yield return sub;
                    }
                }
            }
        }

        static IEnumerable<ToolStrip> AllStrips(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ToolStrip)
                {
                    yield return (ToolStrip)c;
                }
                foreach (ToolStrip s in AllStrips(c))
                {
                    yield return s;
                }
            }
        }

        public void Click(string itemName)
        {
            Item(itemName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next modal dialog whose type name contains typeName: a timer on this
        /// thread runs while the dialog's own loop does, and hands the dialog to answer. Disposing
        /// the returned timer stops waiting.
        /// </summary>
        public static Timer Answer(string typeName, Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            bool answered = false;
            timer.Tick += delegate
            {
                // One more tick after the answer wakes the dialog's loop so that it sees its result.
                if (answered)
                {
                    timer.Stop();
                    return;
                }
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains(typeName) && f.Visible);
                if (dialog != null)
                {
                    answered = true;
                    answer(dialog);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button with this text on a dialog (a message box's Yes, No, Cancel).</summary>
        public static void Press(Form dialog, string text)
        {
            AllControls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Mono's message box paints its text itself: it is read from the box's fields.</summary>
        public static string MessageText(Form box)
        {
            return string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.GetValue(box)).OfType<string>());
        }

        /// <summary>
        /// Runs act with an xdg-open first on PATH that records its argument, and returns what it
        /// was given ("" when nothing was opened within five seconds).
        /// </summary>
        public static string Opened(Action act)
        {
            string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                act();
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                return File.Exists(opened) ? File.ReadAllText(opened).Trim() : "";
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }

        public ToolStripComboBox Combo(string name) { return (ToolStripComboBox)Item(name); }

        public int AxisX { get { return Get<int>("m_AxisX"); } }
        public int AxisY { get { return Get<int>("m_AxisY"); } }

        /// <summary>A point given relative to the axis origin, in canvas pixels.</summary>
        public Point At(int dx, int dy) { return new Point(AxisX + dx, AxisY + dy); }

        void Mouse(string handler, MouseButtons button, Point p, int clicks)
        {
            typeof(Control).GetMethod(handler, Any).Invoke(Canvas, new object[] { new MouseEventArgs(button, clicks, p.X, p.Y, 0) });
        }

        public void Down(Point p, MouseButtons b = MouseButtons.Left) { Mouse("OnMouseDown", b, p, 1); }
        public void Move(Point p, MouseButtons b = MouseButtons.None) { Mouse("OnMouseMove", b, p, 0); }
        public void Up(Point p, MouseButtons b = MouseButtons.Left) { Mouse("OnMouseUp", b, p, 1); }
        public void DoubleClick(Point p) { Mouse("OnMouseDoubleClick", MouseButtons.Left, p, 2); }

        /// <summary>Press, drag and release the left button.</summary>
        public void Drag(Point from, Point to)
        {
            Down(from);
            Move(to, MouseButtons.Left);
            Up(to);
        }

        /// <summary>Left clicks at each point in turn; the last one is double-clicked, which ends the shape.</summary>
        public void Clicks(params Point[] points)
        {
            foreach (Point p in points)
            {
                Move(p);
                Down(p);
                Up(p);
            }
            Point last = points[points.Length - 1];
            Down(last);
            DoubleClick(last);
            Up(last);
        }

        public List<Hashtable> Actions { get { return Get<List<Hashtable>>("m_DrawingActions"); } }

        public Bitmap Picture { get { return (Bitmap)Canvas.Image; } }

        public Color Pixel(Point p) { return Picture.GetPixel(p.X, p.Y); }

        /// <summary>The colour the screen shows at a canvas point.</summary>
        public Color ScreenPixel(Point p)
        {
            Application.DoEvents();
            using (Bitmap shot = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(shot))
            {
                g.CopyFromScreen(Canvas.PointToScreen(p), Point.Empty, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        /// <summary>Whether any pixel within r of p has the colour.</summary>
        public bool Near(Point p, Color c, int r = 2)
        {
            for (int x = p.X - r; x <= p.X + r; x++)
            {
                for (int y = p.Y - r; y <= p.Y + r; y++)
                {
                    if (Picture.GetPixel(x, y).ToArgb() == c.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
