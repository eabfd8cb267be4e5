/*
 * Checks the settings dialog and its config file, the View menu toggles, grid and axis snapping,
 * pen and brush choices, custom colours and the user guide. Most tests open a Driver and register
 * a FormConfig or MessageBox answer before clicking the item that raises it. They then check
 * private fields, pixels, toolbar items or the written config. Config files are compared as
 * key/value maps through ReadConfig, and two tests start a second Driver with false to see what a
 * later start loads. Mono's colour dialog is bypassed either by calling AddOneColorToColorComboBox
 * directly or by putting a ChosenColour into colorSelectDlg.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SymGraph.Tests
{
    /// <summary>The settings dialog and config.ini, the View menu, the canvas-setting and style toolbars, the user guide.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// The config.ini copied next to the tests, used as the expected file contents.
        /// </summary>
        static readonly string Shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

        static Dictionary<string, string> ReadConfig(string path)
        {
            // Only lines containing "=" count. The key is the text before the first "=" with any
            // byte-order mark (U+FEFF) trimmed, and the value is the text up to the second "=", so
            // "BgGridWidth=30=2" would give "30". A repeated key makes ToDictionary throw.
            return File.ReadAllLines(path).Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0].Trim('\uFEFF'), l => l.Split('=')[1]);
        }

        static void AnswerConfig(Action<Form> edit, string button)
        {
            // The edit runs on the open dialog before the button is pressed, so it sees the values
            // the dialog loaded.
            Driver.Answer("FormConfig", dialog =>
            {
                edit(dialog);
                Driver.Press(dialog, button);
            });
        }

        static Control Find(Form dialog, string name)
        {
            return dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SettingsDialogShowsTheFileAndWritesEveryKeyBack()
        {
            using (Driver app = new Driver())
            {
                string shown = null;
                AnswerConfig(dialog => shown = Find(dialog, "textBoxGridWidth").Text, "确定");
                app.Click("toolToolMenuConfig");
                // The grid width box shows 40, and pressing 确定 writes back the same keys and
                // values as shipped, compared after sorting by key.
                Assert.Equal("40", shown);
                Assert.Equal(ReadConfig(Shipped).OrderBy(k => k.Key), ReadConfig(Driver.ConfigPath).OrderBy(k => k.Key));
            }
        }

        [Fact]
        public void SettingsOkAppliesAtOnceAndTheNextStartReadsThem()
        {
            using (Driver app = new Driver())
            {
                AnswerConfig(dialog =>
                {
                    Find(dialog, "textBoxGridWidth").Text = "30";
                    ((CheckBox)Find(dialog, "checkBoxDisplayAxis")).Checked = false;
                }, "确定");
                app.Click("toolToolMenuConfig");
                // With the axis hidden, the pixel at axis offset (0, 7) is no longer red, and a
                // grid line now lies 30 px right of the canvas centre column (Width / 2 - 1).
                Assert.NotEqual(Color.Red.ToArgb(), app.Pixel(app.At(0, 7)).ToArgb());
                Assert.True(app.Near(new Point(app.Canvas.Width / 2 - 1 + 30, 10), Color.Black, 1));
                // The new width reaches the file as BgGridWidth=30.
                Assert.Equal("30", ReadConfig(Driver.ConfigPath)["BgGridWidth"]);
            }
            // This second Driver is built with false, as in the malformed-config test where the
            // file is prepared first, and must load width 30 and the hidden axis.
            using (Driver app = new Driver(false))
            {
                Assert.Equal(30, app.Get<int>("m_BackgroundGridWidth"));
                Assert.False(app.Get<bool>("m_bDisplayAxis"));
            }
        }

        [Fact]
        public void SettingsCancelChangesNothing()
        {
            using (Driver app = new Driver())
            {
                AnswerConfig(dialog => Find(dialog, "textBoxGridWidth").Text = "30", "取消");
                app.Click("toolToolMenuConfig");
                // Cancel keeps width 40 in memory and leaves the config file text exactly as
                // shipped.
                Assert.Equal(40, app.Get<int>("m_BackgroundGridWidth"));
                Assert.Equal(File.ReadAllText(Shipped), File.ReadAllText(Driver.ConfigPath));
            }
        }

        [Fact]
        public void NumberBoxesTakeDigitsOnly()
        {
            using (Driver app = new Driver())
            {
                bool letterDropped = false, digitKept = false;
                AnswerConfig(dialog =>
                {
                    // The handler is called directly by reflection. Handled set to true on a
                    // KeyPressEventArgs suppresses the key, so 'a' must come back handled and '7'
                    // not.
                    KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                    Driver.Call(dialog, "NumberTextBoxKeyPress", Find(dialog, "textBoxGridWidth"), letter);
                    Driver.Call(dialog, "NumberTextBoxKeyPress", Find(dialog, "textBoxGridWidth"), digit);
                    letterDropped = letter.Handled;
                    digitKept = !digit.Handled;
                }, "取消");
                app.Click("toolToolMenuConfig");
                Assert.True(letterDropped);
                Assert.True(digitKept);
            }
        }

        [Fact]
        public void MalformedConfigLinesAreSkippedAndABadColourIsWhite()
        {
            // Drops the three keys from the shipped lines and appends bad versions: a width with
            // two "=", a line without "=", a two-part colour and a valid three-part colour. The
            // width is then expected to stay 40, the two-part colour to become white, and 0,0,255
            // to load as blue.
            File.WriteAllLines(Driver.ConfigPath, File.ReadAllLines(Shipped)
                .Where(l => !l.StartsWith("BgGridWidth") && !l.StartsWith("AxisLineColor") && !l.StartsWith("BgGridLineColor"))
                .Concat(new[] { "BgGridWidth=30=2", "not a setting", "AxisLineColor=255,0", "BgGridLineColor=0,0,255" }));
            using (Driver app = new Driver(false))
            {
                Assert.Equal(40, app.Get<int>("m_BackgroundGridWidth"));
                Assert.Equal(Color.White.ToArgb(), app.Get<Color>("m_BackgroundAxisColor").ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), app.Get<Color>("m_BackgroundGridColor").ToArgb());
            }
        }

        [Theory]
        [InlineData("toolViewMenuStandardToolBar", "toolStripBasic")]
        [InlineData("toolViewMenuStyleToolBar", "toolStyleBar")]
        [InlineData("toolViewMenuDrawingModeToolBar", "toolMainBar")]
        [InlineData("toolViewMenuCanvasSetting", "toolViewControl")]
        [InlineData("toolViewMenuStatusToolBar", "statusStrip1")]
        public void ViewMenuHidesAndShowsEachBar(string menuItem, string bar)
        {
            using (Driver app = new Driver())
            {
                // Each menu item toggles its bar's Visible and its own check mark, and two clicks
                // must return both to shown and checked.
                ToolStripMenuItem item = (ToolStripMenuItem)app.Item(menuItem);
                app.Click(menuItem);
                Assert.False(app.Control(bar).Visible);
                Assert.False(item.Checked);
                app.Click(menuItem);
                Assert.True(app.Control(bar).Visible);
                Assert.True(item.Checked);
            }
        }

        static string MouseCoordAt(Driver app, Point p)
        {
            // Moves the mouse and returns the coordinate text the status bar then shows.
            app.Move(p);
            return app.Item("statusLabelMouseCoord").Text;
        }

        [Fact]
        public void HidingTheGridTurnsGridSnappingOffAndShowingItRestoresIt()
        {
            using (Driver app = new Driver())
            {
                ToolStripButton snapGrid = (ToolStripButton)app.Item("toolBtnSnapBkGrid");
                // Two pixels from the first grid line right of the axis: snapped onto it.
                Assert.Equal("X:1.0000,Y:-1.2500", MouseCoordAt(app, app.At(42, 50)));
                // Hiding the grid also unchecks and disables grid snapping and empties its status
                // label.
                app.Click("toolBtnBkGridVisible");
                Assert.False(app.Near(app.At(40, 10), Color.Black, 1));
                Assert.False(snapGrid.Checked);
                Assert.False(snapGrid.Enabled);
                Assert.Equal("", app.Item("statusLabelSnapGrid").Text);
                // Unsnapped, the same point reads 42 / 40 = 1.05 grid units; Y reads 50 / 40 =
                // 1.25, negated, both times.
                Assert.Equal("X:1.0500,Y:-1.2500", MouseCoordAt(app, app.At(42, 50)));

                app.Click("toolBtnBkGridVisible");
                Assert.True(app.Near(app.At(40, 10), Color.Black, 1));
                Assert.True(snapGrid.Checked);
                Assert.Equal("背景网格捕捉", app.Item("statusLabelSnapGrid").Text);

                // Snapping switched off by hand stays off through a hide and show of the grid.
                app.Click("toolBtnSnapBkGrid");
                app.Click("toolBtnBkGridVisible");
                app.Click("toolBtnBkGridVisible");
                Assert.False(snapGrid.Checked);
            }
        }

        [Fact]
        public void AxisSnappingFollowsItsButton()
        {
            using (Driver app = new Driver())
            {
                // Two pixels right of the vertical axis snaps X to 0; unsnapped it reads 2 / 40 =
                // 0.05, while Y stays 20 / 40 = 0.5, negated.
                Assert.Equal("X:0.0000,Y:-0.5000", MouseCoordAt(app, app.At(2, 20)));
                app.Click("toolBtnSnapAxis");
                Assert.Equal("", app.Item("statusLabelSnapAxis").Text);
                Assert.Equal("X:0.0500,Y:-0.5000", MouseCoordAt(app, app.At(2, 20)));
                app.Click("toolBtnSnapAxis");
                Assert.Equal("坐标轴捕捉", app.Item("statusLabelSnapAxis").Text);
            }
        }

        [Fact]
        public void NewShapesUseTheSelectedPenAndBrushAndOldShapesKeepTheirs()
        {
            using (Driver app = new Driver())
            {
                Color blue = Color.FromArgb(0, 0, 255), red = Color.FromArgb(255, 0, 0);
                // Expects five line styles. Colour index 5 is expected to give the blue and index
                // 101 the red that are checked further down.
                Assert.Equal(5, app.Combo("toolCBLineStyle").Items.Count);
                app.Combo("toolCBLineColor").SelectedIndex = 5;
                app.Click("toolBtnDrawLine");
                app.Drag(app.At(-100, -60), app.At(-20, -60));
                app.Combo("toolCBLineColor").SelectedIndex = 101;
                app.Combo("toolCBLineStyle").SelectedIndex = 4;
                // The second line is drawn with the line tool still active. Its pen records width
                // 5 after style index 4, and red shows at y 62, two pixels off its centre row.
                app.Drag(app.At(-100, 60), app.At(-20, 60));
                Assert.True(app.Near(app.At(-60, 62), red, 0));
                Assert.Equal(5f, ((Pen)app.Actions[1]["Pen"]).Width);
                app.Click("toolBtnSwitchFillMode");
                app.Combo("toolCBForeColor").SelectedIndex = 101;
                // The solid brush in the fore colour has the highest key.
                ToolStripComboBox brushes = app.Combo("toolCBBrushStyle");
                // Brush keys are ints; the index of the largest one is selected.
                brushes.SelectedIndex = brushes.Items.IndexOf(brushes.Items.Cast<int>().Max());
                app.Click("toolBtnDrawPolygon");
                // Three clicks place the triangle's corners, and its interior at (60, 50) must be
                // red.
                app.Clicks(app.At(20, 20), app.At(100, 20), app.At(60, 100));
                Assert.Equal(red.ToArgb(), app.Pixel(app.At(60, 50)).ToArgb());

                // Undo replays the earlier actions with the pens they were drawn with.
                app.Click("toolBtnUndo");
                // After the polygon is undone, the line at -60 is redrawn blue, not in a colour
                // selected later.
                Assert.True(app.Near(app.At(-60, -60), blue, 0));
                Assert.True(app.Near(app.At(-60, 62), red, 0));
            }
        }

        /// <summary>
        /// What "自定义..." does with the colour its dialog returns (Mono's colour dialog cannot be
        /// answered from inside the test): a new colour is put first and kept once.
        /// </summary>
        [Fact]
        public void ACustomColourIsAddedOnce()
        {
            using (Driver app = new Driver())
            {
                ToolStripComboBox box = app.Combo("toolCBLineColor");
                int count = box.Items.Count;
                Color custom = Color.FromArgb(12, 34, 56);
                for (int i = 0; i < 2; i++)
                {
                    // Called twice with the same colour and the combo's Tag; the second call must
                    // add nothing, and the new colour sits at index 1.
                    app.Call("AddOneColorToColorComboBox", box, custom, box.ComboBox.Tag);
                }
                Assert.Equal(count + 1, box.Items.Count);
                Assert.Equal(custom.ToArgb(), Convert.ToInt32(box.Items[1]));
            }
        }

        /// <summary>
        /// A colour dialog that returns its colour as chosen without showing itself (Mono's own
        /// dialog form is dropped, as it cannot be answered from inside the test).
        /// </summary>
        sealed class ChosenColour : ColorDialog
        {
            public ChosenColour(Color color)
            {
                Color = color;
                // Sets CommonDialog's private form field on this instance to null through
                // reflection.
                typeof(CommonDialog).GetField("form", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, null);
            }

            protected override bool RunDialog(IntPtr hwndOwner)
            {
                // Returning true makes ShowDialog report OK without showing anything.
                return true;
            }
        }

        [Fact]
        public void ACustomPickOfAListedColourSelectsThatColour()
        {
            using (Driver app = new Driver())
            {
                Color red = Color.FromArgb(255, 0, 0);
                // Replaces the window's colour dialog, so choosing index 0 of the line colour box
                // runs a custom pick that returns red.
                app.Set("colorSelectDlg", new ChosenColour(red));
                ToolStripComboBox box = app.Combo("toolCBLineColor");
                int count = box.Items.Count;
                box.SelectedIndex = 0;
                // Red is already listed, so no item is added and the selection moves to the
                // existing red entry.
                Assert.Equal(count, box.Items.Count);
                Assert.Equal(red.ToArgb(), Convert.ToInt32(box.SelectedItem));
            }
        }

        /// <summary>
        /// Lies under the program's start-up folder, where the user guide is looked for.
        /// </summary>
        static readonly string HelpPage = Path.Combine(Application.StartupPath, "help", "index.htm");

        [Fact]
        public void UserGuideOpensTheHelpPageOrSaysItIsMissing()
        {
            using (Driver app = new Driver())
            {
                // The page is copied in from the test output folder so the first click finds it.
                Directory.CreateDirectory(Path.GetDirectoryName(HelpPage));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "index.htm"), HelpPage, true);
                Assert.Equal(HelpPage, Driver.Opened(() => app.Click("toolHelpMenuUserGuide")));

                // With the page gone, the second click must show the missing-file message; this
                // box is closed directly rather than by a button.
                File.Delete(HelpPage);
                string message = null;
                Driver.Answer("MessageBox", box =>
                {
                    message = Driver.MessageText(box);
                    box.Close();
                });
                app.Click("toolHelpMenuUserGuide");
                Assert.Contains("帮助文件不存在。", message ?? "");
            }
        }
    }
}
