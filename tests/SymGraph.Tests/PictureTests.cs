/*
 * Drives the drawing window through a Driver to check new-picture, save, copy, undo and redo,
 * clear and exit. Each test opens its own Driver in a using block and draws one or more horizontal
 * lines with the line tool. It then checks the result through pixel probes, the Actions list,
 * toolbar item states and the window title. Dialogs and message boxes are answered by handlers
 * registered with Driver.Answer before the click that raises them. Saved files get unique temp
 * names and are deleted on the success paths.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SymGraph.Tests
{
    /// <summary>New picture, save, copy, undo and redo, clear and closing, through the standard toolbar.</summary>
    public class PictureTests
    {
        /// <summary>
        /// Draws a horizontal line with the line tool from x -100 to x -20 at row y, in the
        /// coordinates app.At takes; Drawn probes its midpoint, x -60.
        /// </summary>
        static void Line(Driver app, int y)
        {
            app.Click("toolBtnDrawLine");
            app.Drag(app.At(-100, y), app.At(-20, y));
        }

        static bool Drawn(Driver app, int y)
        {
            // Looks for black at the line's midpoint (x -60), passing 1 as Near's last argument.
            return app.Near(app.At(-60, y), Color.Black, 1);
        }

        static string TempFile(string extension)
        {
            // A GUID in "N" format gives 32 hex digits without hyphens, so each call names a file
            // no earlier run left behind.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>Save reuses the file name of an earlier save; set it so no dialog opens.</summary>
        static void SaveTo(Driver app, string path)
        {
            // Both fields are set before the click so the save button writes straight to path
            // instead of opening a save dialog.
            app.Set("m_CurrentGraphSaved", true);
            app.Set("m_CurrentSavedFileName", path);
            app.Click("toolBtnSaveGraph");
        }

        static void AnswerNewGraph(string width, string height, string button)
        {
            // Fills the width and height boxes of the next NewGraphForm with the given text, for
            // example "500" and "300", then closes it with the given button.
            Driver.Answer("NewGraphForm", dialog =>
            {
                dialog.Controls.Find("textBoxWidth", true)[0].Text = width;
                dialog.Controls.Find("textBoxHeight", true)[0].Text = height;
                Driver.Press(dialog, button);
            });
        }

        [Fact]
        public void NewPictureAsksToSaveThenTakesTheSizeFromTheDialog()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                // Both answers are in place before the click: the unsaved line first raises the
                // save question, answered No, and the size dialog follows.
                Driver.Answer("MessageBox", box => Driver.Press(box, "No"));
                AnswerNewGraph("500", "300", "确定");
                app.Click("toolBtnNewGraph");
                // The new picture takes 500 by 300 from the dialog, and the action list, the drawn
                // line and undo are all reset.
                Assert.Equal(new Size(500, 300), app.Picture.Size);
                Assert.Empty(app.Actions);
                Assert.False(Drawn(app, -60));
                Assert.False(app.Item("toolBtnUndo").Enabled);
            }
        }

        [Fact]
        public void NewPictureCancelledAtEitherQuestionChangesNothing()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                Size size = app.Picture.Size;
                // The first attempt cancels at the save question; the second answers No there,
                // then cancels the size dialog, reaching it through the File menu instead of the
                // toolbar.
                Driver.Answer("MessageBox", box => Driver.Press(box, "Cancel"));
                app.Click("toolBtnNewGraph");
                Driver.Answer("MessageBox", box => Driver.Press(box, "No"));
                AnswerNewGraph("500", "300", "取消");
                app.Click("toolFileMenuNew");
                // After both attempts the size, the single action and the line are unchanged.
                Assert.Equal(size, app.Picture.Size);
                Assert.Single(app.Actions);
                Assert.True(Drawn(app, -60));
            }
        }

        [Fact]
        public void SaveWritesTheStampedPictureAndSaveAgainReusesTheFile()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                string path = TempFile(".png");
                SaveTo(app, path);
                // A successful save puts " - " and the full path at the end of the window title,
                // and disables the save button until the next edit.
                Assert.EndsWith(" - " + path, app.Form.Text);
                Assert.False(app.Item("toolBtnSaveGraph").Enabled);
                Assert.True(app.Item("toolBtnSaveAs").Enabled);
                using (Bitmap saved = new Bitmap(path))
                {
                    Assert.Equal(app.Picture.Size, saved.Size);
                    // The saved image keeps the picture's size and has black at AxisX - 60, AxisY
                    // - 60, where the first line is expected.
                    Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(app.AxisX - 60, app.AxisY - 60).ToArgb());
                    // Not registered here: the pale "软件尚未注册" stamp lies across the origin.
                    Assert.True(Enumerable.Range(0, saved.Width).Any(x => IsStamp(saved.GetPixel(x, app.AxisY - 10))));
                }

                Line(app, 60);
                // The second line re-enables save; clicking it again writes to the same path with
                // no dialog, and the reread file shows the new line at AxisY + 60.
                Assert.True(app.Item("toolBtnSaveGraph").Enabled);
                app.Click("toolBtnSaveGraph");
                using (Bitmap saved = new Bitmap(path))
                {
                    Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(app.AxisX - 60, app.AxisY + 60).ToArgb());
                }
                // Reached, and the file deleted, only when every assertion above passes.
                File.Delete(path);
            }
        }

        static bool IsStamp(Color c)
        {
            // Matches a pale bluish pixel: blue must exceed red by more than 4 and red must be
            // above 150. (200, 200, 210) passes; black fails on red, and white (255, 255, 255)
            // fails because B is not above R + 4.
            return c.B > c.R + 4 && c.R > 150;
        }

        /// <summary>
        /// Known file signatures: "BM" for BMP, FF D8 for JPEG and "GIF" for GIF. The upper-case
        /// ".GIF" checks that the extension is matched whatever its case, and a null signature
        /// marks an extension with no format.
        /// </summary>
        [Theory]
        [InlineData(".bmp", new byte[] { 0x42, 0x4D })]
        [InlineData(".jpg", new byte[] { 0xFF, 0xD8 })]
        [InlineData(".GIF", new byte[] { 0x47, 0x49, 0x46 })]
        [InlineData(".xyz", null)]
        public void SavedFormatFollowsTheExtension(string extension, byte[] magic)
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                string title = app.Form.Text;
                string path = TempFile(extension);
                string message = null;
                // The message-box answer is scoped by using to the save call; message stays null
                // unless a box appeared during it.
                using (Driver.Answer("MessageBox", box =>
                {
                    message = Driver.MessageText(box);
                    Driver.Press(box, "OK");
                }))
                {
                    SaveTo(app, path);
                }
                if (magic == null)
                {
                    // An unknown extension shows the failure message, writes no file, leaves the
                    // title as it was and keeps save enabled.
                    Assert.Contains("保存图形失败", message ?? "");
                    Assert.False(File.Exists(path));
                    Assert.Equal(title, app.Form.Text);
                    Assert.True(app.Item("toolBtnSaveGraph").Enabled);
                }
                else
                {
                    Assert.Null(message);
                    // Only the first magic.Length bytes of the file are compared.
                    Assert.Equal(magic, File.ReadAllBytes(path).Take(magic.Length).ToArray());
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Mono hands a copied image to other programs only (its own GetDataObject lists no
        /// formats), so the X clipboard's targets are asked with xclip while this thread serves them.
        /// </summary>
        static string ClipboardTargets()
        {
            // TARGETS asks the clipboard owner for the formats it offers; -o prints them to
            // standard output.
            ProcessStartInfo info = new ProcessStartInfo("xclip", "-selection clipboard -t TARGETS -o");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process xclip = Process.Start(info))
            {
                // Reading starts before the wait so xclip's output is drained while it runs.
                Task<string> output = xclip.StandardOutput.ReadToEndAsync();
                // Polls every 50 ms and pumps this thread's messages in between, because this
                // process owns the clipboard and must answer xclip's request before xclip can
                // exit.
                while (!xclip.WaitForExit(50))
                {
                    Application.DoEvents();
                }
                return output.Result;
            }
        }

        [Fact]
        public void CopyPutsAnImageOnTheClipboard()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                // Replacing the clipboard with text first means a PIXMAP target left from earlier
                // cannot make the second check pass.
                Clipboard.SetText("text");
                Assert.DoesNotContain("PIXMAP", ClipboardTargets());
                app.Click("toolBtnCopySelection");
                Assert.Contains("PIXMAP", ClipboardTargets());
            }
        }

        [Fact]
        public void UndoAndRedoStepThroughTheActions()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                Line(app, 60);
                // Each undo removes the latest action: the first removes the line at 60, the
                // second, from the Edit menu, the line at -60, after which undo is disabled.
                app.Click("toolBtnUndo");
                Assert.True(Drawn(app, -60));
                Assert.False(Drawn(app, 60));
                Assert.True(app.Item("toolBtnRedo").Enabled);
                app.Click("toolEditMenuUndo");
                Assert.False(Drawn(app, -60));
                Assert.False(app.Item("toolBtnUndo").Enabled);

                // Redo reapplies in the same order from toolbar and menu alike, and is disabled
                // once nothing is left to redo.
                app.Click("toolBtnRedo");
                Assert.True(Drawn(app, -60));
                Assert.False(Drawn(app, 60));
                app.Click("toolEditMenuRedo");
                Assert.True(Drawn(app, 60));
                Assert.False(app.Item("toolBtnRedo").Enabled);
            }
        }

        [Fact]
        public void ANewActionAfterUndoDropsTheRedoList()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                Line(app, 60);
                // After undoing the line at 60, drawing at 100 discards it from redo: two actions
                // remain (-60 and 100) and redo is disabled.
                app.Click("toolBtnUndo");
                Line(app, 100);
                Assert.Equal(2, app.Actions.Count);
                Assert.False(app.Item("toolBtnRedo").Enabled);
                Assert.True(Drawn(app, 100));
                Assert.False(Drawn(app, 60));
            }
        }

        [Fact]
        public void ClearIsAnActionThatUndoBringsBack()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                // Clearing counts as a second action, so one undo restores the line.
                app.Click("toolBtnClearCanvas");
                Assert.False(Drawn(app, -60));
                Assert.Equal(2, app.Actions.Count);
                app.Click("toolBtnUndo");
                Assert.True(Drawn(app, -60));
            }
        }

        [Fact]
        public void ClosingWithUnsavedEditsCanBeCancelled()
        {
            using (Driver app = new Driver())
            {
                Line(app, -60);
                // Cancel at the save question keeps the window open and undisposed.
                Driver.Answer("MessageBox", box => Driver.Press(box, "Cancel"));
                app.Click("toolFileMenuExit");
                Assert.True(app.Form.Visible);
                Assert.False(app.Form.IsDisposed);
            }
        }
    }
}
