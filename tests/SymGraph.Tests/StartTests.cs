using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace SymGraph.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsCanvasWithAxesAndGrid()
        {
            // Started from another folder, as from a shortcut: the cursors are still found.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            Driver started;
            try
            {
                started = new Driver();
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
            using (Driver app = started)
            {
                Assert.True(app.Canvas.Visible);
                Assert.True(app.Form.Controls.Contains(app.Control("panelCanvas")));
                // Red axes cross at the origin; the grid is drawn in black one step away.
                Assert.Equal(Color.Red.ToArgb(), app.Pixel(app.At(0, 7)).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), app.Pixel(app.At(7, 0)).ToArgb());
                Assert.True(app.Near(app.At(40, 10), Color.Black, 1));
                Assert.Equal(Color.White.ToArgb(), app.Pixel(app.At(20, 20)).ToArgb());
                // The canvas is on the screen, not only in its bitmap.
                Assert.Equal(Color.Red.ToArgb(), app.ScreenPixel(app.At(0, 7)).ToArgb());
            }
        }
    }
}
