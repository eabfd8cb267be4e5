/*
 * Drives the main window through Driver and checks the canvas bitmap after each gesture. For every
 * entry in Families, the theory picks a drawing mode, draws one shape by a drag or by clicks, and
 * then checks for the blue pen colour near the points that should lie on the shape and its absence
 * near the points that should not. The facts check several other behaviours: a mode button's
 * status text, cursor and check mark; four-way symmetry of a line; the copy counts, sizes and
 * steps of the grid layout; flood fill staying inside a circle; and Escape discarding an
 * unfinished polyline. Each test opens its own Driver in a using block, so the window is closed
 * even when an assertion fails.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SymGraph.Tests
{
    /// <summary>
    /// Shapes drawn with the mouse through the canvas handlers, checked on the canvas bitmap.
    /// Points are given relative to the axis origin, away from the grid lines so nothing snaps.
    /// </summary>
    public class DrawingTests
    {
        /// <summary>
        /// Near compares by ToArgb, which includes alpha, and FromArgb with three values gives an
        /// alpha of 255.
        /// </summary>
        static readonly Color Blue = Color.FromArgb(0, 0, 255);

        /// <summary>Starts the program with a blue pen (palette entry 5 is 0,0,255).</summary>
        static Driver Start()
        {
            Driver app = new Driver();
            app.Combo("toolCBLineColor").SelectedIndex = 5;
            return app;
        }

        /// <summary>
        /// Pairs a flat x, y list into points: Pts(-100, -60, -20, -60) gives (-100,-60) and
        /// (-20,-60). Pts() gives an empty array, and a trailing odd value is dropped by the
        /// integer halving.
        /// </summary>
        static Point[] Pts(params int[] xy)
        {
            Point[] points = new Point[xy.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point(xy[2 * i], xy[2 * i + 1]);
            }
            return points;
        }

        // mode item, drag (two points) or clicks, a point on the shape, a point off it
        public static IEnumerable<object[]> Families()
        {
            // (-60,-60) is the middle of the dragged segment, and the off point lies 40 px below
            // it.
            yield return new object[] { "toolBtnDrawLine", true, Pts(-100, -60, -20, -60), Pts(-60, -60), Pts(-60, -20) };
            // The drag from the centre to a point 40 px away gives a radius of 40. The circle
            // therefore passes (-60,-100) and (-60,-20) and leaves its centre blank.
            yield return new object[] { "toolBtnCircle", true, Pts(-60, -60, -20, -60), Pts(-60, -100, -60, -20), Pts(-60, -60) };
            yield return new object[] { "toolBtnRegularPoly", true, Pts(-60, -60, -20, -60), Pts(-50, -43), Pts(-60, -60) };
            yield return new object[] { "toolMenuItemRegularTriangle", true, Pts(-60, -60, -20, -60), Pts(-50, -77), Pts(-60, -60) };
            // (-80,60) and (-60,20) are the midpoints of the left and bottom edges of the clicked
            // triangle, and (-60,60) lies inside it.
            yield return new object[] { "toolBtnDrawPolygon", false, Pts(-100, 20, -20, 20, -60, 100), Pts(-80, 60, -60, 20), Pts(-60, 60) };
            yield return new object[] { "toolBtnDrawCurve", false, Pts(-100, 20, -60, 60, -20, 20), Pts(-60, 60), Pts(-60, 20) };
            yield return new object[] { "toolBtnParallel", false, Pts(-100, 20, -20, 20, -60, 60), Pts(-60, 20, -60, 60), Pts(-60, 40) };
            yield return new object[] { "toolBtnDrawEclipse", false, Pts(-100, -60, -20, -60, -60, -40), Pts(-60, -40, -60, -80), Pts(-60, -60) };
            // (-32,-88) is offset (28,-28) from the first point, about 39.6 px, which is within
            // Near's 2 px of a 40 px radius. (-88,-32) is just as far but on the opposite side, so
            // it must stay blank.
            yield return new object[] { "toolMenuItemSmallArc", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-32, -88), Pts(-88, -32) };
            yield return new object[] { "toolMenuItemSmallConcentricArc", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-32, -88), Pts(-40, -60) };
            yield return new object[] { "toolMenuItemDoubleConcentricArc", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-32, -88, -48, -72), Pts(-40, -60) };
            // Ends either side of the left horizontal: the second arc lies across the chord.
            yield return new object[] { "toolMenuItemDoubleConcentricArc", false, Pts(-60, -60, -95, -40, -95, -80), Pts(-100, -60, -89, -60), Pts(-70, -60) };
            yield return new object[] { "toolMenuItemDoubleFanRing", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-48, -72, -40, -60), Pts(-88, -32) };
            // An empty off array makes the off loop run zero times, so only the on points are
            // checked.
            yield return new object[] { "toolMenuItemDoubleLargeFanRing", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-88, -32, -40, -60), Pts() };
            yield return new object[] { "toolMenuItemSmallFan", false, Pts(-60, -60, -20, -60, -60, -100), Pts(-32, -88, -40, -60), Pts(-88, -32) };
            // Four points are clicked here. (-46,-74) is offset (14,-14) from the first point,
            // about 19.8 px out.
            yield return new object[] { "toolMenuItemSmallFanRing", false, Pts(-60, -60, -40, -60, -20, -60, -60, -100), Pts(-32, -88, -46, -74), Pts(-60, -60) };
            yield return new object[] { "toolMenuItemTriangle", false, Pts(-100, 20, -20, 20, -60, 100), Pts(-80, 60), Pts(-60, 60) };
            yield return new object[] { "toolMenuItemRectangle", false, Pts(-100, 20, -20, 20, -60, 100), Pts(-100, 60, -60, 100), Pts(-60, 60) };
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void EachFamilyDrawsItsShapeWithTheMouse(string mode, bool drag, Point[] input, Point[] on, Point[] off)
        {
            using (Driver app = Start())
            {
                app.Click(mode);
                // The mode click comes first, and only then are the relative points turned into
                // canvas points, because At reads the form's current axis origin.
                Point[] points = input.Select(p => app.At(p.X, p.Y)).ToArray();
                if (drag)
                {
                    // Drag presses at the first point, moves there with the left button held, then
                    // releases at the second.
                    app.Drag(points[0], points[1]);
                }
                else
                {
                    // Clicks adds a press and a double-click on the last point, which ends the
                    // shape.
                    app.Clicks(points);
                }
                // Exactly one recorded action shows that the whole gesture made a single shape.
                Assert.Single(app.Actions);
                foreach (Point p in on)
                {
                    // Near searches a 5 by 5 pixel square, so each point may be up to 2 px off the
                    // drawn curve.
                    Assert.True(app.Near(app.At(p.X, p.Y), Blue), mode + " draws through " + p);
                }
                foreach (Point p in off)
                {
                    Assert.False(app.Near(app.At(p.X, p.Y), Blue), mode + " leaves " + p + " blank");
                }
            }
        }

        [Fact]
        public void ModeButtonSetsStatusAndCursor()
        {
            using (Driver app = Start())
            {
                // The cursor is read before the mode click so that the change can be seen.
                Cursor before = app.Canvas.Cursor;
                app.Click("toolMenuItemSmallFan");
                Assert.Equal("绘图模式：小圆弧扇形", app.Item("statusLabelDrawMode").Text);
                Assert.NotEqual(before, app.Canvas.Cursor);
                Assert.True(((ToolStripMenuItem)app.Item("toolMenuItemSmallFan")).Checked);
            }
        }

        [Fact]
        public void SymmetryRepeatsTheShapeMirroredAboutTheAxes()
        {
            using (Driver app = Start())
            {
                // All three symmetry buttons are switched on before the line is drawn.
                app.Click("toolBtnHorizonSym");
                app.Click("toolBtnVerticalSym");
                app.Click("toolBtnOriginSym");
                app.Click("toolBtnDrawLine");
                // The midpoint of this segment is (-60,-80), and the loop checks its mirror images
                // at (±60,±80).
                app.Drag(app.At(-100, -60), app.At(-20, -100));
                foreach (int sx in new[] { -1, 1 })
                {
                    foreach (int sy in new[] { -1, 1 })
                    {
                        Assert.True(app.Near(app.At(60 * sx, 80 * sy), Blue), "copy at " + sx + "," + sy);
                    }
                }
                // (-60,-20) lies off the line and off each of its mirrors.
                Assert.False(app.Near(app.At(-60, -20), Blue));
            }
        }

        /// <summary>
        /// Enumerates the last action's Points array row by row and drops null cells. Cast throws
        /// if any non-null cell is not a List&lt;Point&gt;.
        /// </summary>
        static List<List<Point>> Copies(Driver app)
        {
            return ((object[,])app.Actions.Last()["Points"]).Cast<List<Point>>().Where(l => l != null).ToList();
        }

        [Fact]
        public void LayoutCountsAndCentreArrayModePlaceTheCopies()
        {
            using (Driver app = Start())
            {
                app.Click("toolBtnGridSym");
                // Both layout counts are set to 2 before drawing.
                app.Combo("toolCBSymCount1").Text = "2";
                app.Combo("toolCBSymCount2").Text = "2";
                app.Click("toolBtnCircle");
                // Draws a circle of radius 10 centred at (-140,-100).
                app.Drag(app.At(-140, -100), app.At(-130, -100));
                List<List<Point>> reduced = Copies(app);
                // Two rows and two columns on each side of both axes.
                Assert.Equal(16, reduced.Count);
                // (140,90) is 10 px above (140,100), the drawn centre mirrored through both axes.
                Assert.True(app.Near(app.At(140, 100 - 10), Blue), "mirrored copy in the last cell");

                // The same gesture is repeated in centre-array mode, so the two Copies results can
                // be compared.
                app.Click("toolBtnCenterArrayMove");
                app.Drag(app.At(-140, -100), app.At(-130, -100));
                List<List<Point>> moved = Copies(app);
                Assert.Equal(16, moved.Count);
                // Parallel move keeps every copy's size; gradual reduce shrinks them towards the axes.
                Assert.Single(moved.Select(l => Radius(l)).Distinct());
                Assert.True(reduced.Select(l => Radius(l)).Distinct().Count() > 1);
            }
        }

        [Fact]
        public void LayoutStepsKeepTheirFractionAndOddCountBoxesDoNotStopTheClick()
        {
            using (Driver app = Start())
            {
                app.Click("toolBtnGridSym");
                app.Click("toolBtnCenterArrayMove");
                // A fractional count and an odd count are set; the test checks that the click
                // still yields a full array.
                app.Combo("toolCBSymCount1").Text = "1.5";
                app.Combo("toolCBSymCount2").Text = "9";
                app.Click("toolBtnCircle");
                app.Drag(app.At(-140, -100), app.At(-130, -100));
                object[,] cells = (object[,])app.Actions.Last()["Points"];
                Assert.Equal(2, cells.GetLength(0));
                // Eighteen columns hold nine copies on each side of the vertical axis.
                Assert.Equal(18, cells.GetLength(1));
                // Nine steps of 140/9 px reach the axis, so the ninth copy is one step short of it.
                Assert.Equal(app.AxisX - 16, ((List<Point>)cells[0, 8])[0].X);

                // With the second box cleared, the next drag must still run, and it yields only
                // empty cells.
                app.Combo("toolCBSymCount2").Text = "";
                app.Drag(app.At(-140, -100), app.At(-130, -100));
                Assert.Empty(Copies(app));
            }
        }

        /// <summary>
        /// Rounds the distance between the first two points, so (0,0) and (6,8) give 10.
        /// </summary>
        static int Radius(List<Point> circle)
        {
            return (int)System.Math.Round(System.Math.Sqrt(System.Math.Pow(circle[1].X - circle[0].X, 2) + System.Math.Pow(circle[1].Y - circle[0].Y, 2)));
        }

        [Fact]
        public void FloodFillStaysInsideItsBorder()
        {
            using (Driver app = Start())
            {
                app.Click("toolBtnCircle");
                // Draws a circle centred at (-60,-60) with a radius of 40 px.
                app.Drag(app.At(-60, -60), app.At(-20, -60));
                app.Combo("toolCBForeColor").SelectedIndex = 101; // 255,0,0
                app.Click("toolBtnFillColor");
                // (-70,-70) is about 14 px from the centre, inside the circle.
                app.Down(app.At(-70, -70));
                app.Up(app.At(-70, -70));
                Color red = Color.FromArgb(255, 0, 0);
                // Pixel compares a single exact pixel rather than a neighbourhood. (-50,-50) is
                // inside the circle, while (-60,-110) and (-10,-60) are 50 px from the centre,
                // outside the 40 px rim.
                Assert.Equal(red.ToArgb(), app.Pixel(app.At(-50, -50)).ToArgb());
                Assert.NotEqual(red.ToArgb(), app.Pixel(app.At(-60, -110)).ToArgb());
                Assert.NotEqual(red.ToArgb(), app.Pixel(app.At(-10, -60)).ToArgb());
            }
        }

        [Fact]
        public void EscapeCancelsTheShapeInProgress()
        {
            using (Driver app = Start())
            {
                app.Click("toolBtnDrawPolyline");
                // These are plain presses and releases with no double-click, so the polyline is
                // left unfinished.
                foreach (Point p in new[] { app.At(-100, 20), app.At(-20, 20) })
                {
                    app.Down(p);
                    app.Up(p);
                }
                // The unfinished polyline already counts as one recorded action.
                Assert.Single(app.Actions);
                // Call reaches the form's OnKeyUp through reflection.
                app.Call("OnKeyUp", new KeyEventArgs(Keys.Escape));
                Assert.Empty(app.Actions);
                Assert.False(app.Item("toolBtnUndo").Enabled);
                // A mouse move after Escape lets any leftover preview redraw. After that, the
                // first segment's midpoint (-60,20) must be blank.
                app.Move(app.At(60, 60));
                Assert.False(app.Near(app.At(-60, 20), Blue));
            }
        }
    }
}
