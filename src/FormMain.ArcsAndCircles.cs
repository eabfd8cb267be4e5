/*
 * Draws the form's circle-based and polygon shapes onto a Graphics from arrays of clicked points,
 * and handles mouse-up on the canvas. The entry methods (DrawArc, DrawConcentricalArc,
 * DrawDoubleArc, DrawFanRing) pick centre, start and end points by index and pass them to
 * DrawBasicCircleArc. That method turns the points into a bounding square plus a start angle and a
 * sweep for Graphics.DrawArc. A drawing flag passed down each call adds dashed guides and length
 * or angle labels on top of the real strokes. The angle helpers share one quadrant scheme and
 * differ only in range and y direction. The mouse-up handlers add the snapped point, and any
 * symmetric copies, to the current drawing, or record a fill action.
 */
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
        /// <summary>
        /// Draws a circular arc centred on p1 with radius |p1p2|, from p2's direction to p3's
        /// direction; only p3's direction matters, not its distance. isFan adds the two radii, and
        /// a fill when brush is not null. drawDoubleArc adds a second arc mirrored across the
        /// chord, and drawing adds the dashed guides, the radius length and the sweep label.
        /// </summary>
        private void DrawBasicCircleArc(ref Graphics g, Pen pen, Brush brush, Point p1, Point p2, Point p3, int ArcType, bool isFan, bool drawDoubleArc, bool drawing)
        {
            double radius = Math.Sqrt(Math.Pow(p2.X - p1.X, 2.0) + Math.Pow(p2.Y - p1.Y, 2.0));
            // GetAngle works in screen coordinates with y growing downward, so these angles
            // increase clockwise on screen. Graphics.DrawArc measures its start and sweep angles
            // in the same direction, so no conversion is needed beyond radians to degrees.
            double startRadians = this.GetAngle(p1, p2);
            double startDegrees = startRadians * 180.0 / Math.PI;
            double endRadians = this.GetAngle(p1, p3);
            double endDegrees = endRadians * 180.0 / Math.PI;
            // The raw sweep lies between -360 and 360 because each angle is in (-180, 180]; for
            // example, a start of -170 and an end of 170 give 340 before normalisation.
            double sweepDegrees = endDegrees - startDegrees;
            // The bounding square is truncated toward zero to whole pixels, so the drawn circle
            // can be up to a pixel away from the exact radius.
            Point topLeft = new Point((int)(p1.X - radius), (int)(p1.Y - radius));
            Point bottomRight = new Point((int)(p1.X + radius), (int)(p1.Y + radius));
            Rectangle arcRect = MakeRectangle(topLeft, bottomRight);
            // arcEnd is p3 pulled onto the circle along its own ray, so the arc and the sector's
            // closing edge end at the radius, not at the mouse position.
            Point arcEnd = new Point(p1.X + (int)(radius * Math.Cos(endRadians)), p1.Y + (int)(radius * Math.Sin(endRadians)));
            // Sweep normalisation: ArcType 1 keeps the arc at 180° or less and ArcType 2 keeps it
            // at 180° or more, by going the other way round the circle. For example, start 10° and
            // end 350° give a sweep of 340°; sweepOver180 is 160, so with ArcType 1 the sweep
            // becomes 160 - 180 = -20°. The same logic is repeated in DrawArc1 and GetArcMidCoord
            // and must stay identical, or the label will not sit on the drawn arc.
            double sweepOver180 = Math.Abs(sweepDegrees) - 180.0;
            // Any ArcType other than 1 or 2 leaves the raw sweep unchanged, so the arc runs from
            // the start angle to the end angle in whichever direction the subtraction gives.
            if ((sweepOver180 > 0.0 && ArcType == 1) || (sweepOver180 < 0.0 && ArcType == 2))
            {
                if (sweepDegrees > 0.0)
                {
                    // Example for ArcType 2: a start of 0 and an end of 90 give a sweep of 90 and
                    // sweepOver180 of -90, so the sweep becomes -90 - 180 = -270, the long way
                    // round.
                    sweepDegrees = sweepOver180 - 180.0;
                }
                else
                {
                    // Mirror case for a negative sweep: a start of 90 and an end of 0 give -90,
                    // and ArcType 2 turns this into 180 - (-90) = 270.
                    sweepDegrees = 180.0 - sweepOver180;
                }
            }
            if (drawDoubleArc)
            {
                // The second arc's centre is p1 mirrored across the chord from p2 to arcEnd, at a
                // distance of 2·r·cos(sweep/2) along the bisector. For example, with r = 100 and a
                // sweep of 90°, baseAngleDegrees is 45, chordDistance is 70.7, and the offset is
                // 141.4. Both circles then pass through the two chord ends.
                double baseAngleDegrees = (180.0 - Math.Abs(sweepDegrees)) / 2.0;
                double chordDistance = radius * Math.Sin(baseAngleDegrees * Math.PI / 180.0);
                // The bisector is the start angle plus half the normalised sweep, so it points into
                // the arc that is drawn.
                double bisectorDegrees = startDegrees + sweepDegrees / 2.0;
                double offsetX = 2.0 * chordDistance * Math.Cos(bisectorDegrees * Math.PI / 180.0);
                double offsetY = 2.0 * chordDistance * Math.Sin(bisectorDegrees * Math.PI / 180.0);
                Point mirroredCenter = new Point((int)(p1.X + offsetX), (int)(p1.Y + offsetY));
                // The recursive call passes false for drawDoubleArc and for drawing, so the
                // recursion stops after one level and the mirrored arc gets no guides. It
                // recomputes its radius as the distance from mirroredCenter to p2, and it reuses
                // arcEnd, so both arcs share their end points.
                this.DrawBasicCircleArc(ref g, pen, brush, mirroredCenter, p2, arcEnd, ArcType, isFan, false, false);
            }
            // Guides are drawn before the shape, so the real pen strokes lie on top of them.
            if (drawing)
            {
                Pen guidePen = new Pen(Color.Black);
                guidePen.DashStyle = DashStyle.Custom;
                guidePen.DashPattern = new float[]
                {
                    3f,
                    3f
                };
                g.DrawLine(guidePen, p1, p2);
                g.DrawLine(guidePen, p1, p3);
                this.DisplayLineLength(ref g, p1, p2);
                // The full dashed circle shows the circle the arc is cut from, including the part
                // that is not drawn.
                g.DrawEllipse(guidePen, arcRect);
                // The label sits 5 px outside the circle at the middle of the arc. It shows the
                // absolute sweep with two decimals, so a sweep of -270 reads as 270.00.
                PointF arcMidCoord = this.GetArcMidCoord(p1, radius, startDegrees, endDegrees, ArcType);
                string label = string.Format("{0:0.00}度", Math.Abs(sweepDegrees));
                this.DrawStringToPoint(ref g, arcMidCoord, label);
                guidePen.Dispose();
            }
            // A zero sweep, as when p3 lies on the ray through p2, draws only the guides.
            if (Math.Abs(sweepDegrees) > 0.0)
            {
                if (isFan)
                {
                    if (brush != null)
                    {
                        // The sector outline runs from the centre to p2, along the arc and back
                        // from arcEnd to the centre. p2 lies at the arc's start angle, so AddArc
                        // continues from it with no visible gap.
                        GraphicsPath sectorPath = new GraphicsPath();
                        sectorPath.AddLine(p1, p2);
                        sectorPath.AddArc(arcRect, (float)startDegrees, (float)sweepDegrees);
                        sectorPath.AddLine(arcEnd, p1);
                        g.FillPath(brush, sectorPath);
                        sectorPath.Dispose();
                    }
                    // The radii are stroked after the fill so the fill does not cover them, and
                    // the arc itself is stroked last.
                    g.DrawLine(pen, p1, p2);
                    g.DrawLine(pen, p1, arcEnd);
                }
                g.DrawArc(pen, arcRect, (float)startDegrees, (float)sweepDegrees);
            }
        }

        /// <summary>
        /// Uses points[0] as the centre, points[1] as the start and the last point as the end; any
        /// points between them are ignored. With exactly two points only the dashed radius and its
        /// length are shown, and with fewer points nothing is drawn.
        /// </summary>
        private void DrawArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFan, bool drawing)
		{
            Pen guidePen = new Pen(Color.Black);
            guidePen.DashStyle = DashStyle.Custom;
            guidePen.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point center = points[0];
                    Point startPoint = points[1];
                    g.DrawLine(guidePen, center, startPoint);
                    this.DisplayLineLength(ref g, center, startPoint);
                }
            }
            if (points.Length >= 3)
            {
                Point center = points[0];
                Point startPoint = points[1];
                Point endPoint = points[points.Length - 1];
                this.DrawBasicCircleArc(ref g, pen, brush, center, startPoint, endPoint, ArcType, isFan, false, drawing);
            }
            guidePen.Dispose();
        }

        /// <summary>
        /// Draws several arcs around the single centre points[0]. Each odd index gives a start
        /// point, and the next even index closes an arc with it. For five points, index 1 shows a
        /// guide, index 2 draws arc (1,2), index 3 shows a guide, and index 4 draws arc (3,4) with
        /// the full guides and label because it is the last point. With four points, the final
        /// start point gets only its guide line.
        /// </summary>
        private void DrawConcentricalArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length < 2)
            {
                return;
            }
            Pen guidePen = new Pen(Color.Black);
            guidePen.DashStyle = DashStyle.Custom;
            guidePen.DashPattern = new float[]
            {
                3f,
                3f
            };
            Point center = points[0];
            for (int i = 1; i < points.Length; i++)
            {
                if (i % 2 == 1)
                {
                    Point startPoint = points[i];
                    if (drawing)
                    {
                        g.DrawLine(guidePen, center, startPoint);
                        this.DisplayLineLength(ref g, center, startPoint);
                    }
                }
                else if (i % 2 == 0)
                {
                    Point startPoint = points[i - 1];
                    Point endPoint = points[i];
                    // Only the arc that ends at the last point receives the drawing guides, so
                    // earlier finished arcs don't keep their dashed circles and labels.
                    if (i != points.Length - 1)
                    {
                        this.DrawBasicCircleArc(ref g, pen, brush, center, startPoint, endPoint, ArcType, isFan, false, false);
                    }
                    else
                    {
                        this.DrawBasicCircleArc(ref g, pen, brush, center, startPoint, endPoint, ArcType, isFan, false, drawing);
                    }
                }
            }
            guidePen.Dispose();
        }

        /// <summary>
        /// Needs at least two points, because points[1] is read before any length check. With three
        /// or more points it draws the arc through the centre, the start and the last point,
        /// together with its mirror across the chord. isFanRing turns both arcs into sectors
        /// through the isFan path of DrawBasicCircleArc.
        /// </summary>
        private void DrawDoubleArc(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool isFanRing, bool drawing)
        {
            Point center = points[0];
            Point startPoint = points[1];
            Pen guidePen = new Pen(Color.Black);
            guidePen.DashStyle = DashStyle.Custom;
            guidePen.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                if (drawing)
                {
                    g.DrawLine(guidePen, center, startPoint);
                    this.DisplayLineLength(ref g, center, startPoint);
                }
            }
            if (points.Length >= 3)
            {
                Point endPoint = points[points.Length - 1];
                this.DrawBasicCircleArc(ref g, pen, brush, center, startPoint, endPoint, ArcType, isFanRing, true, drawing);
            }
            guidePen.Dispose();
        }

        /// <summary>
        /// Builds an annular sector in stages. points[0] is the centre, points[1] sets the inner
        /// radius and the start angle, points[2] sets the outer radius, and the last point sets the
        /// end angle. With three points only the inner arc is previewed, swept toward points[2]'s
        /// direction with no fill. From four points on, the four corners are computed, the ring is
        /// filled when a brush is given, and both arcs and both radial edges are stroked.
        /// </summary>
        private void DrawFanRing(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int ArcType, bool drawing)
        {
            Pen guidePen = new Pen(Color.Black);
            guidePen.DashStyle = DashStyle.Custom;
            guidePen.DashPattern = new float[]
            {
                3f,
                3f
            };
            if (points.Length == 2)
            {
                Point center = points[0];
                Point innerStart = points[1];
                if (drawing)
                {
                    g.DrawLine(guidePen, center, innerStart);
                    this.DisplayLineLength(ref g, center, innerStart);
                    // The pen is disposed here because this branch returns early; without drawing,
                    // the method falls through to the disposal at the end.
                    guidePen.Dispose();
                    return;
                }
            }
            else if (points.Length == 3)
            {
                Point center = points[0];
                Point innerStart = points[1];
                Point outerPoint = points[2];
                // Passing null as the brush and false for isFan keeps this preview a bare arc.
                this.DrawBasicCircleArc(ref g, pen, null, center, innerStart, outerPoint, ArcType, false, false, drawing);
            }
            else if (points.Length >= 4)
            {
                Point center = points[0];
                Point innerStart = points[1];
                Point outerPoint = points[2];
                Point endPoint = points[points.Length - 1];
                double innerRadius = Math.Sqrt(Math.Pow(innerStart.X - center.X, 2.0) + Math.Pow(innerStart.Y - center.Y, 2.0));
                double outerRadius = Math.Sqrt(Math.Pow(outerPoint.X - center.X, 2.0) + Math.Pow(outerPoint.Y - center.Y, 2.0));
                double startRadians = this.GetAngle(center, innerStart);
                double endRadians = this.GetAngle(center, endPoint);
                // outerStart takes points[2]'s radius, placed on the ray through points[1],
                // so both radial edges are straight.
                double offsetX = outerRadius * Math.Cos(startRadians);
                double offsetY = outerRadius * Math.Sin(startRadians);
                Point outerStart = new Point(center.X + (int)offsetX, center.Y + (int)offsetY);
                // innerEnd and outerEnd both lie on the ray toward the last point, at the inner
                // and outer radii. For example, with centre (0,0), radii of 50 and 100 and an end
                // ray at 90°, they are (0,50) and (0,100).
                offsetX = innerRadius * Math.Cos(endRadians);
                offsetY = innerRadius * Math.Sin(endRadians);
                Point innerEnd = new Point(center.X + (int)offsetX, center.Y + (int)offsetY);
                offsetX = outerRadius * Math.Cos(endRadians);
                offsetY = outerRadius * Math.Sin(endRadians);
                Point outerEnd = new Point(center.X + (int)offsetX, center.Y + (int)offsetY);
                if (brush != null)
                {
                    GraphicsPath ringPath = new GraphicsPath();
                    GraphicsPath innerArcPath = this.GetArcPath(center, innerStart, innerEnd, ArcType);
                    // Reverse flips the inner arc's direction, so that when it is joined after the
                    // end edge the boundary returns along the inner arc to where it began, forming
                    // one closed loop for FillPath.
                    innerArcPath.Reverse();
                    GraphicsPath outerArcPath = this.GetArcPath(center, outerStart, outerEnd, ArcType);
                    ringPath.AddLine(innerStart, outerStart);
                    // AddPath with connect set to true makes the added figure part of the previous
                    // one, which keeps the whole boundary a single figure.
                    ringPath.AddPath(outerArcPath, true);
                    ringPath.AddLine(outerEnd, innerEnd);
                    ringPath.AddPath(innerArcPath, true);
                    g.FillPath(brush, ringPath);
                    innerArcPath.Dispose();
                    outerArcPath.Dispose();
                    ringPath.Dispose();
                }
                // The arcs are stroked with a null brush and isFan false, so only their curves
                // appear. Only the inner arc gets the guides and label, and the two radial edges
                // are stroked separately below.
                this.DrawBasicCircleArc(ref g, pen, null, center, innerStart, innerEnd, ArcType, false, false, drawing);
                this.DrawBasicCircleArc(ref g, pen, null, center, outerStart, outerEnd, ArcType, false, false, false);
                g.DrawLine(pen, innerStart, outerStart);
                g.DrawLine(pen, innerEnd, outerEnd);
                if (drawing)
                {
                    this.DisplayLineLength(ref g, innerStart, outerStart);
                    // The last point sets only the direction, so this dashed line joins outerEnd
                    // to it and shows where the end ray was taken from.
                    g.DrawLine(guidePen, outerEnd, endPoint);
                }
            }
            guidePen.Dispose();
        }

        /// <summary>
        /// Draws an arc of an axis-aligned ellipse centred on points[0]. The horizontal half-axis
        /// is the distance to the last point, and the vertical half-axis is solved so the ellipse
        /// passes through points[1]. The start and end angles come from the two points' directions
        /// and are normalised by ArcType as in DrawBasicCircleArc. isFan fills the sector with a
        /// fixed red brush instead of a brush supplied by the caller.
        /// </summary>
        private void DrawArc1(ref Graphics g, Pen pen, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point center = points[0];
                    Point startPoint = points[1];
                    Pen guidePen = new Pen(Color.Black);
                    guidePen.DashStyle = DashStyle.Custom;
                    guidePen.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(guidePen, center, startPoint);
                    guidePen.Dispose();
                }
            }
            if (points.Length >= 3)
            {
                Point center = points[0];
                Point startPoint = points[1];
                Point endPoint = points[points.Length - 1];
                double startRadius = Math.Sqrt(Math.Pow(startPoint.X - center.X, 2.0) + Math.Pow(startPoint.Y - center.Y, 2.0));
                double endRadius = Math.Sqrt(Math.Pow(endPoint.X - center.X, 2.0) + Math.Pow(endPoint.Y - center.Y, 2.0));
                // Solves x²/a² + y²/b² = 1 for b, with a = endRadius, so the ellipse passes through
                // startPoint. When endRadius is not larger than |startPoint.X - center.X| no such
                // ellipse exists and nothing is drawn.
                double semiAxisY = Math.Sqrt((double)(startPoint.Y - center.Y) * (double)(startPoint.Y - center.Y) * endRadius * endRadius / (endRadius * endRadius - (double)(startPoint.X - center.X) * (double)(startPoint.X - center.X)));
                // Example: centre (0,0), points[1] at (30,40) and endRadius 60 give semiAxisY =
                // √(1600·3600/2700) ≈ 46.19, and 30²/60² + 40²/46.19² = 1. An endRadius of exactly
                // 30 divides by zero and a smaller one takes the root of a negative number; both
                // end the call here.
                if (double.IsNaN(semiAxisY) || double.IsInfinity(semiAxisY))
                {
                    return;
                }
                Point topLeft = new Point((int)(center.X - endRadius), (int)(center.Y - semiAxisY));
                Point bottomRight = new Point((int)(center.X + endRadius), (int)(center.Y + semiAxisY));
                Rectangle arcRect = MakeRectangle(topLeft, bottomRight);
                double startRadians = this.GetAngle(center, startPoint);
                double startDegrees = startRadians * 180.0 / Math.PI;
                double endRadians = this.GetAngle(center, endPoint);
                double endDegrees = endRadians * 180.0 / Math.PI;
                double sweepDegrees = endDegrees - startDegrees;
                double sweepOver180 = Math.Abs(sweepDegrees) - 180.0;
                if ((sweepOver180 > 0.0 && ArcType == 1) || (sweepOver180 < 0.0 && ArcType == 2))
                {
                    if (sweepDegrees > 0.0)
                    {
                        sweepDegrees = sweepOver180 - 180.0;
                    }
                    else
                    {
                        sweepDegrees = 180.0 - sweepOver180;
                    }
                }
                if (drawing)
                {
                    Pen guidePen = new Pen(Color.Black);
                    guidePen.DashStyle = DashStyle.Custom;
                    guidePen.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(guidePen, center, startPoint);
                    g.DrawLine(guidePen, center, endPoint);
                    g.DrawEllipse(guidePen, arcRect);
                    guidePen.Dispose();
                    // The label is positioned with startRadius, the distance to points[1], rather
                    // than with either half-axis of the ellipse.
                    PointF arcMidCoord = this.GetArcMidCoord(center, startRadius, startDegrees, endDegrees, ArcType);
                    string label = string.Format("{0:0.00}度", Math.Abs(sweepDegrees));
                    this.DrawStringToPoint(ref g, arcMidCoord, label);
                }
                if (Math.Abs(sweepDegrees) > 0.0)
                {
                    g.DrawArc(pen, arcRect, (float)startDegrees, (float)sweepDegrees);
                    if (isFan)
                    {
                        // As in DrawBasicCircleArc, the end of the sector edge uses the first
                        // radius startRadius along the end ray.
                        Point edgeEnd = new Point(center.X + (int)(startRadius * Math.Cos(endRadians)), center.Y + (int)(startRadius * Math.Sin(endRadians)));
                        GraphicsPath sectorPath = new GraphicsPath();
                        sectorPath.AddLine(center, startPoint);
                        sectorPath.AddArc(arcRect, (float)startDegrees, (float)sweepDegrees);
                        sectorPath.AddLine(edgeEnd, center);
                        // The fill colour is fixed, since this method has no brush parameter.
                        SolidBrush brush = new SolidBrush(Color.Red);
                        g.FillPath(brush, sectorPath);
                        brush.Dispose();
                        sectorPath.Dispose();
                        g.DrawLine(pen, center, startPoint);
                        g.DrawLine(pen, center, edgeEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a cardinal spline with GDI+'s default tension through points[0], the last point
        /// and points[1], in that order. The curve starts at the first point, bends through the
        /// last point and ends at the second. With two points it shows only the dashed chord.
        /// </summary>
        private void DrawArc2(ref Graphics g, Pen pen, ref Point[] points, int ArcType, bool isFan, bool drawing)
        {
            if (points.Length == 2)
            {
                if (drawing)
                {
                    Point firstPoint = points[0];
                    Point secondPoint = points[1];
                    Pen guidePen = new Pen(Color.Black);
                    guidePen.DashStyle = DashStyle.Custom;
                    guidePen.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(guidePen, firstPoint, secondPoint);
                    guidePen.Dispose();
                }
            }
            if (points.Length >= 3)
            {
                Point firstPoint = points[0];
                Point secondPoint = points[1];
                Point lastPoint = points[points.Length - 1];
                // The last point sits in the middle of the array, so the curve passes through it
                // between the two fixed ends.
                Point[] curvePoints = new Point[]
                {
                    firstPoint,
                    lastPoint,
                    secondPoint
                };
                if (drawing)
                {
                    Pen guidePen = new Pen(Color.Black);
                    guidePen.DashStyle = DashStyle.Custom;
                    guidePen.DashPattern = new float[]
                    {
                        3f,
                        3f
                    };
                    g.DrawLine(guidePen, firstPoint, secondPoint);
                    g.DrawLine(guidePen, firstPoint, lastPoint);
                    g.DrawLine(guidePen, secondPoint, lastPoint);
                    g.DrawCurve(guidePen, curvePoints);
                    guidePen.Dispose();
                }
                g.DrawCurve(pen, curvePoints);
            }
        }

        /// <summary>
        /// Draws text in black with the form's Font, with its top-left corner at point; the brush
        /// and the format are created and disposed on each call.
        /// </summary>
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
		/// Places a label 5 px outside the arc on its bisector. Example: centre (100,100), R 50,
		/// start 0 and end 90 with ArcType 1 keep a sweep of 90, so the middle is at 45° and the
		/// point is (100 + 55·cos45°, 100 + 55·sin45°) ≈ (138.9, 138.9).
		/// </summary>
		private PointF GetArcMidCoord(Point center, double R, double startAngle, double endAngle, int ArcType)
		{
			double sweepDegrees = endAngle - startAngle;
			double sweepOver180 = Math.Abs(sweepDegrees) - 180.0;
			if ((sweepOver180 > 0.0 && ArcType == 1) || (sweepOver180 < 0.0 && ArcType == 2))
			{
				if (sweepDegrees > 0.0)
				{
					sweepDegrees = sweepOver180 - 180.0;
				}
				else
				{
					sweepDegrees = 180.0 - sweepOver180;
				}
			}
			double midDegrees = startAngle + sweepDegrees / 2.0;
			float x = (float)center.X + (float)((R + 5.0) * Math.Cos(midDegrees * Math.PI / 180.0));
			float y = (float)center.Y + (float)((R + 5.0) * Math.Sin(midDegrees * Math.PI / 180.0));
			return new PointF(x, y);
		}

		/// <summary>
		/// Returns the direction from p1 to p2 in radians in screen coordinates, in the range (-π,
		/// π]. The right half maps to [-π/2, π/2] and the left half to (π/2, π] or (-π, -π/2). For
		/// example, (0,0) to (-10,-10) gives atan(1) - π = -3π/4. Coincident points take the
		/// vertical branch and return -π/2.
		/// </summary>
		private double GetAngle(Point p1, Point p2)
		{
			double angle;
			if (p2.X == p1.X)
			{
				if (p2.Y > p1.Y)
				{
					angle = Math.PI / 2;
				}
				else
				{
					angle = -Math.PI / 2;
				}
			}
			else
			{
				// The slope uses absolute differences, so Atan gives a value in [0, π/2), and the
				// branches below place it in the right quadrant.
				double slope = Math.Abs(p2.Y - p1.Y) * 1.0 / Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (p2.Y >= p1.Y)
					{
						angle = Math.Atan(slope);
					}
					else
					{
						angle = -Math.Atan(slope);
					}
				}
				else if (p2.Y >= p1.Y)
				{
					angle = Math.PI - Math.Atan(slope);
				}
				else
				{
					angle = Math.Atan(slope) - Math.PI;
				}
			}
			return angle;
		}

		/// <summary>
		/// Gives the same direction as GetAngle, but in [0, 2π): results that GetAngle gives as
		/// negative are shifted up by 2π, so straight up on screen is 3π/2. Coincident points give
		/// 3π/2.
		/// </summary>
		private double GetAngle2(Point p1, Point p2)
		{
			double angle;
			if (p2.X == p1.X)
			{
				if (p2.Y > p1.Y)
				{
					angle = Math.PI / 2;
				}
				else
				{
					angle = 3 * Math.PI / 2;
				}
			}
			else
			{
				double slope = Math.Abs(p2.Y - p1.Y) * 1.0 / Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (p2.Y >= p1.Y)
					{
						angle = Math.Atan(slope);
					}
					else
					{
						angle = 2 * Math.PI - Math.Atan(slope);
					}
				}
				else if (p2.Y >= p1.Y)
				{
					angle = Math.PI - Math.Atan(slope);
				}
				else
				{
					angle = Math.PI + Math.Atan(slope);
				}
			}
			return angle;
		}

		/// <summary>
		/// Like GetAngle2, but with both y values negated, so the angle is measured
		/// counter-clockwise with y pointing up. For example, (0,0) to (10,-10), which is up and to
		/// the right on screen, gives π/4 instead of GetAngle2's 7π/4.
		/// </summary>
		private double GetAngle1(Point p1, Point p2)
		{
			double angle;
			if (p2.X == p1.X)
			{
				if (-p2.Y > -p1.Y)
				{
					angle = Math.PI / 2;
				}
				else
				{
					angle = 3 * Math.PI / 2;
				}
			}
			else
			{
				double slope = Math.Abs(-p2.Y - -p1.Y) * 1.0 / Math.Abs(p2.X - p1.X);
				if (p2.X > p1.X)
				{
					if (-p2.Y >= -p1.Y)
					{
						angle = Math.Atan(slope);
					}
					else
					{
						angle = 2 * Math.PI - Math.Atan(slope);
					}
				}
				else if (-p2.Y >= -p1.Y)
				{
					angle = Math.PI - Math.Atan(slope);
				}
				else
				{
					angle = Math.Atan(slope) + Math.PI;
				}
			}
			return angle;
		}

		/// <summary>
		/// Returns the angle at the vertex p2 between the rays to p1 and p3, folded into [0, π].
		/// For example, p1 (10,0), p2 (0,0) and p3 (0,10) give π/2, and rays at 10° and 350° differ
		/// by 340°, which folds to 20°.
		/// </summary>
		private double GetIncludedAngle(Point p1, Point p2, Point p3)
		{
			double includedAngle;
			double angleToP1 = this.GetAngle2(p2, p1);
			double angleToP3 = this.GetAngle2(p2, p3);
			includedAngle = Math.Abs(angleToP1 - angleToP3);
			if (includedAngle >= Math.PI)
			{
				includedAngle = 2 * Math.PI - includedAngle;
			}
			return includedAngle;
		}

		/// <summary>
		/// Draws the axis-aligned box spanned by two opposite corners; any other point count draws
		/// nothing. While drawing, the horizontal and vertical side lengths are shown along the two
		/// edges that meet at the corner (points[1].X, points[0].Y).
		/// </summary>
		private void DrawRectangle(ref Graphics g, Pen pen, ref Point[] points, bool isDrawing)
		{
			if (points.Length == 2)
			{
				Rectangle rectangle = MakeRectangle(points[0], points[1]);
				g.DrawRectangle(pen, rectangle);
				if (isDrawing)
				{
					Point corner = new Point(points[1].X, points[0].Y);
					this.DisplayLineLength(ref g, points[0], corner);
					this.DisplayLineLength(ref g, corner, points[1]);
				}
			}
		}

		/// <summary>
		/// Draws a circle centred on points[0] that passes through points[1]. The fill goes first
		/// so the outline is painted over it. The dashed radius guide uses a 4-4 pattern, wider
		/// than the 3-3 pattern of the arc methods.
		/// </summary>
		private void DrawCircle(ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool DynamicallyDrawing)
		{
			if (points.Length == 2)
			{
				Point center = points[0];
				Point rimPoint = points[1];
				double radius = Math.Sqrt(Math.Pow(center.X - rimPoint.X, 2.0) + Math.Pow(center.Y - rimPoint.Y, 2.0));
				Point topLeft = new Point((int)(center.X - radius), (int)(center.Y - radius));
				Point bottomRight = new Point((int)(center.X + radius), (int)(center.Y + radius));
				Rectangle circleRect = MakeRectangle(topLeft, bottomRight);
				if (brush != null)
				{
					g.FillEllipse(brush, circleRect);
				}
				g.DrawEllipse(pen, circleRect);
				if (DynamicallyDrawing)
				{
					Pen guidePen = new Pen(Color.Black);
					guidePen.DashStyle = DashStyle.Custom;
					guidePen.DashPattern = new float[]
					{
						4f,
						4f
					};
					g.DrawLine(guidePen, center, rimPoint);
					this.DisplayLineLength(ref g, center, rimPoint);
					guidePen.Dispose();
				}
			}
		}

		/// <summary>
		/// Uses only the width and height of the box between the two points. The ellipse is centred
		/// on the current origin of g, not on the points, so under an identity transform it sits at
		/// the surface's top-left corner. Integer halving rounds down: a width of 7 gives halfWidth
		/// 3 and a box 6 wide.
		/// </summary>
		private void DrawEllipse1(ref Graphics g, Pen pen, ref Point[] points, bool DynamicallyDrawing)
		{
			if (points.Length == 2)
			{
				int halfWidth = Math.Abs(points[0].X - points[1].X) / 2;
				int halfHeight = Math.Abs(points[0].Y - points[1].Y) / 2;
				Point topLeft = new Point(-halfWidth, -halfHeight);
				Point bottomRight = new Point(halfWidth, halfHeight);
				Rectangle rect = MakeRectangle(topLeft, bottomRight);
				g.DrawEllipse(pen, rect);
			}
		}

		/// <summary>
		/// The major axis runs from points[0] to points[1], centred at their midpoint. The minor
		/// half-axis is the perpendicular distance of the last point from that axis,
		/// lastDist·sin(angleAtEnd). For example, a last point 50 px from points[1] at 30° gives a minor
		/// half-axis of 25.
		/// </summary>
		private void DrawEllipse(ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool DynamicallyDrawing)
		{
			Pen guidePen = new Pen(Color.Black);
			guidePen.DashStyle = DashStyle.Custom;
			guidePen.DashPattern = new float[]
			{
				4f,
				4f
			};
			if (points.Length == 2)
			{
				if (DynamicallyDrawing)
				{
					Point axisStart = points[0];
					Point axisEnd = points[1];
					g.DrawLine(guidePen, axisStart, axisEnd);
					this.DisplayLineLength(ref g, axisStart, axisEnd);
				}
			}
			else if (points.Length >= 3)
			{
				Point axisStart = points[0];
				Point axisEnd = points[1];
				Point lastPoint = points[points.Length - 1];
				double axisLength = this.GetDist(axisStart, axisEnd);
				double toStartRadians = this.GetAngle2(axisEnd, axisStart);
				double lastDist = this.GetDist(axisEnd, lastPoint);
				double toLastRadians = this.GetAngle2(axisEnd, lastPoint);
				// Both angles are measured at axisEnd in [0, 2π), so angleAtEnd can be anywhere in
				// that range. Above π its sine, and therefore minorHalfAxis, is negative, which
				// swaps the signs of the corner y values below.
				double angleAtEnd = Math.Abs(toLastRadians - toStartRadians);
				double minorHalfAxis = lastDist * Math.Sin(angleAtEnd);
				// The sums are divided as ints before the cast, so the centre is truncated to
				// whole pixels: x values of 3 and 6 give 4, not 4.5.
				PointF centerF = new PointF((float)((axisStart.X + axisEnd.X) / 2), (float)((axisStart.Y + axisEnd.Y) / 2));
				Point center = new Point((int)centerF.X, (int)centerF.Y);
				double rotationRadians = this.GetAngle2(axisStart, axisEnd);
				if (DynamicallyDrawing)
				{
					g.DrawLine(guidePen, axisStart, axisEnd);
					g.DrawLine(guidePen, axisEnd, lastPoint);
					// This label shows half the major axis, measured from the centre to axisEnd.
					this.DisplayLineLength(ref g, center, axisEnd);
				}
				// With GDI+'s default prepend order, the rotation is applied inside the translated
				// space, so the ellipse turns about its own centre and the local x axis runs along
				// the major axis.
				g.TranslateTransform(centerF.X, centerF.Y);
				// RotateTransform takes degrees, hence the conversion. GetAngle2's screen angles
				// run clockwise, matching the direction of a positive GDI+ rotation.
				g.RotateTransform((float)(rotationRadians * 180.0 / Math.PI));
				Point minorTop = new Point(0, -(int)minorHalfAxis);
				Point minorBottom = new Point(0, (int)minorHalfAxis);
				if (DynamicallyDrawing)
				{
					g.DrawLine(guidePen, minorTop, minorBottom);
				}
				// In this local frame the bounding box is centred on (0,0), axisLength wide and
				// 2·minorHalfAxis tall.
				Point topLeft = new Point((int)(-axisLength / 2.0), -(int)minorHalfAxis);
				Point bottomRight = new Point((int)(axisLength / 2.0), (int)minorHalfAxis);
				Rectangle ellipseRect = MakeRectangle(topLeft, bottomRight);
				if (brush != null)
				{
					g.FillEllipse(brush, ellipseRect);
				}
				g.DrawEllipse(pen, ellipseRect);
				if (DynamicallyDrawing)
				{
					// Measured from the local origin, this label shows the minor half-axis length.
					this.DisplayLineLength(ref g, new Point(0, 0), minorTop);
				}
				// ResetTransform returns g to the identity matrix, not to whatever transform it
				// had before the call.
				g.ResetTransform();
			}
			guidePen.Dispose();
		}

		private double GetDist(Point p1, Point p2)
		{
			return Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
		}

		/// <summary>
		/// Needs at least two points: points[0] is the centre and points[1] is one vertex. The
		/// vertex list repeats the first vertex at its end, so DrawLines closes the outline, and a
		/// count of at least 4 means at least a triangle. While drawing, it labels one side length
		/// and the circumradius.
		/// </summary>
		private void DrawRegularPolygon(ref Graphics g, Pen pen, Brush brush, ref Point[] points, int EdgeCount, bool DynamicallyDrawing)
		{
			List<Point> regularPolygonPeakPoints = this.GetRegularPolygonPeakPoints(points[0], points[1], EdgeCount);
			if (regularPolygonPeakPoints.Count >= 4)
			{
				Point[] peaks = regularPolygonPeakPoints.ToArray();
				if (brush != null)
				{
					g.FillPolygon(brush, peaks);
				}
				g.DrawLines(pen, peaks);
				if (DynamicallyDrawing)
				{
					Pen guidePen = new Pen(Color.Black);
					guidePen.DashStyle = DashStyle.Custom;
					guidePen.DashPattern = new float[]
					{
						4f,
						4f
					};
					g.DrawLine(guidePen, points[0], points[1]);
					this.DisplayLineLength(ref g, peaks[0], peaks[1]);
					this.DisplayLineLength(ref g, points[0], points[1]);
					guidePen.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns EdgeCount + 1 vertices, starting and ending with OnePeak and stepping
		/// counter-clockwise in a y-up frame. Example: centre (0,0), OnePeak (10,0) and EdgeCount 4
		/// give (10,0), (0,-10), (-10,0), (0,10), (10,0) in screen coordinates. Convert.ToInt32
		/// rounds each coordinate to the nearest integer, with halves going to even.
		/// </summary>
		private List<Point> GetRegularPolygonPeakPoints(Point CenterPoint, Point OnePeak, int EdgeCount)
		{
			double stepRadians = 2 * Math.PI / EdgeCount;
			double radius = Math.Sqrt(Math.Pow(OnePeak.X - CenterPoint.X, 2.0) + Math.Pow(-OnePeak.Y - -CenterPoint.Y, 2.0));
			double startRadians = this.GetAngle1(CenterPoint, OnePeak);
			List<Point> peaks = new List<Point>();
			peaks.Add(OnePeak);
			for (int i = 1; i < EdgeCount; i++)
			{
				double peakRadians = startRadians + i * stepRadians;
				double offsetX = radius * Math.Cos(peakRadians);
				double offsetY = radius * Math.Sin(peakRadians);
				int x = Convert.ToInt32(CenterPoint.X + offsetX);
				// y is computed in the y-up frame and negated back into screen coordinates when
				// the Point is built.
				int y = Convert.ToInt32(-(double)CenterPoint.Y + offsetY);
				Point peak = new Point(x, -y);
				peaks.Add(peak);
			}
			peaks.Add(OnePeak);
			return peaks;
		}

		/// <summary>
		/// For the click-per-point modes, appends the snapped point to m_DrawingPoints and redraws
		/// the whole list into the drawing bitmap. For each symmetry button that is checked, it
		/// does the same with the mirrored point in that symmetry's own list. It then clears
		/// m_bDrawingFlag, so later releases are ignored until the flag is set again.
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
						Point hSymPoint = this.GetSymmetricalPoint(SymMode_Horizon, snapedPoint);
						this.m_DrawingHSymPoints.Add(hSymPoint);
						Point[] hSymPoints = this.m_DrawingHSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(hSymPoints);
					}
					if (this.toolBtnVerticalSym.Checked)
					{
						Point vSymPoint = this.GetSymmetricalPoint(SymMode_Vertical, snapedPoint);
						this.m_DrawingVSymPoints.Add(vSymPoint);
						Point[] vSymPoints = this.m_DrawingVSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(vSymPoints);
					}
					if (this.toolBtnOriginSym.Checked)
					{
						Point oSymPoint = this.GetSymmetricalPoint(SymMode_Original, snapedPoint);
						this.m_DrawingOSymPoints.Add(oSymPoint);
						Point[] oSymPoints = this.m_DrawingOSymPoints.ToArray();
						this.DrawPointsToDrawingBmp(oSymPoints);
					}
					this.m_bDrawingFlag = false;
				}
			}
		}

		private void pbCanvas_MouseUp(object sender, MouseEventArgs e)
		{
			// The point is snapped before the mode checks, although only the drawing branch uses
			// it.
			Point snapedPoint = this.GetSnapedPoint(e.X, e.Y);
			if (this.m_bDrawingFlag && (this.m_DrawingMode == DrawMode_Line || this.m_DrawingMode == DrawMode_Pencil || this.m_DrawingMode == DrawMode_Circle || this.m_DrawingMode == DrawMode_RegularTriangle || this.m_DrawingMode == DrawMode_RegularPoly))
			{
				Hashtable currentAction = this.m_DrawingActions[this.m_CurrentDrawingActionID];
				object[,] pointArray = (object[,])currentAction["Points"];
				int rowCount = pointArray.GetLength(0);
				int colCount = pointArray.GetLength(1);
				double xoffset = Convert.ToDouble(currentAction["xOffset"]);
				double yoffset = Convert.ToDouble(currentAction["yOffset"]);
				AddSymPointToPointArray(this.toolBtnHorizonSym.Checked, this.toolBtnVerticalSym.Checked, this.toolBtnOriginSym.Checked, this.m_LayoutMode, this.m_CenterArrayMode, ref pointArray, rowCount, colCount, snapedPoint, xoffset, yoffset);
				// The action is executed again after the point is added, then the graph is marked
				// edited and the save button is updated.
				this.ExecuteOneDrawAction(currentAction, false, true);
				this.m_CurrentGraphEdited = true;
				this.SetSaveBtnEnabled();
				this.m_bDrawingFlag = false;
			}
			// Fill uses the raw click position, not the snapped point. It is added to the action
			// list before it is executed, so it is recorded like any other drawing step.
			if (e.Button == MouseButtons.Left && this.m_DrawingMode == DrawMode_FillColor)
			{
				Point clickPoint = new Point(e.X, e.Y);
				Hashtable fillAction = new Hashtable();
				fillAction["DrawMode"] = DrawMode_FillColor;
				fillAction["ActionType"] = DrawActionType_FillColor;
				fillAction["ActionName"] = this.toolBtnFillColor.ToolTipText;
				fillAction["StartPoint"] = clickPoint;
				fillAction["FillColor"] = GetSelectedColor(this.toolCBForeColor);
				this.AddOneDrawingActionToList(fillAction);
				this.ExecuteOneDrawAction(fillAction, false, true);
				this.m_CurrentGraphEdited = true;
				this.SetSaveBtnEnabled();
			}
			// A right-button release restores the cursor that was saved before panning, but only
			// when one was saved.
			if (e.Button == MouseButtons.Right && this.m_CanvasCursorBeforePan != null)
			{
				this.pbCanvas.Cursor = this.m_CanvasCursorBeforePan;
			}
		}
	}
}
