using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SymGraph
{
	public partial class FormMain : Form
	{
        private void DrawBasicCircleArc(ref Graphics g, Pen pen, Brush brush, Point p1, Point p2, Point p3, int ArcType, bool isFan, bool drawDoubleArc, bool drawing)
        {
            double num = Math.Sqrt(Math.Pow((double)(p2.X - p1.X), 2.0) + Math.Pow((double)(p2.Y - p1.Y), 2.0));
            double angle = this.GetAngle(p1, p2);
            // GetAngle returns radians with Y pointing down, so angles grow clockwise on screen;
            // converting to degrees here matches what Graphics.DrawArc expects for its start and
            // sweep.
            double num2 = angle * 180.0 / 3.1415926535897931;
            double angle2 = this.GetAngle(p1, p3);
            double num3 = angle2 * 180.0 / 3.1415926535897931;
            double num4 = num3 - num2;
            // The bounding square of the circle centred on p1, with radius equal to the distance
            // from p1 to p2.
            Point point = new Point((int)((double)p1.X - num), (int)((double)p1.Y - num));
            Point point2 = new Point((int)((double)p1.X + num), (int)((double)p1.Y + num));
            Rectangle rectangle = MakeRectangle(point, point2);
            // point3 is p3 pulled onto the circle along its own ray, so the arc and the sector's
            // closing edge end at the radius, not at the mouse position.
            int num5 = p1.X + (int)(num * Math.Cos(angle2));
            int num6 = p1.Y + (int)(num * Math.Sin(angle2));
            Point point3 = new Point(num5, num6);
            // Sweep normalisation: ArcType 1 keeps the arc at 180° or less and ArcType 2 keeps it
            // at 180° or more, by going the other way round the circle. For example, start 10° and
            // end 350° give a sweep of 340°; num7 is 160, so with ArcType 1 the sweep becomes 160
            // - 180 = -20°. The same logic is repeated in DrawArc1 and GetArcMidCoord and must
            // stay identical, or the label will not sit on the drawn arc.
            double num7 = Math.Abs(num4) - 180.0;
            if ((num7 > 0.0 && ArcType == 1) || (num7 < 0.0 && ArcType == 2))
            {
                if (num4 > 0.0)
                {
                    num4 = num7 - 180.0;
                }
                else
                {
                    num4 = 180.0 - num7;
                }
            }
            if (drawDoubleArc)
            {
                // The second arc's centre is p1 mirrored across the chord from p2 to point3, at a
                // distance of 2·r·cos(sweep/2) along the bisector. For example, with r = 100 and a
                // sweep of 90°, num8 is 45, num9 is 70.7, and the offset is 141.4. Both circles
                // then pass through the two chord ends.
                double num8 = (180.0 - Math.Abs(num4)) / 2.0;
                double num9 = num * Math.Sin(num8 * 3.1415926535897931 / 180.0);
                // The bisector is the start angle plus half the normalised sweep, so it points into
                // the arc that is drawn.
                double angle3 = num2 + num4 / 2.0;
                double num10 = 2.0 * num9 * Math.Cos(angle3 * 3.1415926535897931 / 180.0);
                double num11 = 2.0 * num9 * Math.Sin(angle3 * 3.1415926535897931 / 180.0);
                Point p4 = new Point((int)((double)p1.X + num10), (int)((double)p1.Y + num11));
                // drawing is false in the recursive call so the dashed guides and the angle label
                // are drawn only once, for the main arc.
                this.DrawBasicCircleArc(ref g, pen, brush, p4, p2, point3, ArcType, isFan, false, false);
            }
            if (drawing)
            {
                Pen pen2 = new Pen(Color.Black);
                pen2.DashStyle = DashStyle.Custom;
                pen2.DashPattern = new float[]
                {
                    3f,
                    3f
                };
                g.DrawLine(pen2, p1, p2);
                g.DrawLine(pen2, p1, p3);
                this.DisplayLineLength(ref g, p1, p2);
                g.DrawEllipse(pen2, rectangle);
                PointF arcMidCoord = this.GetArcMidCoord(p1, num, num2, num3, ArcType);
                string text = string.Format("{0:0.00}度", Math.Abs(num4));
                this.DrawStringToPoint(ref g, arcMidCoord, text);
                pen2.Dispose();
            }
            // A zero sweep draws nothing. This skips the sector fill and DrawArc for a degenerate
            // arc.
            if (Math.Abs(num4) > 0.0)
            {
                if (isFan)
                {
                    if (brush != null)
                    {
                        // The fill path runs from the centre, out along the start radius, around
                        // the arc and back along the end radius, so the sector closes on p1.
                        GraphicsPath graphicsPath = new GraphicsPath();
                        graphicsPath.AddLine(p1, p2);
                        graphicsPath.AddArc(rectangle, (float)num2, (float)num4);
                        graphicsPath.AddLine(point3, p1);
                        g.FillPath(brush, graphicsPath);
                        graphicsPath.Dispose();
                    }
                    g.DrawLine(pen, p1, p2);
                    g.DrawLine(pen, p1, point3);
                }
                g.DrawArc(pen, rectangle, (float)num2, (float)num4);
            }
        }

        private void DrawArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFan, bool drawing)
		{
            Pen pen2 = new Pen(Color.Black);
            pen2.DashStyle = DashStyle.Custom;
            pen2.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point p = points[0];
                    Point p2 = points[1];
                    g.DrawLine(pen2, p, p2);
                    this.DisplayLineLength(ref g, p, p2);
                }
            }
            if (points.Length >= 3)
            {
                Point p3 = points[0];
                Point p4 = points[1];
                Point point = points[points.Length - 1];
                this.DrawBasicCircleArc(ref g, pen, brush, p3, p4, point, ArcType, isFan, false, drawing);
            }
            pen2.Dispose();
        }

        /// <summary>
        /// points[0] is the shared centre. Each odd index sets a new radius and start ray, and the
        /// following even index sets that arc's end. Only the arc ending at the last point gets
        /// guides and a label, so earlier finished arcs stay plain.
        /// </summary>
        private void DrawConcentricalArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length < 2)
            {
                return;
            }
            Pen pen2 = new Pen(Color.Black);
            pen2.DashStyle = DashStyle.Custom;
            pen2.DashPattern = new float[]
            {
                3f,
                3f
            };
            Point p = points[0];
            for (int i = 1; i < points.Length; i++)
            {
                if (i % 2 == 1)
                {
                    Point point = points[i];
                    if (drawing)
                    {
                        g.DrawLine(pen2, p, point);
                        this.DisplayLineLength(ref g, p, point);
                    }
                }
                else if (i % 2 == 0)
                {
                    Point p2 = points[i - 1];
                    Point point2 = points[i];
                    if (i != points.Length - 1)
                    {
                        this.DrawBasicCircleArc(ref g, pen, brush, p, p2, point2, ArcType, isFan, false, false);
                    }
                    else
                    {
                        this.DrawBasicCircleArc(ref g, pen, brush, p, p2, point2, ArcType, isFan, false, drawing);
                    }
                }
            }
            pen2.Dispose();
        }

        /// <summary>
        /// The second arc is the first mirrored across its chord (see DrawBasicCircleArc);
        /// isFanRing is passed on as that method's isFan.
        /// </summary>
        private void DrawDoubleArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFanRing, bool drawing)
        {
            Point p = points[0];
            Point p2 = points[1];
            Pen pen2 = new Pen(Color.Black);
            pen2.DashStyle = DashStyle.Custom;
            pen2.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                if (drawing)
                {
                    g.DrawLine(pen2, p, p2);
                    this.DisplayLineLength(ref g, p, p2);
                }
            }
            if (points.Length >= 3)
            {
                Point point = points[points.Length - 1];
                this.DrawBasicCircleArc(ref g, pen, brush, p, p2, point, ArcType, isFanRing, true, drawing);
            }
            pen2.Dispose();
        }

        /// <summary>
        /// points[0] is the centre, points[1] the inner radius and start ray, points[2] the outer
        /// radius, and the last point only sets the end angle. With two points and drawing false,
        /// nothing is drawn.
        /// </summary>
        private void DrawFanRing(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool drawing)
        {
            Pen pen2 = new Pen(Color.Black);
            pen2.DashStyle = DashStyle.Custom;
            pen2.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                Point p = points[0];
                Point p2 = points[1];
                if (drawing)
                {
                    g.DrawLine(pen2, p, p2);
                    this.DisplayLineLength(ref g, p, p2);
                    pen2.Dispose();
                    return;
                }
            }
            else if (points.Length == 3)
            {
                Point p3 = points[0];
                Point p4 = points[1];
                Point p5 = points[2];
                this.DrawBasicCircleArc(ref g, pen, null, p3, p4, p5, ArcType, false, false, drawing);
            }
            else if (points.Length >= 4)
            {
                Point p6 = points[0];
                Point p7 = points[1];
                Point p8 = points[2];
                Point point = points[points.Length - 1];
                double num = Math.Sqrt(Math.Pow((double)(p7.X - p6.X), 2.0) + Math.Pow((double)(p7.Y - p6.Y), 2.0));
                double num2 = Math.Sqrt(Math.Pow((double)(p8.X - p6.X), 2.0) + Math.Pow((double)(p8.Y - p6.Y), 2.0));
                double num3 = this.GetAngle(p6, p7);
                double num4 = num3 * 180.0 / 3.1415926535897931;
                double angle = this.GetAngle(p6, point);
                double num5 = angle * 180.0 / 3.1415926535897931;
                // p9 is the outer start: points[2]'s radius placed on the ray through points[1],
                // so both radial edges are straight.
                double num6 = num2 * Math.Cos(num3);
                double num7 = num2 * Math.Sin(num3);
                Point p9 = new Point(p6.X + (int)num6, p6.Y + (int)num7);
                num6 = num * Math.Cos(angle);
                num7 = num * Math.Sin(angle);
                Point point2 = new Point(p6.X + (int)num6, p6.Y + (int)num7);
                num6 = num2 * Math.Cos(angle);
                num7 = num2 * Math.Sin(angle);
                Point point3 = new Point(p6.X + (int)num6, p6.Y + (int)num7);
                if (brush != null)
                {
                    GraphicsPath graphicsPath = new GraphicsPath();
                    GraphicsPath arcPath = this.GetArcPath(p6, p7, point2, ArcType);
                    // The inner arc is reversed so the outline runs inner start → outer start →
                    // outer arc → outer end → inner end → inner arc back. Without the reversal the
                    // path would cross itself and fill wrongly.
                    arcPath.Reverse();
                    GraphicsPath arcPath2 = this.GetArcPath(p6, p9, point3, ArcType);
                    graphicsPath.AddLine(p7, p9);
                    graphicsPath.AddPath(arcPath2, true);
                    graphicsPath.AddLine(point3, point2);
                    graphicsPath.AddPath(arcPath, true);
                    g.FillPath(brush, graphicsPath);
                    arcPath.Dispose();
                    arcPath2.Dispose();
                    graphicsPath.Dispose();
                }
                // Only the inner arc may draw guides, so the dashed circle and label appear once.
                this.DrawBasicCircleArc(ref g, pen, null, p6, p7, point2, ArcType, false, false, drawing);
                this.DrawBasicCircleArc(ref g, pen, null, p6, p9, point3, ArcType, false, false, false);
                g.DrawLine(pen, p7, p9);
                g.DrawLine(pen, point2, point3);
                if (drawing)
                {
                    this.DisplayLineLength(ref g, p7, p9);
                    g.DrawLine(pen2, point3, point);
                }
            }
            pen2.Dispose();
        }

        private void DrawArc1(ref Graphics g, Pen pen, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point p = points[0];
                    Point p2 = points[1];
                    Pen pen2 = new Pen(Color.Black);
                    pen2.DashStyle = DashStyle.Custom;
                    pen2.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(pen2, p, p2);
                    pen2.Dispose();
                }
            }
            if (points.Length >= 3)
            {
                Point point = points[0];
                Point point2 = points[1];
                Point point3 = points[points.Length - 1];
                double num = Math.Sqrt(Math.Pow((double)(point2.X - point.X), 2.0) + Math.Pow((double)(point2.Y - point.Y), 2.0));
                double num2 = Math.Sqrt(Math.Pow((double)(point3.X - point.X), 2.0) + Math.Pow((double)(point3.Y - point.Y), 2.0));
                // Solves x²/a² + y²/b² = 1 for b, with a = num2, so the ellipse passes through
                // point2. When num2 is not larger than |point2.X - point.X| no such ellipse exists
                // and nothing is drawn.
                double num3 = Math.Sqrt((double)(point2.Y - point.Y) * (double)(point2.Y - point.Y) * num2 * num2 / (num2 * num2 - (double)(point2.X - point.X) * (double)(point2.X - point.X)));
                if (double.IsNaN(num3) || double.IsInfinity(num3))
                {
                    return;
                }
                Point point4 = new Point((int)((double)point.X - num2), (int)((double)point.Y - num3));
                Point point5 = new Point((int)((double)point.X + num2), (int)((double)point.Y + num3));
                Rectangle rectangle = MakeRectangle(point4, point5);
                double angle = this.GetAngle(point, point2);
                double num4 = angle * 180.0 / 3.1415926535897931;
                double angle2 = this.GetAngle(point, point3);
                double num5 = angle2 * 180.0 / 3.1415926535897931;
                double num6 = num5 - num4;
                double num7 = Math.Abs(num6) - 180.0;
                if ((num7 > 0.0 && ArcType == 1) || (num7 < 0.0 && ArcType == 2))
                {
                    if (num6 > 0.0)
                    {
                        num6 = num7 - 180.0;
                    }
                    else
                    {
                        num6 = 180.0 - num7;
                    }
                }
                if (drawing)
                {
                    Pen pen2 = new Pen(Color.Black);
                    pen2.DashStyle = DashStyle.Custom;
                    pen2.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(pen2, point, point2);
                    g.DrawLine(pen2, point, point3);
                    g.DrawEllipse(pen2, rectangle);
                    pen2.Dispose();
                    PointF arcMidCoord = this.GetArcMidCoord(point, num, num4, num5, ArcType);
                    string text = string.Format("{0:0.00}度", Math.Abs(num6));
                    this.DrawStringToPoint(ref g, arcMidCoord, text);
                }
                if (Math.Abs(num6) > 0.0)
                {
                    g.DrawArc(pen, rectangle, (float)num4, (float)num6);
                    if (isFan)
                    {
                        // As in DrawBasicCircleArc, the end of the sector edge uses the first
                        // radius num along the end ray.
                        int num8 = point.X + (int)(num * Math.Cos(angle2));
                        int num9 = point.Y + (int)(num * Math.Sin(angle2));
                        Point p3 = new Point(num8, num9);
                        GraphicsPath graphicsPath = new GraphicsPath();
                        graphicsPath.AddLine(point, point2);
                        graphicsPath.AddArc(rectangle, (float)num4, (float)num6);
                        graphicsPath.AddLine(p3, point);
                        SolidBrush brush = new SolidBrush(Color.Red);
                        g.FillPath(brush, graphicsPath);
                        brush.Dispose();
                        graphicsPath.Dispose();
                        g.DrawLine(pen, point, point2);
                        g.DrawLine(pen, point, p3);
                    }
                }
            }
        }

        private void DrawArc2(ref Graphics g, Pen pen, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point p = points[0];
                    Point p2 = points[1];
                    Pen pen2 = new Pen(Color.Black);
                    pen2.DashStyle = DashStyle.Custom;
                    pen2.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(pen2, p, p2);
                    pen2.Dispose();
                }
            }
            if (points.Length >= 3)
            {
                Point point = points[0];
                Point point2 = points[1];
                Point point3 = points[points.Length - 1];
                // The order is start, last, middle, so the cardinal curve passes through the last
                // point between the two fixed points.
                Point[] points2 = new Point[]
                {
                    point,
                    point3,
                    point2
                };
                if (drawing)
                {
                    Pen pen3 = new Pen(Color.Black);
                    pen3.DashStyle = DashStyle.Custom;
                    pen3.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(pen3, point, point2);
                    g.DrawLine(pen3, point, point3);
                    g.DrawLine(pen3, point2, point3);
                    g.DrawCurve(pen3, points2);
                    pen3.Dispose();
                }
                g.DrawCurve(pen, points2);
            }
        }

        private void DrawStringToPoint(ref Graphics g, PointF point, string text)
		{
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Near;
			SolidBrush brush = new SolidBrush(Color.Black);
			g.DrawString(text, this.Font, brush, point, stringFormat);
			brush.Dispose();
			stringFormat.Dispose();
		}

		/// <summary>
		/// Returns the point where the angle label goes: 5 px outside radius R, at the middle of
		/// the sweep after the same ArcType normalisation as the drawing code. Angles are in
		/// degrees.
		/// </summary>
		private PointF GetArcMidCoord(Point center, double R, double startAngle, double endAngle, int ArcType)
		{
			double num = endAngle - startAngle;
			double num2 = Math.Abs(num) - 180.0;
			if ((num2 > 0.0 && ArcType == 1) || (num2 < 0.0 && ArcType == 2))
			{
				if (num > 0.0)
				{
					num = num2 - 180.0;
				}
				else
				{
					num = 180.0 - num2;
				}
			}
			double num3 = startAngle + num / 2.0;
			float x = (float)center.X + (float)((R + 5.0) * Math.Cos(num3 * 3.1415926535897931 / 180.0));
			float y = (float)center.Y + (float)((R + 5.0) * Math.Sin(num3 * 3.1415926535897931 / 180.0));
			return new PointF(x, y);
		}

		/// <summary>
		/// Returns radians in the range -π to π, measured clockwise from +X in screen coordinates.
		/// Equal points fall into the vertical branch and give -π/2.
		/// </summary>
		private double GetAngle(Point p1, Point p2)
		{
			double num;
			if (p2.X == p1.X)
			{
				if (p2.Y > p1.Y)
				{
					num = 1.5707963267948966;
				}
				else
				{
					num = -1.5707963267948966;
				}
			}
			else
			{
				double num2 = (double)Math.Abs(p2.Y - p1.Y) * 1.0 / (double)Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (p2.Y >= p1.Y)
					{
						num = Math.Atan(num2);
					}
					else
					{
						num = -Math.Atan(num2);
					}
				}
				else if (p2.Y >= p1.Y)
				{
					num = 3.1415926535897931 - Math.Atan(num2);
				}
				else
				{
					num = Math.Atan(num2) - 3.1415926535897931;
				}
			}
			return num;
		}

		/// <summary>
		/// Same direction as GetAngle, but mapped to the range 0 to 2π. For example, straight up on
		/// screen gives 3π/2, where GetAngle gives -π/2.
		/// </summary>
		private double GetAngle2(Point p1, Point p2)
		{
			double num;
			if (p2.X == p1.X)
			{
				if (p2.Y > p1.Y)
				{
					num = 1.5707963267948966;
				}
				else
				{
					num = 4.71238898038469;
				}
			}
			else
			{
				double num2 = (double)Math.Abs(p2.Y - p1.Y) * 1.0 / (double)Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (p2.Y >= p1.Y)
					{
						num = Math.Atan(num2);
					}
					else
					{
						num = 6.283185307179586 - Math.Atan(num2);
					}
				}
				else if (p2.Y >= p1.Y)
				{
					num = 3.1415926535897931 - Math.Atan(num2);
				}
				else
				{
					num = 3.1415926535897931 + Math.Atan(num2);
				}
			}
			return num;
		}

		/// <summary>
		/// Y is negated so the angle follows the mathematical counter-clockwise convention, in the
		/// range 0 to 2π. Straight up on screen gives π/2 here.
		/// </summary>
		private double GetAngle1(Point p1, Point p2)
		{
			double num;
			if (p2.X == p1.X)
			{
				if (-p2.Y > -p1.Y)
				{
					num = 1.5707963267948966;
				}
				else
				{
					num = 4.71238898038469;
				}
			}
			else
			{
				double num2 = (double)Math.Abs(-p2.Y - -p1.Y) * 1.0 / (double)Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (-p2.Y >= -p1.Y)
					{
						num = Math.Atan(num2);
					}
					else
					{
						num = 6.283185307179586 - Math.Atan(num2);
					}
				}
				else if (-p2.Y >= -p1.Y)
				{
					num = 3.1415926535897931 - Math.Atan(num2);
				}
				else
				{
					num = Math.Atan(num2) + 3.1415926535897931;
				}
			}
			return num;
		}

		/// <summary>
		/// Returns the angle at p2 between the rays to p1 and p3, folded into the range 0 to π.
		/// </summary>
		private double GetIncludedAngle(Point p1, Point p2, Point p3)
		{
			double num;
			double num2 = this.GetAngle2(p2, p1);
			double num3 = this.GetAngle2(p2, p3);
			num = Math.Abs(num2 - num3);
			if (num >= 3.1415926535897931)
			{
				num = 6.283185307179586 - num;
			}
			return num;
		}

		private void DrawRectangle(ref Graphics g, Pen pen, ref Point[] points, bool isDrawing)
		{
			if (points.Length == 2)
			{
				Rectangle rectangle = MakeRectangle(points[0], points[1]);
				g.DrawRectangle(pen, rectangle);
				if (isDrawing)
				{
					// The corner between the two points, so the top edge and the right edge
					// lengths are labelled.
					Point p = new Point(points[1].X, points[0].Y);
					this.DisplayLineLength(ref g, points[0], p);
					this.DisplayLineLength(ref g, p, points[1]);
				}
			}
		}

		private void DrawCircle(ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool DynamicallyDrawing)
		{
			if (points.Length == 2)
			{
				Point p = points[0];
				Point p2 = points[1];
				double num = Math.Sqrt(Math.Pow((double)(p.X - p2.X), 2.0) + Math.Pow((double)(p.Y - p2.Y), 2.0));
				// Bounding square of the circle centred on the first point, with radius equal to
				// the distance to the second point.
				Point point = new Point((int)((double)p.X - num), (int)((double)p.Y - num));
				Point point2 = new Point((int)((double)p.X + num), (int)((double)p.Y + num));
				Rectangle rectangle = MakeRectangle(point, point2);
				if (brush != null)
				{
					g.FillEllipse(brush, rectangle);
				}
				g.DrawEllipse(pen, rectangle);
				if (DynamicallyDrawing)
				{
					Pen pen2 = new Pen(Color.Black);
					pen2.DashStyle = DashStyle.Custom;
					pen2.DashPattern = new float[]
					{
						4f,
						4f
					};
					g.DrawLine(pen2, p, p2);
					this.DisplayLineLength(ref g, p, p2);
					pen2.Dispose();
				}
			}
		}

		/// <summary>
		/// Always draws at the origin, so it depends on a transform the caller sets; only the
		/// corner spacing is used.
		/// </summary>
		private void DrawEllipse1(ref Graphics g, Pen pen, ref Point[] points, bool DynamicallyDrawing)
		{
			if (points.Length == 2)
			{
				int num3 = Math.Abs(points[0].X - points[1].X) / 2;
				int num4 = Math.Abs(points[0].Y - points[1].Y) / 2;
				Point p = new Point(-num3, -num4);
				Point p2 = new Point(num3, num4);
				Rectangle rect = MakeRectangle(p, p2);
				g.DrawEllipse(pen, rect);
			}
		}

		/// <summary>
		/// The major axis runs from points[0] to points[1], centred at their midpoint. The minor
		/// half-axis is the perpendicular distance of the last point from that axis,
		/// dist2·sin(angle). For example, a last point 50 px from points[1] at 30° gives a minor
		/// half-axis of 25.
		/// </summary>
		private void DrawEllipse(ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool DynamicallyDrawing)
		{
			Pen pen2 = new Pen(Color.Black);
			pen2.DashStyle = DashStyle.Custom;
			pen2.DashPattern = new float[]
			{
				4f,
				4f
			};
			if (points.Length == 2)
			{
				if (DynamicallyDrawing)
				{
					Point point = points[0];
					Point point2 = points[1];
					g.DrawLine(pen2, point, point2);
					this.DisplayLineLength(ref g, point, point2);
				}
			}
			else if (points.Length >= 3)
			{
				Point point3 = points[0];
				Point point4 = points[1];
				Point point5 = points[points.Length - 1];
				double dist = this.GetDist(point3, point4);
				double angle = this.GetAngle2(point4, point3);
				double dist2 = this.GetDist(point4, point5);
				double angle2 = this.GetAngle2(point4, point5);
				double a = Math.Abs(angle2 - angle);
				double num = dist2 * Math.Sin(a);
				// The integer sum is halved before the cast, so odd sums lose half a pixel.
				PointF pointF = new PointF((float)((point3.X + point4.X) / 2), (float)((point3.Y + point4.Y) / 2));
				Point point6 = new Point((int)pointF.X, (int)pointF.Y);
				double angle3 = this.GetAngle2(point3, point4);
				if (DynamicallyDrawing)
				{
					g.DrawLine(pen2, point3, point4);
					g.DrawLine(pen2, point4, point5);
					this.DisplayLineLength(ref g, point6, point4);
				}
				// The ellipse is drawn axis-aligned in a frame rotated onto the major axis.
				// ResetTransform below must run before anything else draws, or later shapes
				// inherit the rotation.
				g.TranslateTransform(pointF.X, pointF.Y);
				g.RotateTransform((float)(angle3 * 180.0 / 3.1415926535897931));
				Point p = new Point(0, (int)(-(int)num));
				Point p2 = new Point(0, (int)num);
				if (DynamicallyDrawing)
				{
					g.DrawLine(pen2, p, p2);
				}
				Point p3 = new Point((int)(-dist / 2.0), (int)(-(int)num));
				Point p4 = new Point((int)(dist / 2.0), (int)num);
				Rectangle rectangle = MakeRectangle(p3, p4);
				if (brush != null)
				{
					g.FillEllipse(brush, rectangle);
				}
				g.DrawEllipse(pen, rectangle);
				if (DynamicallyDrawing)
				{
					this.DisplayLineLength(ref g, new Point(0, 0), p);
				}
				g.ResetTransform();
			}
			pen2.Dispose();
		}

		private double GetDist(Point p1, Point p2)
		{
			return Math.Sqrt((double)((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y)));
		}

		private void DrawRegularPolygon(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int EdgeCount, bool DynamicallyDrawing)
		{
			// Needs at least two points. A count of 4 or more means at least a triangle after the
			// closing point, so EdgeCount below 3 draws nothing.
			List<Point> regularPolygonPeakPoints = this.GetRegularPolygonPeakPoints(points[0], points[1], EdgeCount);
			if (regularPolygonPeakPoints.Count >= 4)
			{
				Point[] array = regularPolygonPeakPoints.ToArray();
				if (brush != null)
				{
					g.FillPolygon(brush, array);
				}
				// DrawLines, not DrawPolygon, because the list already repeats its first point.
				g.DrawLines(pen, array);
				if (DynamicallyDrawing)
				{
					Pen pen2 = new Pen(Color.Black);
					pen2.DashStyle = DashStyle.Custom;
					pen2.DashPattern = new float[]
					{
						4f,
						4f
					};
					g.DrawLine(pen2, points[0], points[1]);
					// Labels one side length as well as the radius.
					this.DisplayLineLength(ref g, array[0], array[1]);
					this.DisplayLineLength(ref g, points[0], points[1]);
					pen2.Dispose();
				}
			}
		}

		/// <summary>
		/// Vertices are stepped by 2π/EdgeCount counter-clockwise in Y-up space, starting at
		/// OnePeak; Y is negated going in and out. For example, a square steps by 90°. OnePeak is
		/// appended again at the end to close the outline, so the list holds EdgeCount + 1 points.
		/// </summary>
		private List<Point> GetRegularPolygonPeakPoints(Point CenterPoint, Point OnePeak, int EdgeCount)
		{
			double num = 6.283185307179586 / (double)EdgeCount;
			double num2 = Math.Sqrt(Math.Pow((double)(OnePeak.X - CenterPoint.X), 2.0) + Math.Pow((double)(-OnePeak.Y - -CenterPoint.Y), 2.0));
			double angle = this.GetAngle1(CenterPoint, OnePeak);
			List<Point> list = new List<Point>();
			list.Add(OnePeak);
			for (int i = 1; i < EdgeCount; i++)
			{
				double a = angle + (double)i * num;
				double num3 = num2 * Math.Cos(a);
				double d = num2 * Math.Sin(a);
				// Convert.ToInt32 rounds to nearest (ties to even), unlike the truncating casts
				// elsewhere.
				int x = Convert.ToInt32((double)CenterPoint.X + num3);
				int y = Convert.ToInt32((double)(-(double)CenterPoint.Y) + d);
				Point item = new Point(x, -y);
				list.Add(item);
			}
			list.Add(OnePeak);
			return list;
		}

		/// <summary>
		/// Each active mirror keeps its own point list, in step with m_DrawingPoints, and each list
		/// is drawn as a separate stroke.
		/// </summary>
		private void pbCanvas_MouseUp1(object sender, MouseEventArgs e)
		{
			if (this.m_bDrawingFlag)
			{
				if (this.m_DrawingMode == DrawMode_Line || this.m_DrawingMode == DrawMode_Pencil || this.m_DrawingMode == DrawMode_Circle || this.m_DrawingMode == DrawMode_RegularTriangle || this.m_DrawingMode == DrawMode_RegularPoly)
				{
					Point snapedPoint = this.GetSnapedPoint(e.X, e.Y);
					this.m_DrawingPoints.Add(snapedPoint);
					Point[] points = this.m_DrawingPoints.ToArray();
					this.DrawPointsToDrawingBmp(points);
					if (this.toolBtnHorizonSym.Checked)
					{
						Point symmetricalPoint = this.GetSymmetricalPoint(SymMode_Horizon, snapedPoint);
						this.m_DrawingHSymPoints.Add(symmetricalPoint);
						Point[] points2 = this.m_DrawingHSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(points2);
					}
					if (this.toolBtnVerticalSym.Checked)
					{
						Point symmetricalPoint2 = this.GetSymmetricalPoint(SymMode_Vertical, snapedPoint);
						this.m_DrawingVSymPoints.Add(symmetricalPoint2);
						Point[] points3 = this.m_DrawingVSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(points3);
					}
					if (this.toolBtnOriginSym.Checked)
					{
						Point symmetricalPoint3 = this.GetSymmetricalPoint(SymMode_Original, snapedPoint);
						this.m_DrawingOSymPoints.Add(symmetricalPoint3);
						Point[] points4 = this.m_DrawingOSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(points4);
					}
					this.m_bDrawingFlag = false;
				}
			}
		}

		private void pbCanvas_MouseUp(object sender, MouseEventArgs e)
		{
			Point snapedPoint = this.GetSnapedPoint(e.X, e.Y);
			if (this.m_bDrawingFlag && (this.m_DrawingMode == DrawMode_Line || this.m_DrawingMode == DrawMode_Pencil || this.m_DrawingMode == DrawMode_Circle || this.m_DrawingMode == DrawMode_RegularTriangle || this.m_DrawingMode == DrawMode_RegularPoly))
			{
				// The mirrored points are merged into the action currently being built, using its
				// stored offsets. The action is then redrawn as final (not dynamic).
				Hashtable hashtable = this.m_DrawingActions[this.m_CurrentDrawingActionID];
				object[,] array = (object[,])hashtable["Points"];
				int length = array.GetLength(0);
				int length2 = array.GetLength(1);
				double xoffset = Convert.ToDouble(hashtable["xOffset"]);
				double yoffset = Convert.ToDouble(hashtable["yOffset"]);
				AddSymPointToPointArray(this.toolBtnHorizonSym.Checked, this.toolBtnVerticalSym.Checked, this.toolBtnOriginSym.Checked, this.m_LayoutMode, this.m_CenterArrayMode, ref array, length, length2, snapedPoint, xoffset, yoffset);
				this.ExecuteOneDrawAction(hashtable, false, true);
				this.m_CurrentGraphEdited = true;
				this.SetSaveBtnEnabled();
				this.m_bDrawingFlag = false;
			}
			if (e.Button == MouseButtons.Left && this.m_DrawingMode == DrawMode_FillColor)
			{
				// The raw mouse point is used here, not the snapped one, so the fill seeds where
				// the user clicked.
				Point point = new Point(e.X, e.Y);
				Hashtable hashtable2 = new Hashtable();
				hashtable2["DrawMode"] = DrawMode_FillColor;
				hashtable2["ActionType"] = 4;
				hashtable2["ActionName"] = this.toolBtnFillColor.ToolTipText;
				hashtable2["StartPoint"] = point;
				hashtable2["FillColor"] = GetSelectedColor(this.toolCBForeColor);
				// The fill action is recorded before it runs, so it is part of the action list
				// like any stroke.
				this.AddOneDrawingActionToList(hashtable2);
				this.ExecuteOneDrawAction(hashtable2, false, true);
				this.m_CurrentGraphEdited = true;
				this.SetSaveBtnEnabled();
			}
			// Right button ends a pan; the cursor saved when panning began is restored.
			if (e.Button == MouseButtons.Right && this.m_CanvasCursorBeforePan != null)
			{
				this.pbCanvas.Cursor = this.m_CanvasCursorBeforePan;
			}
		}
	}
}
