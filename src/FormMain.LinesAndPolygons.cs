/*
 * Draws parallel and perpendicular line sets, triangles and four-sided figures onto a Graphics
 * from the growing array of clicked pixel points, and converts pixel distances and mouse positions
 * into world units using the background grid scale. A Draw method takes the points collected so
 * far. With two points and the drawing flag set, it shows a dashed preview segment with its length
 * label. From three points on, helper methods rebuild the missing vertices with trigonometry on
 * GetAngle, GetAngle2 and GetDist, and pick the side of the base line from the sign of a 2D cross
 * product. Where a brush is given, shapes are filled through FillPolygon before their outline is
 * drawn, and the flag switches between dashed outlines with length labels and solid pen outlines.
 * The world conversions read the shared fields m_GridWorldWidth, m_BackgroundGridWidth, m_AxisX
 * and m_AxisY.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices; //添加Dllimport


namespace SymGraph
{
    public partial class FormMain : Form
    {
        //------------------------------计算内容---------------------------------
        //绘制线段的长度
        private void DisplayLineLength(ref Graphics g, Point p1, Point p2)
        {

            // The label text is the world length, but the rotation comes from the pixel direction
            // of p1 to p2.
            float lineLength = GetLineWorldDistance(p1, p2);
            // The angle is treated as radians. Values from π/2 to 3π/2 point to the left, so they
            // are turned by π and the label never reads upside down; other values pass through
            // unchanged.
            double angle = GetAngle2(p1, p2);
            //把角度转换为对应文字的旋转方向
            if ((angle >= Math.PI / 2) && (angle <= Math.PI))
            {//第二象限
                // Second quadrant: for example 3π/4 (135°) becomes −π/4, so the text is drawn at
                // −45° instead of 135°.
                angle = -(Math.PI - angle);
            }
            else if ((angle > Math.PI) && (angle <= (Math.PI * 3 / 2)))
            {//第三象限
                // Third quadrant: for example 5π/4 (225°) becomes π/4, a 45° rotation.
                angle = angle - Math.PI;
            }
            // The unit text is appended straight after the number, so a length of 2.5 prints as
            // 2.50 followed by m_GridWorldUnit.
            string lineLengthStr = string.Format("{0:0.00}" + m_GridWorldUnit, lineLength);
            // The midpoint is computed in integers, so odd sums truncate: (3+6)/2 gives 4.
            PointF pointWord = new PointF((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
            System.Drawing.Font drawFont = new System.Drawing.Font("宋体", 12);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment = System.Drawing.StringAlignment.Center;
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            // Translating first and then rotating turns the text about the segment midpoint. The
            // centered StringFormat then centers it horizontally on that point.
            g.TranslateTransform(pointWord.X, pointWord.Y);
            g.RotateTransform((float)(angle * 180 / Math.PI));
            g.DrawString(lineLengthStr, drawFont, drawBrush, new PointF(0, 0), drawFormat);
            // Returns g to the identity transform, so later drawing by the caller is not rotated
            // or shifted.
            g.ResetTransform();
            // The font, format and brush are created on every call and disposed here.
            drawFont.Dispose();
            drawFormat.Dispose();
            drawBrush.Dispose();
        }
        //根据背景格子的像素宽度和世界宽度计算两个点的实际距离
        private float GetLineWorldDistance(Point p1, Point p2)
        {
            // Plain Euclidean distance in pixels, for example (0,0) to (30,40) gives 50.
            float distance = (float)Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
            // World units per pixel. With 25 pixels per grid cell and 1 world unit per cell, the
            // 50-pixel example becomes 2.0.
            float pixelWorldRatio = m_GridWorldWidth / m_BackgroundGridWidth;
            return distance * pixelWorldRatio;
        }
        //处理鼠标移动的坐标位置
        private void DisplayMouseWorldCoord(Point curMousePoint)
        {
            //图片坐标与x-oy的xy方向是同向的
            int x = curMousePoint.X - m_AxisX;
            // Screen Y grows downward, so the sign is flipped to make world Y grow upward from the
            // axis origin.
            int y = -(curMousePoint.Y - m_AxisY);
            //x与y方向对应的真实世界的坐标为
            //设定了背景格子的像素宽度m_BackgroundGridWidth对应真实世界的m_GridWorldWidth
            float pixelWorldRatio = m_GridWorldWidth / m_BackgroundGridWidth;
            // Example: mouse (150,80), axis origin (100,100), ratio 0.1 gives x=50, y=20 and the
            // label "X:5.0000,Y:2.0000".
            float xWorld = x * pixelWorldRatio;
            float yWorld = y * pixelWorldRatio;
            string axisXY = string.Format("X:{0:0.0000},Y:{1:0.0000}", xWorld, yWorld);
            // The status bar label is overwritten on every call.
            statusLabelMouseCoord.Text = axisXY;
        }

        //------------------------------绘图内容---------------------------------

        /// <summary>
        /// 绘制一条平行线段
        /// </summary>
        /// <param name="g">图形的对象</param>
        /// <param name="pen">画笔</param>
        /// <param name="points">点数组，包含原点p1和当前鼠标点p2</param>
        private void DrawParallel(ref Graphics g, Pen pen, ref Point[] points, bool DynamicallyDrawing)
        {
            // This dashed pen is used only for the two-point preview. It is built on every call
            // and disposed at the end whether or not it was used.
            Pen penDash = new Pen(Color.Black);
            penDash.DashStyle = DashStyle.Custom;//设置自定义样式
            penDash.DashPattern = new float[] { 4, 4 };//设定虚线的点和空格的间距

            // With fewer than two points nothing is drawn. With exactly two, the preview appears
            // only while DynamicallyDrawing is true.
            if (points.Length == 2)
            {
                //绘制一条虚线
                if (DynamicallyDrawing)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    g.DrawLine(penDash, p1, p2);
                    DisplayLineLength(ref g, p1, p2);
                }
            }
            else if (points.Length >= 3)
            {
                //绘制基准线
                Point p1 = points[0];
                Point p2 = points[1];
                // Direction and length of the base line. Every later parallel segment copies both,
                // so all segments have equal length.
                double angle = GetAngle2(p2, p1);
                double dist = GetDist(p1, p2);
                g.DrawLine(pen, p1, p2);
                // Each point after the first two starts a new segment. The offset is the same for
                // every i, so it could be computed once before the loop.
                for (int i = 2; i < points.Length; i++)
                {
                    //按基准线的角度绘制平行线
                    Point curP1 = points[i];
                    double deltaX = dist * Math.Cos(angle);
                    double deltaY = dist * Math.Sin(angle);
                    // The offsets are truncated toward zero, so a segment can end up to one pixel
                    // short on each axis.
                    int curP2X = curP1.X + (int)deltaX;
                    int curP2Y = curP1.Y + (int)deltaY;
                    Point curP2 = new Point(curP2X, curP2Y);
                    g.DrawLine(pen, curP1, curP2);
                }
            }
            // Disposed here; the caller owns pen.
            penDash.Dispose();
        }

        /// <summary>
        /// 绘制垂直线，只取前两个点绘制第一条线,第三个点开始和前两个点绘制正交线
        /// </summary>
        /// <param name="g">图形的对象</param>
        /// <param name="pen">画笔</param>
        /// <param name="points">点数组，包含原点p1和当前鼠标点p2</param>
        private void DrawOrthLines(ref Graphics g, Pen pen, ref Point[] points, bool DynamicallyDrawing)
        {
            Pen penDash = new Pen(Color.Black);
            penDash.DashStyle = DashStyle.Custom;//设置自定义样式
            penDash.DashPattern = new float[] { 4, 4 };//设定虚线的点和空格的间距

            // Same preview rule as DrawParallel: nothing for fewer than two points, and a dashed
            // labelled line for two points only while DynamicallyDrawing.
            if (points.Length == 2)
            {
                //绘制一条虚线
                if (DynamicallyDrawing)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    g.DrawLine(penDash, p1, p2);
                    DisplayLineLength(ref g, p1, p2);
                }
            }
            else if (points.Length >= 3)
            {
                //绘制基准线
                Point p1 = points[0];
                Point p2 = points[1];
                // The first two points form the reference line. It is drawn in full, but later
                // segments start on its extension, not only between p1 and p2.
                g.DrawLine(pen, p1, p2);
                //从第三个开始绘制正交线
                for (int i = 2; i < points.Length; i++)
                {
                    // Each new point is dropped perpendicularly onto the current reference line,
                    // and the segment from the foot to the point is drawn.
                    Point curP3 = points[i];
                    // GetProjectPoint returns the foot of the perpendicular from curP3 to the line
                    // through p1 and p2.
                    Point pProject = GetProjectPoint(p1, p2, curP3);// 投影点
                    g.DrawLine(pen, pProject, curP3);
                    // The new segment becomes the reference for the next point, so the points form
                    // a chain of alternating right angles. For example, after a horizontal base,
                    // point 3 gives a vertical segment and point 4 a horizontal one.
                    p1 = pProject;
                    p2 = curP3;
                }
            }
            penDash.Dispose();
        }

        /// <summary>
        /// 计算投影点
        /// </summary>
        /// <param name="p1">垂直线的p1点</param>
        /// <param name="p2">垂直线的p2点</param>
        /// <param name="p3">垂足点</param>
        /// <returns>投影点p</returns>
        private Point GetProjectPoint(Point p1, Point p2, Point p3)
        {

            //计算斜线与水平面的夹角
            double A = GetAngle2(p1, p2);
            //计算水平投影长度
            // Signed offsets, with Y counted upwards, so p3 may lie on any side of p1.
            long deltaX = p3.X - p1.X;
            long deltaY = p1.Y - p3.Y;
            //求出以deltaY为直角的直角三角形
            double y1 = deltaX * Math.Tan(A);
            // Taken together, l3 = l2 − l1 reduces to deltaX·cos A − deltaY·sin A. With deltaY
            // counted upward, this is the signed distance from p1 to the foot along direction A.
            double y2 = deltaY + y1;
            double l1 = y2 * Math.Sin(A);
            //求出以deltaX为直角的直角三角形
            double l2 = deltaX / Math.Cos(A);

            // Worked case with A = 0, p1=(0,0) and p3=(4,7): deltaX=4, deltaY=−7, y1=0, l1=0,
            // l2=4, l3=4, so the foot is (4,0).
            double l3 = l2 - l1;
            double deltaX3 = l3 * Math.Cos(A);
            double deltaY3 = l3 * Math.Sin(A);
            //正交线的两个端点
            double p3X = p1.X + deltaX3;
            double p3Y = p1.Y + deltaY3;
            // The foot is truncated to integer pixels, so later chained segments in DrawOrthLines
            // can drift by a pixel each step.
            return new Point((int)p3X, (int)p3Y);
        }

        /// <summary>
        /// 绘制三角形
        /// </summary>
        /// <param name="triangleType">三角形的类型：等腰三角形,任意三角形</param>
        /// <param name="g">图形的对象</param>
        /// <param name="pen">画笔</param>
        /// <param name="brush">填充颜色的画刷</param>
        /// <param name="points">点数组，包含原点p1和当前鼠标点p2</param>
        private void DrawTriangle(int triangleType, ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool drawing)
        {
            // Dashed pen for the two-point preview only; disposed at the end of the method.
            Pen penDash = new Pen(Color.Black);
            penDash.DashStyle = DashStyle.Custom;//设置自定义样式
            penDash.DashPattern = new float[] { 3, 3 };//设定虚线的点和空格的间距

            // The two-point stage shows the base as a dashed line with its length, and only while
            // drawing is true.
            if (points.Length == 2)
            {
                Point p1 = points[0];
                Point p2 = points[1];
                if (drawing)
                {
                    //绘制一条虚线
                    g.DrawLine(penDash, p1, p2);
                    DisplayLineLength(ref g, p1, p2);
                }
            }
            else if (points.Length >= 3)
            {
                Point p1 = points[0];
                Point p2 = points[1];
                // Only the first two points and the last point matter. Intermediate points from
                // mouse moves are ignored.
                Point mousePoint = points[points.Length - 1];
                // The third vertex depends on triangleType. For the any-triangle mode it is simply
                // the mouse point.
                Point p3 = GetTriangleThirdPeak(p1, p2, mousePoint, triangleType);
                // The fill is painted before the outline so the outline stays visible on top of
                // it.
                if (brush != null)
                {
                    //填充颜色
                    Point[] pts = new Point[3] { p1, p2, p3 };
                    FillPolygon(ref g, ref brush, pts);
                }

                //绘制图
                g.DrawLine(pen, p1, p2);
                g.DrawLine(pen, p2, p3);
                g.DrawLine(pen, p3, p1);
                if (drawing)
                {
                    //在线的中央标出线段长度
                    DisplayLineLength(ref g, p1, p2);
                    DisplayLineLength(ref g, p2, p3);
                    DisplayLineLength(ref g, p3, p1);
                }
            }
            penDash.Dispose();
        }
        /// <summary>
        /// 根据给定的两个点,给点的三角形模式类型和第三个点,计算第三个顶点的坐标点
        /// </summary>
        /// <param name="p1">三角形的第一个点</param>
        /// <param name="p2">三角形的第二个点</param>
        /// <param name="mousePoint">鼠标点,或者控制点</param>
        /// <param name="triangleDrawMode">三角形的绘制类型</param>
        /// <returns>第三个点</returns>
        private Point GetTriangleThirdPeak(Point p1, Point p2, Point mousePoint, int triangleDrawMode)
        {
            // The default stays the mouse point. This covers the any-triangle mode, an unknown
            // mode, and the case where the mouse lies exactly on the line through p1 and p2 (cross
            // product 0).
            Point p3 = mousePoint;
            if (triangleDrawMode == DrawMode_AnyTriangle)
            {
                p3 = mousePoint;
            }
            else
            {
                //计算p1,和p2之间的夹角
                double angle1 = GetAngle(p1, p2);
                // angle3 is the turn from the base direction to the direction of p1→mouse.
                double angle2 = GetAngle(p1, mousePoint);
                double angle3 = angle2 - angle1;
                double dist1 = GetDist(p1, p2);
                double dist2 = GetDist(p1, mousePoint);

                // deltaY is the perpendicular distance of the mouse from the line p1p2. It becomes
                // the triangle height. For example, the mouse 5 pixels from p1 at an angle whose
                // sine is 0.8 gives a height of 4.
                double deltaY = Math.Abs(dist2 * Math.Sin(angle3));
                double deltaX1 = dist1 / 2 * Math.Cos(angle1);
                // deltaY1 is the vertical part of half the base. It is used only by the
                // near-vertical fallbacks below.
                double deltaY1 = dist1 / 2 * Math.Sin(angle1);

                double angle = angle1;
                if (triangleDrawMode == DrawMode_EqualTriangle)
                {//等腰三角形
                    Vector3D v31 = GetVector3D(mousePoint, p1);
                    Vector3D v32 = GetVector3D(mousePoint, p2);
                    // This is the z part of the cross product of mouse→p1 and mouse→p2. Its sign
                    // tells which side of line p1p2 the mouse is on, and 0 means on the line.
                    double v3 = v32.x * v31.y - v31.x * v32.y;
                    if (v3 < 0)
                    {
                        double X;
                        double Y;
                        // tan and 1/cos grow without bound near ±π/2, so bases within 0.01 radians
                        // of vertical use the simpler fallback below.
                        if (Math.Abs(angle - Math.PI / 2) >= 0.01 && Math.Abs(angle + Math.PI / 2) >= 0.01)
                        {
                            // These steps simplify to X = (dist1/2)·cos a − deltaY·sin a and Y =
                            // (dist1/2)·sin a + deltaY·cos a. That is the base midpoint moved
                            // deltaY along the perpendicular, which makes the apex equidistant
                            // from p1 and p2.
                            double h1 = deltaY * Math.Tan(angle);
                            double h2 = dist1 / 2 - h1;
                            double l1;
                            l1 = deltaY / Math.Cos(angle);
                            double l2 = h2 * Math.Sin(angle);
                            double deltaX2 = h2 * Math.Cos(angle);
                            double deltaY2 = l1 + l2;
                            // Example with a = 0, p1=(0,0), p2=(10,0), mouse (3,4): v3 = −40, h1 =
                            // 0, h2 = 5, l1 = 4, l2 = 0, so p3 = (5,4), above the midpoint at the
                            // mouse's height.
                            X = deltaX2;
                            Y = deltaY2;
                        }
                        else
                        {
                            // Near-vertical base: the apex is moved sideways by the height at the
                            // midpoint's Y offset.
                            X = deltaY;
                            Y = deltaY1;
                        }
                        p3 = new Point((int)(p1.X + X), (int)(p1.Y + Y));
                    }
                    else if (v3 > 0)
                    {
                        double X;
                        double Y;
                        // This is the other side of the base. The steps simplify to the midpoint
                        // plus deltaY·(sin a, −cos a), the mirror of the branch above.
                        if (Math.Abs(angle - Math.PI / 2) >= 0.01 && Math.Abs(angle + Math.PI / 2) >= 0.01)
                        {
                            double h1 = deltaY * Math.Tan(angle);
                            double h2 = dist1 / 2 + h1;
                            double t1;
                            t1 = deltaY / Math.Cos(angle);
                            double l2 = h2 * Math.Sin(angle);
                            double deltaX2 = h2 * Math.Cos(angle);
                            double deltaY2 = l2 - t1;
                            X = deltaX2;
                            Y = deltaY2;
                        }
                        else
                        {
                            X = -deltaY;
                            Y = deltaY1;
                        }
                        p3 = new Point((int)(p1.X + X), (int)(p1.Y + Y));
                    }
                }
                else if (triangleDrawMode == DrawMode_RightAngleTriangle)
                {
                    #region 直角三角形
                    //可以计算出来第三个顶点可能的两个值
                    double X1;
                    double Y1;
                    // Both candidate apexes over the base midpoint are computed: p32 on the side
                    // used when v3 < 0 and p31 on the side used when v3 > 0, with the same
                    // formulas as the isosceles case.
                    if (Math.Abs(angle - Math.PI / 2) >= 0.01 && Math.Abs(angle + Math.PI / 2) >= 0.01)
                    {
                        double h1 = deltaY * Math.Tan(angle);
                        double h2 = dist1 / 2 - h1;
                        double l1;
                        l1 = deltaY / Math.Cos(angle);
                        double l2 = h2 * Math.Sin(angle);
                        double deltaX2 = h2 * Math.Cos(angle);
                        double deltaY2 = l1 + l2;
                        X1 = deltaX2;
                        Y1 = deltaY2;
                    }
                    else
                    {
                        X1 = deltaY;
                        Y1 = deltaY1;
                    }
                    Point p32 = new Point((int)(p1.X + X1), (int)(p1.Y + Y1));
                    double X2;
                    double Y2;
                    if (Math.Abs(angle - Math.PI / 2) >= 0.01 && Math.Abs(angle + Math.PI / 2) >= 0.01)
                    {
                        double h1 = deltaY * Math.Tan(angle);
                        double h2 = dist1 / 2 + h1;
                        double t1;
                        t1 = deltaY / Math.Cos(angle);
                        double l2 = h2 * Math.Sin(angle);
                        double deltaX2 = h2 * Math.Cos(angle);
                        double deltaY2 = l2 - t1;
                        X2 = deltaX2;
                        Y2 = deltaY2;
                    }
                    else
                    {
                        X2 = -deltaY;
                        Y2 = deltaY1;
                    }
                    Point p31 = new Point((int)(p1.X + X2), (int)(p1.Y + Y2));
                    Vector3D v31 = GetVector3D(mousePoint, p1);
                    Vector3D v32 = GetVector3D(mousePoint, p2);
                    // v3 again picks the side of line p1p2 that the mouse is on.
                    double v3 = v32.x * v31.y - v31.x * v32.y;
                    Vector3D v31_32 = GetVector3D(mousePoint, p32);
                    Vector3D v31_31 = GetVector3D(mousePoint, p31);
                    // The cross product of mouse→p31 and mouse→p32 tells which side of the line
                    // through the two candidates the mouse lies on. That line is the perpendicular
                    // bisector of p1p2, so its sign chooses whether the right angle sits at p1 or
                    // at p2.
                    double v31c = v31_31.x * v31_32.y - v31_32.x * v31_31.y;
                    double delta;
                    // The final vertex is deltaY along a perpendicular to the base, starting from
                    // p1 or from p2. angle1 − π/2 is used for v3 > 0 and angle1 + π/2 for v3 < 0,
                    // matching the isosceles sides.
                    if (v3 > 0)
                    {
                        if (v31c < 0)
                        {
                            delta = angle1 - Math.PI / 2;
                            X2 = deltaY * Math.Cos(delta);
                            Y2 = deltaY * Math.Sin(delta);
                            // Right angle at p2: the vertex rises from p2.
                            p3 = new Point((int)(p2.X + X2), (int)(p2.Y + Y2));
                        }
                        else if (v31c > 0)
                        {
                            delta = angle1 - Math.PI / 2;
                            X2 = deltaY * Math.Cos(delta);
                            Y2 = deltaY * Math.Sin(delta);
                            // Right angle at p1: the vertex rises from p1.
                            p3 = new Point((int)(p1.X + X2), (int)(p1.Y + Y2));
                        }
                    }
                    else if (v3 < 0)
                    {
                        if (v31c > 0)
                        {
                            delta = angle1 + Math.PI / 2;
                            X1 = deltaY * Math.Cos(delta);
                            Y1 = deltaY * Math.Sin(delta);
                            p3 = new Point((int)(p1.X + X1), (int)(p1.Y + Y1));
                        }
                        else if (v31c < 0)
                        {
                            delta = angle1 + Math.PI / 2;
                            X1 = deltaY * Math.Cos(delta);
                            Y1 = deltaY * Math.Sin(delta);
                            // Mirror of the v3 > 0 case. If either cross product is exactly 0, no
                            // branch runs and p3 stays the mouse point.
                            p3 = new Point((int)(p2.X + X1), (int)(p2.Y + Y1));
                        }
                    }
                    #endregion
                }
            }
            return p3;
        }
        /// <summary>
        /// 求得三维向量的差值
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private Vector3D GetVector3D(Point p1, Point p2)
        {
            // The vector from p1 to p2 with z = 0. The side tests in this file use only its x and
            // y, which is the z component of a 3D cross product.
            return new Vector3D(p2.X - p1.X, p2.Y - p1.Y, 0);
        }
        /// <summary>
        /// 用指定的刷子填充指定的边界的区域
        /// </summary>
        /// <param name="g">图形的对象</param>
        /// <param name="brush">填充颜色的画刷</param>
        /// <param name="pts">填充区域的边界点</param>
        private void FillPolygon(ref Graphics g, ref Brush brush, Point[] pts)
        {
            // The path is built edge by edge. The last iteration adds the closing edge back to
            // pts[0], so the filled region is always closed.
            GraphicsPath gPath = new GraphicsPath();
            for (int i = 0; i <= pts.Length - 1; i++)
            {
                if (i < pts.Length - 1)
                {
                    gPath.AddLine(pts[i], pts[i + 1]);
                }
                else
                {
                    gPath.AddLine(pts[i], pts[0]);
                }
            }
            // The caller's brush is used as is; only the path is disposed here.
            g.FillPath(brush, gPath);
            gPath.Dispose();
        }

        /// <summary>
        /// 绘制四边形的所有类型
        /// </summary>
        /// <param name="fourPolygonType">要绘制的类型</param>
        /// <param name="g">图形的对象</param>
        /// <param name="pen">画笔</param>
        /// <param name="brush">填充颜色的画刷</param>
        /// <param name="points">点数组，包含原点p1和当前鼠标点p2</param>
        private void Draw4EdgePolygon(int fourPolygonType, ref Graphics g, Pen pen, Brush brush, ref Point[] points, bool drawing)
        {
            // Dashed pen for previews and while drawing is true; disposed at the end.
            Pen penDash = new Pen(Color.Black);
            penDash.DashStyle = DashStyle.Custom;//设置自定义样式
            penDash.DashPattern = new float[] { 3, 3 };//设定虚线的点和空格的间距

            // Two points always give the dashed base preview, whatever fourPolygonType is, and
            // only while drawing.
            if (points.Length == 2)
            {
                Point p1 = points[0];
                Point p2 = points[1];
                if (drawing)
                {
                    //绘制一条虚线
                    g.DrawLine(penDash, p1, p2);
                    DisplayLineLength(ref g, p1, p2);
                }
            }
            else if (fourPolygonType == DrawMode_Any4Polygon)
            {
                // Three points show the triangle p1-p2-p3 as an intermediate stage. The outline
                // and the labels for the first two edges appear only while drawing, so otherwise
                // only the fill is painted.
                if (points.Length == 3)
                {
                    //画一般三角形
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p3 = points[2];
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[3] { p1, p2, p3 };
                        FillPolygon(ref g, ref brush, pts);
                    }
                    if (drawing)
                    {
                        //绘制图形
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p1);
                        //在线的中央标出线段长度
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p2, p3);
                    }
                }
                else if (points.Length >= 4)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p3 = points[2];
                    // The fourth vertex is the latest point, so the corner follows the mouse until
                    // the next click fixes it.
                    Point p4 = points[points.Length - 1];
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[4] { p1, p2, p3, p4 };
                        FillPolygon(ref g, ref brush, pts);
                    }
                    // While drawing, the outline is dashed and all four edge lengths are labelled.
                    // Otherwise the final solid outline is drawn with pen.
                    if (drawing)
                    {
                        //绘制虚线图
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p4);
                        g.DrawLine(penDash, p4, p1);
                        //在线的中央标出线段长度
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p2, p3);
                        DisplayLineLength(ref g, p3, p4);
                        DisplayLineLength(ref g, p4, p1);
                    }
                    else
                    {
                        //绘制四边形
                        g.DrawLine(pen, p1, p2);
                        g.DrawLine(pen, p2, p3);
                        g.DrawLine(pen, p3, p4);
                        g.DrawLine(pen, p4, p1);
                    }
                }
            }
            else if (fourPolygonType == DrawMode_AnyTrapezoidal)
            {//画一般梯形
                // Same three-point triangle stage as the general quadrilateral.
                if (points.Length == 3)
                {
                    //画一般三角形
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p3 = points[2];
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[3] { p1, p2, p3 };
                        FillPolygon(ref g, ref brush, pts);
                    }
                    if (drawing)
                    {
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p1);
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p2, p3);
                    }
                }
                else if (points.Length >= 4)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p3 = points[2];
                    Point p4 = points[points.Length - 1];
                    // The fourth vertex is forced onto a line through p3 that is parallel to the
                    // base, so p3-p41 and p1-p2 are the two parallel sides.
                    Point p41 = GetAnyTrapezoidalFourthPeak(p1, p2, p3, p4);
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[4] { p1, p2, p3, p41 };
                        FillPolygon(ref g, ref brush, pts);
                    }

                    if (drawing)
                    {
                        //绘制虚线图
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p41);
                        g.DrawLine(penDash, p41, p1);
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p2, p3);
                        DisplayLineLength(ref g, p3, p41);
                        DisplayLineLength(ref g, p41, p1);
                    }
                    else
                    {
                        //绘制图
                        g.DrawLine(pen, p1, p2);
                        g.DrawLine(pen, p2, p3);
                        g.DrawLine(pen, p3, p41);
                        g.DrawLine(pen, p41, p1);

                    }
                }
            }
            else if (fourPolygonType == DrawMode_EqualTrapezoidal)
            {//画等腰梯形
                // For the isosceles trapezoid, three points are enough. The last point is the
                // third vertex, and the fourth mirrors it across the base's perpendicular
                // bisector.
                if (points.Length >= 3)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p3 = points[points.Length - 1];
                    // p4 is placed from p1 so that leg p1-p4 has the same length as leg p2-p3.
                    Point p4 = GetEqualTrapezoidalFourthPeak(p1, p2, p3);

                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[4] { p1, p2, p3, p4 };
                        FillPolygon(ref g, ref brush, pts);
                    }

                    if (drawing)
                    {
                        //绘制虚线图
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p4);
                        g.DrawLine(penDash, p4, p1);
                        //绘制平分线,分成两个直角三角形
                        Point baseMidpoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);//p1和p2的中点
                        Point topMidpoint = new Point((p3.X + p4.X) / 2, (p3.Y + p4.Y) / 2);//p3和p4的中点
                        g.DrawLine(penDash, baseMidpoint, topMidpoint);
                        DisplayLineLength(ref g, p3, p4);
                        DisplayLineLength(ref g, baseMidpoint, topMidpoint);
                    }
                    else
                    {
                        g.DrawLine(pen, p1, p2);
                        g.DrawLine(pen, p2, p3);
                        g.DrawLine(pen, p3, p4);
                        g.DrawLine(pen, p4, p1);
                    }
                }
            }
            else if (fourPolygonType == DrawMode_RightAngleTrapezoidal)
            {//画直角梯形
                // Three points give a right triangle on the base that previews the right-angled
                // leg.
                if (points.Length == 3)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p4 = points[points.Length - 1];
                    // The right-triangle rule puts a right angle at p1 or at p2, depending on
                    // which half of the base the mouse is over.
                    Point p3 = GetTriangleThirdPeak(p1, p2, p4, DrawMode_RightAngleTriangle);
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[3] { p1, p2, p3 };
                        FillPolygon(ref g, ref brush, pts);
                    }
                    // The angle from GetIncludedAngle tells whether the right angle landed next to
                    // p2. Within 0.05 radians of π/2, the leg p2-p3 is drawn; otherwise p1-p3 is
                    // drawn.
                    double angle = GetIncludedAngle(p1, p2, p3);
                    double deltaAngle = Math.Abs(angle - (Math.PI / 2));
                    if (drawing)
                    {
                        //绘制虚线图,类直角三角形
                        g.DrawLine(penDash, p1, p2);
                        DisplayLineLength(ref g, p1, p2);
                        if (deltaAngle <= 0.05)
                        {
                            g.DrawLine(penDash, p2, p3);
                            DisplayLineLength(ref g, p2, p3);
                        }
                        else
                        {
                            g.DrawLine(penDash, p1, p3);
                            DisplayLineLength(ref g, p1, p3);
                        }
                    }
                }
                // This is a separate if, not an else; with three points it does not run because
                // the length cannot also be four or more.
                if (points.Length >= 4)
                {
                    Point p1 = points[0];
                    Point p2 = points[1];
                    Point p31 = points[2];
                    double dist_p31p1 = GetDist(p31, p1);
                    double dist_p31p2 = GetDist(p31, p2);
                    // If the third point is nearer p1, the two base points swap roles. p1 then
                    // always names the base end farther from the third point.
                    if (dist_p31p2 > dist_p31p1)
                    {
                        p1 = points[1];
                        p2 = points[0];
                    }
                    // The third vertex comes from the right-triangle rule using the third clicked
                    // point, and the last point then sets the fourth.
                    Point p3 = GetTriangleThirdPeak(p1, p2, p31, DrawMode_RightAngleTriangle);
                    Point p4 = points[points.Length - 1];
                    // p41 lies on the line through p3 parallel to the base, at the signed
                    // projection of the mouse offset.
                    Point p41 = GetRightAngleTrapezoidalFourthPeak(p1, p2, p3, p4);
                    if (brush != null)
                    {
                        //填充颜色
                        Point[] pts = new Point[4] { p1, p2, p3, p41 };
                        FillPolygon(ref g, ref brush, pts);
                    }
                    if (drawing)
                    {
                        //绘制虚线图
                        g.DrawLine(penDash, p1, p2);
                        g.DrawLine(penDash, p2, p3);
                        g.DrawLine(penDash, p3, p41);
                        g.DrawLine(penDash, p41, p1);
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p1, p41);
                        DisplayLineLength(ref g, p3, p41);
                    }
                    else
                    {
                        g.DrawLine(pen, p1, p2);
                        g.DrawLine(pen, p2, p3);
                        g.DrawLine(pen, p3, p41);
                        g.DrawLine(pen, p41, p1);
                    }
                }
            }
            else if (points.Length >= 3)
            {
                // Square, rectangle, parallelogram and diamond all derive both remaining vertices
                // from the base and the mouse point.
                Point p1 = points[0];
                Point p2 = points[1];
                Point mousePoint = points[points.Length - 1];
                // p3 and p4 start as p1 and p2, so for a type Get4PolygonPeaks does not handle,
                // they keep these values and the shape collapses onto the base line.
                Point p3 = p1;
                Point p4 = p2;
                Get4PolygonPeaks(p1, p2, mousePoint, fourPolygonType, ref p3, ref p4);

                if (brush != null)
                {
                    //填充颜色
                    Point[] pts = new Point[4] { p1, p2, p3, p4 };
                    FillPolygon(ref g, ref brush, pts);
                }
                if (drawing)
                {
                    //绘制虚线线图形
                    g.DrawLine(penDash, p1, p2);
                    g.DrawLine(penDash, p2, p3);
                    g.DrawLine(penDash, p3, p4);
                    g.DrawLine(penDash, p4, p1);
                    //绘制对角线
                    if (fourPolygonType == DrawMode_Diamond)
                    {
                        g.DrawLine(penDash, p3, mousePoint);
                        g.DrawLine(penDash, p1, p3);
                        g.DrawLine(penDash, p2, p4);
                        DisplayLineLength(ref g, p1, p2);
                    }
                    else
                    {
                        DisplayLineLength(ref g, p1, p2);
                        DisplayLineLength(ref g, p2, p3);
                    }
                }
                else
                {
                    //绘制实线图形
                    g.DrawLine(pen, p1, p2);
                    g.DrawLine(pen, p2, p3);
                    g.DrawLine(pen, p3, p4);
                    g.DrawLine(pen, p4, p1);
                }
            }
            penDash.Dispose();
        }

        /// <summary>
        /// 根据给定的两个点,给出的4边形模式类型和第三个点,计算出另外两个顶点的坐标点
        /// </summary>
        /// <param name="p1">4边形的第一个点</param>
        /// <param name="p2">4边形的第二个点</param>
        /// <param name="mousePoint">鼠标点,或者控制点</param>
        /// <param name="fourPolygonDrawMode">4边形的绘制类型</param>
        /// <param name="p3">第三个点的地址</param>
        /// <param name="p4">第四个点的地址</param>
        private void Get4PolygonPeaks(Point p1, Point p2, Point mousePoint, int fourPolygonDrawMode, ref Point p3, ref Point p4)
        {
            //计算p1,和p2之间的夹角
            double angle1 = GetAngle(p1, p2);
            // angle3 is the turn from the base direction to the direction of p1→mouse.
            double angle2 = GetAngle(p1, mousePoint);
            double angle3 = angle2 - angle1;
            double dist1 = GetDist(p1, p2);
            double dist2 = GetDist(p1, mousePoint);
            // deltaY is the mouse's perpendicular distance from the base line. Only the rectangle
            // uses it, as the height.
            double deltaY = Math.Abs(dist2 * Math.Sin(angle3));
            double deltaX;
            double deltaY1;

            // The square ignores how far the mouse is from the base. The mouse only picks the
            // side, and the side length is always dist1.
            if (fourPolygonDrawMode == DrawMode_Square)
            {
                //计算正方形,求对角线的长度
                double dist3 = Math.Sqrt(2 * dist1 * dist1);
                Vector3D v31 = GetVector3D(mousePoint, p1);
                Vector3D v32 = GetVector3D(mousePoint, p2);
                // The sign of this cross product gives the mouse side of line p1p2. A value of
                // exactly 0 falls to the right-hand branch.
                double v3 = v32.x * v31.y - v31.x * v32.y;
                double angle4, angle5;
                if (v3 < 0)
                {//在左边
                    angle4 = angle1 + Math.PI / 4;
                    angle5 = angle1 + Math.PI / 2;
                }
                else
                {//在右边
                    angle4 = angle1 - Math.PI / 4;
                    angle5 = angle1 - Math.PI / 2;
                }
                // p3 is the corner opposite p1, at distance dist1·√2 along the 45° diagonal. With
                // p1=(0,0), p2=(10,0) and angle1=0 on the left side, it lands at about (10,10),
                // truncated toward zero.
                deltaX = dist3 * Math.Cos(angle4);
                deltaY1 = dist3 * Math.Sin(angle4);
                p3.X = ((int)(p1.X + deltaX));
                p3.Y = ((int)(p1.Y + deltaY1));
                // p4 is the corner adjacent to p1, one side length away at 90° from the base.
                deltaX = dist1 * Math.Cos(angle5);
                deltaY1 = dist1 * Math.Sin(angle5);
                p4.X = p1.X + (int)deltaX;
                p4.Y = p1.Y + (int)deltaY1;
            }
            else if (fourPolygonDrawMode == DrawMode_Rectangle)
            {
                //计算矩形,求对角线的长度
                double dist3 = Math.Sqrt(dist1 * dist1 + deltaY * deltaY);
                //计算对角线与基准线的夹角,由此可保证矩形的中心不变
                double ratioAngle = Math.Atan(deltaY / dist1);
                // Same side test as the square. The height deltaY replaces the fixed side length
                // for the second edge.
                Vector3D v31 = GetVector3D(mousePoint, p1);
                Vector3D v32 = GetVector3D(mousePoint, p2);
                double v3 = v32.x * v31.y - v31.x * v32.y;
                double angle4, angle5;
                if (v3 < 0)
                {//在左边
                    angle4 = angle1 + ratioAngle;
                    angle5 = angle1 + Math.PI / 2;
                }
                else
                {//在右边
                    angle4 = angle1 - ratioAngle;
                    angle5 = angle1 - Math.PI / 2;
                }
                // Example: dist1=10, deltaY=5 on the left with angle1=0 gives a diagonal of about
                // 11.18 at about 0.4636 radians. p3 lands at about (10,5) and p4 at (0,5).
                deltaX = dist3 * Math.Cos(angle4);
                deltaY1 = dist3 * Math.Sin(angle4);
                p3.X = p1.X + (int)deltaX;
                p3.Y = p1.Y + (int)deltaY1;
                deltaX = deltaY * Math.Cos(angle5);
                deltaY1 = deltaY * Math.Sin(angle5);
                p4.X = p1.X + (int)deltaX;
                p4.Y = p1.Y + (int)deltaY1;
            }
            else if (fourPolygonDrawMode == DrawMode_Parallel4Polygon)
            {
                //计算平行四边形
                p3.X = mousePoint.X;
                // p4 = p3 − (p2 − p1), so edge p4→p3 equals edge p1→p2 and the vertex order p1,
                // p2, p3, p4 closes a parallelogram.
                p3.Y = mousePoint.Y;
                double angle4 = angle1;
                deltaX = dist1 * Math.Cos(angle4);
                deltaY1 = dist1 * Math.Sin(angle4);
                p4.X = p3.X - (int)deltaX;
                p4.Y = p3.Y - (int)deltaY1;
            }
            else if (fourPolygonDrawMode == DrawMode_Diamond)
            {
                //计算菱形
                double angle4 = GetAngle2(p2, mousePoint);
                // The diamond uses GetAngle2 for its directions, unlike the other shapes here,
                // which use GetAngle.
                double angle5 = GetAngle2(p1, p2);
                double angle, angle6, longDiagonal, entireShift, entireShift1;
                Vector3D v31 = GetVector3D(mousePoint, p1);
                Vector3D v32 = GetVector3D(mousePoint, p2);
                // Side test as above. angle6 becomes the angle between the base and the second
                // side at p1.
                double v3 = v32.x * v31.y - v31.x * v32.y;
                if (v3 < 0)
                {//在左边
                    angle6 = Math.PI - GetIncludedAngle(p1, p2, mousePoint);
                    angle = angle6 / 2;
                    double sideAlong = dist1 * Math.Cos(angle6);
                    double sideAcross = Math.Abs(dist1 * Math.Sin(angle6));
                    // With both sides of length dist1 meeting at angle6, the long diagonal is
                    // dist1·√(2 + 2·cos angle6). For example, angle6 = 60° gives dist1·√3.
                    longDiagonal = Math.Sqrt(sideAcross * sideAcross + (dist1 + sideAlong) * (dist1 + sideAlong));
                    // The diagonal bisects the angle at p1 (angle = angle6/2). The adjacent side
                    // p4 is turned by the full angle6 from the base.
                    entireShift = angle5 + angle;
                    entireShift1 = angle5 + angle6;
                }
                else
                {//在右边
                    // On the right side, angle6 is the difference between the p2→mouse direction
                    // and the base direction.
                    angle6 = Math.Abs(angle4 - angle5);
                    angle = angle6 / 2;
                    double sideAlong = dist1 * Math.Cos(angle6);
                    double sideAcross = Math.Abs(dist1 * Math.Sin(angle6));
                    longDiagonal = Math.Sqrt(sideAcross * sideAcross + (dist1 + sideAlong) * (dist1 + sideAlong));
                    // When angle4 falls outside [0, angle5], the difference wrapped around a full
                    // turn, so the complement 2π − angle6 is used for both rotations.
                    if (angle4 >= 0 && angle4 <= angle5)
                    {
                        entireShift = angle5 - angle;
                        entireShift1 = angle5 - angle6;
                    }
                    else
                    {
                        entireShift = angle5 - Math.Abs((Math.PI * 2 - angle6)) / 2;
                        entireShift1 = angle5 - Math.Abs((Math.PI * 2 - angle6));
                    }
                }

                // The opposite vertex p3 is one long diagonal from p1 along the bisector.
                deltaX = longDiagonal * Math.Cos(entireShift);
                deltaY1 = longDiagonal * Math.Sin(entireShift);
                p3.X = p1.X + (int)deltaX;
                p3.Y = p1.Y + (int)deltaY1;
                // The adjacent vertex p4 is one side length from p1, so every side equals dist1.
                deltaX = dist1 * Math.Cos(entireShift1);
                deltaY1 = dist1 * Math.Sin(entireShift1);
                p4.X = p1.X + (int)deltaX;
                p4.Y = p1.Y + (int)deltaY1;
            }
        }

        /// <summary>
        /// 计算任意梯形的第四个顶点
        /// </summary>
        /// <param name="p1">第一个点</param>
        /// <param name="p2">第二个点，和p1定位一条线，构成梯形的前两条边</param>
        /// <param name="p3">p1，p2定位的线的顶点之一</param>
        /// <param name="mousePoint">控制点</param>
        /// <returns>梯形的第四个顶点</returns>
        private Point GetAnyTrapezoidalFourthPeak(Point p1, Point p2, Point p3, Point mousePoint)
        {
            //计算p1,和p2之间的夹角
            double angle1 = GetAngle2(p2, p1);
            //计算p3和鼠标点的夹角
            double angle2 = GetAngle2(p3, mousePoint);
            // angle3 is the angle between the base direction and p3→mouse. The cosine below
            // projects the mouse offset onto the base direction.
            double angle3 = angle1 - angle2;
            //计算p3和鼠标点的距离
            double dist = GetDist(p3, mousePoint);
            // The absolute value makes the fourth vertex always go in direction angle1 from p3,
            // whichever way the mouse moved. For example, dist 6 at π/3 to the base gives a top
            // side of 3.
            double deltaX = Math.Abs(dist * Math.Cos(angle3));
            // The top side is laid along angle1, the direction GetAngle2 gives for p2 to p1, so it
            // stays parallel to the base.
            double deltaX1 = deltaX * Math.Cos(angle1);
            double deltaY1 = deltaX * Math.Sin(angle1);
            double p41X = p3.X + deltaX1;
            double p41Y = p3.Y + deltaY1;
            // Truncated to integer pixels.
            Point p41 = new Point((int)p41X, (int)p41Y);
            return p41;
        }
        /// <summary>
        /// 计算等腰梯形的第四个顶点
        /// </summary>
        /// <param name="p1">第一个点</param>
        /// <param name="p2">第二个点，和p1定位一条线，构成等腰梯形的底</param>
        /// <param name="mousePoint">第三个点</param>
        /// <returns>第四个顶点</returns>
        private Point GetEqualTrapezoidalFourthPeak(Point p1, Point p2, Point mousePoint)
        {
            // angle1 is the included angle at the base that the leg to the mouse makes. It is
            // mirrored onto the other end of the base.
            double angle1 = GetIncludedAngle(p1, p2, mousePoint);
            double angle2 = GetAngle2(p1, p2);
            double angle3;
            Vector3D v31 = GetVector3D(mousePoint, p1);
            Vector3D v32 = GetVector3D(mousePoint, p2);
            double v3 = v32.x * v31.y - v31.x * v32.y;
            // The side test chooses how to combine the included angle with the base direction, so
            // the mirrored leg points the same way off the base as leg p2→mouse.
            if (v3 < 0)
            {//在左边
                angle3 = angle1 + angle2;
            }
            else
            {
                angle3 = Math.PI * 2 - (angle1 - angle2);
            }
            // p4 is placed from p1 at the same distance as p2 is from the mouse, which makes the
            // two legs equal.
            double dist = GetDist(p2, mousePoint);
            double X = dist * Math.Cos(angle3);
            double Y = dist * Math.Sin(angle3);
            double p4X = p1.X + X;
            double p4Y = p1.Y + Y;
            // Truncated to integer pixels like the other helpers.
            return new Point((int)p4X, (int)p4Y);
        }
        /// <summary>
        /// 计算直角梯形的第四个顶点
        /// </summary>
        /// <param name="p1">第一个点</param>
        /// <param name="p2">第二个点</param>
        /// <param name="p3">第三个点</param>
        /// <param name="mousePoint">控制点</param>
        /// <returns>直角梯形的第四个顶点</returns>
        private Point GetRightAngleTrapezoidalFourthPeak(Point p1, Point p2, Point p3, Point mousePoint)
        {

            double angle1 = GetAngle2(p2, p1);
            double angle3 = GetAngle2(p3, mousePoint);
            // Unlike the general trapezoid, the cosine here keeps its sign. A mouse offset
            // pointing against angle1 therefore puts p41 on the opposite side of p3.
            double angle4 = Math.Abs(angle1 - angle3);//第四个顶点与水平轴的夹角

            double dist = GetDist(p3, mousePoint);//鼠标点到p3的距离

            // deltaX is the projection of p3→mouse onto the base direction. The fourth vertex
            // moves only along that direction, keeping p3-p41 parallel to the base.
            double deltaX = dist * Math.Cos(angle4);
            double offsetX = deltaX * Math.Cos(angle1);//水平
            double offsetY = deltaX * Math.Sin(angle1);//垂直

            // Each offset is truncated separately before being added to p3.
            return new Point(p3.X + (int)offsetX, p3.Y + (int)offsetY);
        }
    }
}
