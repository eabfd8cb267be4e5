/*
 * Handles the main form's canvas work: flood-filling bitmap regions, rebuilding and clearing the
 * layered canvas, finishing multi-point shapes on a left double-click, switching drawing, symmetry
 * and layout modes from the toolbar, and saving the picture as an image file. The canvas is held
 * in three bitmap fields: a drawing layer and a background layer are combined into m_CanvasBmp
 * through DrawImageToImage, and m_CanvasBmp is then shown as pbCanvas.Image. The toolbar handlers
 * set m_DrawingMode and the symmetry and layout fields, and the double-click handlers and
 * DrawPointsToDrawingBmp branch on those fields later. Saving builds a new bitmap from the drawing
 * layer plus grid and axis, and writes it in the format given by the file extension. It then
 * updates the saved and edited flags, which SetSaveBtnEnabled turns into button states.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

namespace SymGraph
{
    public partial class FormMain : Form
    {
        //填充封闭区域

        private void BmpFillColor(ref Bitmap Bmp, Point StartPoint, Color FillColor)
        {
            // Breadth-first, 4-connected flood fill that works on the bitmap in place. lx and ly
            // are parallel lists used as a FIFO queue of coordinates. Only pixels whose ARGB value
            // exactly equals the start pixel's value are filled, so any pixel that differs even
            // slightly, such as an anti-aliased edge, acts as a border. Diagonal gaps do not leak,
            // because only the four direct neighbours are visited.
            int Cr_Start, X, Y;
            List<int> lx = new List<int>();
            List<int> ly = new List<int>();
            Color Cr00 = Bmp.GetPixel(StartPoint.X, StartPoint.Y);
            Cr_Start = Cr00.ToArgb();
            // This early return prevents an endless loop. If the fill colour equals the start
            // colour, painting a neighbour leaves it matching Cr_Start, so it would be queued
            // again and again.
            if (Cr_Start == FillColor.ToArgb())
            {
                return;
            }
            lx.Add(StartPoint.X);
            ly.Add(StartPoint.Y);

            int[] arrX = new int[4];
            int[] arrY = new int[4];
            while (lx.Count > 0)
            {
                //从队列中删除像素
                X = lx[0];
                Y = ly[0];
                // The start pixel is dequeued first and painted here, before its neighbours are
                // examined, so no neighbour can queue it a second time.
                Bmp.SetPixel(X, Y, FillColor);
                lx.RemoveAt(0);
                ly.RemoveAt(0);

                // Example on a 3x1 white strip filled red from (0,0): (0,0) is painted; (1,0) is
                // white, so it is painted and queued; then (1,0) finds (0,0) already red and
                // queues (2,0); the queue then empties.
                arrX[0] = X; arrY[0] = Y - 1;   //上
                arrX[1] = X; arrY[1] = Y + 1;   //下
                arrX[2] = X - 1; arrY[2] = Y;   //左
                arrX[3] = X + 1; arrY[3] = Y;   //右
                for (int i = 0; i < arrX.Length; i++)
                {
                    Point p = new Point(arrX[i], arrY[i]);
                    // Neighbours outside the bitmap are skipped here, because GetPixel throws for
                    // coordinates outside the image.
                    if (p.X >= 0 && p.X <= Bmp.Width - 1 && p.Y >= 0 && p.Y <= Bmp.Height - 1)
                    {
                        Color Cr1 = Bmp.GetPixel(p.X, p.Y);
                        int Cr = Cr1.ToArgb();
                        if (Cr == Cr_Start)
                        {
                            // A neighbour is painted at the moment it is queued, not when it is
                            // dequeued. Once painted, it no longer matches Cr_Start, so it cannot
                            // enter the queue twice.
                            Bmp.SetPixel(p.X, p.Y, FillColor);
                            lx.Add(p.X);
                            ly.Add(p.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same 4-connected exact-ARGB flood fill as BmpFillColor, but a queued neighbour is not
        /// painted until it is dequeued. Because of that, a pixel can still match Cr_Start while it
        /// waits in the queue.
        /// </summary>
        private void BmpFillColor2(ref Bitmap Bmp, Point StartPoint, Color FillColor)
        {
            int Cr_Start, X, Y;
            List<int> lx = new List<int>();
            List<int> ly = new List<int>();
            Color Cr00 = Bmp.GetPixel(StartPoint.X, StartPoint.Y);
            Cr_Start = Cr00.ToArgb();
            if (Cr_Start == FillColor.ToArgb())
            {
                return;
            }
            lx.Add(StartPoint.X);
            ly.Add(StartPoint.Y);

            int[] arrX = new int[4];
            int[] arrY = new int[4];

            while (lx.Count > 0)
            {
                //从队列中删除像素
                X = lx[0];
                Y = ly[0];
                Bmp.SetPixel(X, Y, FillColor);
                lx.RemoveAt(0);
                ly.RemoveAt(0);

                arrX[0] = X; arrY[0] = Y - 1;   //上
                arrX[1] = X; arrY[1] = Y + 1;   //下
                arrX[2] = X - 1; arrY[2] = Y;   //左
                arrX[3] = X + 1; arrY[3] = Y;   //右
                for (int i = 0; i < arrX.Length; i++)
                {
                    Point p = new Point(arrX[i], arrY[i]);
                    if (p.X >= 0 && p.X <= Bmp.Width - 1 && p.Y >= 0 && p.Y <= Bmp.Height - 1)
                    {
                        Color Cr1 = Bmp.GetPixel(p.X, p.Y);
                        int Cr = Cr1.ToArgb();
                        if (Cr != Cr_Start) continue;

                        // A linear scan of the queue stops a pixel reachable from two filled
                        // neighbours from being queued twice. Each check costs time in proportion
                        // to the current queue length.
                        bool found = false;
                        for (int j = 0; j < lx.Count; j++)
                        {
                            if (lx[j] == p.X && ly[j] == p.Y)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            lx.Add(p.X);
                            ly.Add(p.Y);
                        }
                    }
                }
            }
        }

        //重绘画布,画布大小改变
        private void RedrawCanvas()
        {
            // Takes the canvas size from the PictureBox. These fields later set the size of the
            // bitmap built by GetDrawingBmpForSave.
            m_CanvasWidth = pbCanvas.Width;
            m_CanvasHeight = pbCanvas.Height;

            CreateCanvasBmp(m_CanvasWidth, m_CanvasHeight);
            CreateBackgroundBmp(m_CanvasWidth, m_CanvasHeight);
            // The true argument is passed here and false in ClearDrawingCanvas. The difference
            // decides whether the drawing layer is rebuilt keeping content or left blank; only the
            // argument differs between the two paths.
            CreateDrawingBmp(m_CanvasWidth, m_CanvasHeight, true);

            DrawImageToImage(ref m_CanvasBmp, ref m_DrawingBmp);
            DrawImageToImage(ref m_CanvasBmp, ref m_BackgroundBmp);
            pbCanvas.Image = m_CanvasBmp;

            // The previous Graphics is disposed before it is replaced, so each rebuild holds only
            // one control Graphics. toolBtnNew_Click draws directly on the control through
            // m_CanvasGraphics.
            if (m_CanvasGraphics != null)
            {
                m_CanvasGraphics.Dispose();
            }
            m_CanvasGraphics = pbCanvas.CreateGraphics();
            GC.Collect();
        }

        //清除画布
        private void ClearDrawingCanvas(int width, int height)
        {
            // Uses the size passed in and, unlike RedrawCanvas, does not store it in m_CanvasWidth
            // and m_CanvasHeight.
            CreateCanvasBmp(width, height);
            CreateBackgroundBmp(width, height);

            CreateDrawingBmp(width, height, false);
            DrawImageToImage(ref m_CanvasBmp, ref m_DrawingBmp);
            DrawImageToImage(ref m_CanvasBmp, ref m_BackgroundBmp);
            pbCanvas.Image = m_CanvasBmp;
            if (m_CanvasGraphics != null)
            {
                m_CanvasGraphics.Dispose();
            }
            m_CanvasGraphics = pbCanvas.CreateGraphics();
            GC.Collect();
        }

        private void DisplayDrawingBmpToCanvas1()
        {
            // Recreates only the composite bitmap and keeps the existing background and drawing
            // layers. It composes them in the reverse order of RedrawCanvas: background first,
            // then the drawing layer.
            m_CanvasWidth = pbCanvas.Width;
            m_CanvasHeight = pbCanvas.Height;
            CreateCanvasBmp(m_CanvasWidth, m_CanvasHeight);
            DrawImageToImage(ref m_CanvasBmp, ref m_BackgroundBmp);
            DrawImageToImage(ref m_CanvasBmp, ref m_DrawingBmp);
            pbCanvas.Image = m_CanvasBmp;
            GC.Collect();
        }

        /// <summary>
        /// 画布大小发生改变，重绘画布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCanvas_SizeChanged(object sender, EventArgs e)
        {
            // Every resize of the PictureBox rebuilds all three layers at the new size.
            RedrawCanvas();
        }

        /// <summary>
        /// 双击鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  //左键单击
            {
                // A double-click at the same position as m_PreviousClickPoint returns at once. The
                // position is then recorded, so two double-clicks on the same pixel finish a shape
                // only once.
                if (e.X == m_PreviousClickPoint.X && e.Y == m_PreviousClickPoint.Y)
                {
                    return;
                }
                m_PreviousClickPoint.X = e.X;
                m_PreviousClickPoint.Y = e.Y;
                //当在绘制折线、封闭图形或曲线过程中，双击左键结束画图
                if (m_DrawingMode == DrawMode_Polyline || m_DrawingMode == DrawMode_Parallel || m_DrawingMode == DrawMode_Polygon
                    || m_DrawingMode == DrawMode_Ellipse || m_DrawingMode == DrawMode_Curve || m_DrawingMode == DrawMode_SmallArc
                    || m_DrawingMode == DrawMode_LargeArc || m_DrawingMode == DrawMode_SmallConcentricArc || m_DrawingMode == DrawMode_LargeConcentricArc
                    || m_DrawingMode == DrawMode_DoubleCircularArc || m_DrawingMode == DrawMode_DoubleCircularLargeArc
                    || m_DrawingMode == DrawMode_SmallFan || m_DrawingMode == DrawMode_LargeFan || m_DrawingMode == DrawMode_SmallFanRing
                    || m_DrawingMode == DrawMode_LargeFanRing || m_DrawingMode == DrawMode_DoubleFanRing || m_DrawingMode == DrawMode_DoubleLargeFanRing
                    || m_DrawingMode == DrawMode_AnyTriangle || m_DrawingMode == DrawMode_RegularTriangle || m_DrawingMode == DrawMode_EqualTriangle || m_DrawingMode == DrawMode_RightAngleTriangle
                    || m_DrawingMode == DrawMode_Any4Polygon || m_DrawingMode == DrawMode_Rectangle || m_DrawingMode == DrawMode_Square
                    || m_DrawingMode == DrawMode_Parallel4Polygon || m_DrawingMode == DrawMode_Diamond
                    || m_DrawingMode == DrawMode_AnyTrapezoidal || m_DrawingMode == DrawMode_EqualTrapezoidal || m_DrawingMode == DrawMode_RightAngleTrapezoidal)
                {
                    // Clearing the flag ends the shape in progress. The symmetry and layout
                    // handlers, and the Escape cancel in FormMain_KeyUp, act only when this flag
                    // is clear.
                    m_bDrawingFlag = false;

                    // The current action is a Hashtable whose "Points" entry is a 2D array of
                    // List<Point>. Each non-null cell is one outline, and null cells are skipped.
                    Hashtable drawingAction = m_DrawingActions[m_CurrentDrawingActionID];
                    object[,] Points = (object[,])drawingAction["Points"];
                    int n = Points.GetLength(0);
                    int m = Points.GetLength(1);

                    //移除当前鼠标位置的顶点
                    for (int i = 0; i < n; i++)
                    {
                        for (int j = 0; j < m; j++)
                        {
                            var PointList = (List<Point>)Points[i, j];
                            if (PointList == null)
                            {
                                continue;
                            }
                            // Each non-null list must hold at least one point, because
                            // RemoveAt(Count - 1) on an empty list throws. Example: [A, B, C, D],
                            // where D follows the cursor, becomes [A, B, C].
                            PointList.RemoveAt(PointList.Count - 1);
                        }
                    }

                    //如果是绘制封闭图形，则为点列表添加第一个顶点，用于封闭图形
                    //为了使所有封闭图形达到相同的移动效果，在绘制规则封闭图形时，不再在点列表后面添加第一个顶点
                    //但是，图形仍旧是封闭的，因为在绘制时，多边形、矩形、椭圆、圆等都会自动使首尾相连来形成封闭图
                    if (m_DrawingMode == DrawMode_Polygon )
                    {
                        // Only free polygons are closed explicitly. Example: [A, B, C] becomes [A,
                        // B, C, A], so drawing it as a polyline joins the last vertex back to the
                        // first.
                        for (int i = 0; i < n; i++)
                        {
                            for (int j = 0; j < m; j++)
                            {
                                var PointList = (List<Point>)Points[i, j];
                                if (PointList == null)
                                {
                                    continue;
                                }
                                PointList.Add(PointList[0]);    //向点列表添加第一个顶点
                            }
                        }
                    }

                    // The trimmed action is rendered again, and marking the graph as edited
                    // enables Save through SetSaveBtnEnabled.
                    ExecuteOneDrawAction(drawingAction, false, true);
                    m_CurrentGraphEdited = true;
                    SetSaveBtnEnabled();
                }
            }
        }

        /// <summary>
        /// Ends a shape using the flat lists m_DrawingPoints, m_DrawingHSymPoints,
        /// m_DrawingVSymPoints and m_DrawingOSymPoints rather than the action's point array, and
        /// draws each list straight to the drawing layer. A mirror list is trimmed and drawn only
        /// when its toolbar button is checked. The accepted mode list is shorter than in
        /// pbCanvas_MouseDoubleClick.
        /// </summary>
        private void pbCanvas_MouseDoubleClick2(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  //左键单击
            {
                if (e.X == m_PreviousClickPoint.X && e.Y == m_PreviousClickPoint.Y)
                {
                    return;
                }
                m_PreviousClickPoint.X = e.X;
                m_PreviousClickPoint.Y = e.Y;

                //当在绘制折线、封闭图形或曲线过程中，双击左键结束画图
                if (m_DrawingMode == DrawMode_Polyline || m_DrawingMode == DrawMode_Parallel || m_DrawingMode == DrawMode_Polygon
                    || m_DrawingMode == DrawMode_Ellipse || m_DrawingMode == DrawMode_Curve || m_DrawingMode == DrawMode_SmallArc
                    || m_DrawingMode == DrawMode_LargeArc || m_DrawingMode == DrawMode_SmallConcentricArc || m_DrawingMode == DrawMode_LargeConcentricArc
                    || m_DrawingMode == DrawMode_DoubleCircularArc || m_DrawingMode == DrawMode_DoubleCircularLargeArc
                    || m_DrawingMode == DrawMode_SmallFan || m_DrawingMode == DrawMode_LargeFan || m_DrawingMode == DrawMode_SmallFanRing
                    || m_DrawingMode == DrawMode_LargeFanRing || m_DrawingMode == DrawMode_DoubleFanRing || m_DrawingMode == DrawMode_DoubleLargeFanRing
                    || m_DrawingMode == DrawMode_AnyTriangle || m_DrawingMode == DrawMode_RegularTriangle || m_DrawingMode == DrawMode_EqualTriangle || m_DrawingMode == DrawMode_RightAngleTriangle)
                {
                    m_bDrawingFlag = false;
                    //移除当前鼠标位置的顶点

                    m_DrawingPoints.RemoveAt(m_DrawingPoints.Count - 1);
                    if (m_DrawingMode == DrawMode_Polygon)
                    {
                        // For a polygon the first vertex is appended after the cursor vertex is
                        // removed, so the outline drawn by DrawLines is closed.
                        m_DrawingPoints.Add(m_DrawingPoints[0]);
                    }

                    Point[] drawingPoints = m_DrawingPoints.ToArray();
                    DrawPointsToDrawingBmp(drawingPoints);

                    if (toolBtnHorizonSym.Checked)
                    {
                        m_DrawingHSymPoints.RemoveAt(m_DrawingHSymPoints.Count - 1);
                        if (m_DrawingMode == DrawMode_Polygon)
                        {
                            m_DrawingHSymPoints.Add(m_DrawingHSymPoints[0]);
                        }
                        Point[] hSymPoints = m_DrawingHSymPoints.ToArray();
                        DrawPointsToDrawingBmp(hSymPoints);
                    }

                    if (toolBtnVerticalSym.Checked)
                    {
                        m_DrawingVSymPoints.RemoveAt(m_DrawingVSymPoints.Count - 1);
                        if (m_DrawingMode == DrawMode_Polygon)
                        {
                            m_DrawingVSymPoints.Add(m_DrawingVSymPoints[0]);
                        }
                        Point[] vSymPoints = m_DrawingVSymPoints.ToArray();
                        DrawPointsToDrawingBmp(vSymPoints);
                    }

                    if (toolBtnOriginSym.Checked)
                    {
                        m_DrawingOSymPoints.RemoveAt(m_DrawingOSymPoints.Count - 1);
                        if (m_DrawingMode == DrawMode_Polygon)
                        {
                            m_DrawingOSymPoints.Add(m_DrawingOSymPoints[0]);
                        }
                        Point[] oSymPoints = m_DrawingOSymPoints.ToArray();
                        DrawPointsToDrawingBmp(oSymPoints);
                    }
                }
            }
        }

        /// <summary>
        /// Draws one point set onto m_DrawingBmp in the style chosen by m_DrawingMode, then
        /// recomposes the canvas. A mode without a case here draws nothing, but the canvas is still
        /// recomposed and shown.
        /// </summary>
        private void DrawPointsToDrawingBmp(Point[] points)
        {
            Graphics g = Graphics.FromImage(m_DrawingBmp);
            int edgeCnt;
            switch (m_DrawingMode)
            {
                case DrawMode_Line:        //绘制直线
                    // A line is drawn only when exactly two points are given. Any other count
                    // leaves the layer unchanged.
                    if (points.Length == 2)
                    {
                        g.DrawLine(m_CurPen, points[0], points[1]);
                    }
                    break;
                case DrawMode_Polyline:     //绘制折线
                case DrawMode_Polygon:      //绘制多边形（直接绘制，不规范）
                case DrawMode_AnyTriangle:      //绘制直线
                    // Graphics.DrawLines needs at least two points, so one-point lists are
                    // skipped. Polygons rely on the repeated first vertex to close.
                    if (points.Length > 1)
                    {
                        g.DrawLines(m_CurPen, points);
                    }
                    break;
                case DrawMode_Curve:        //绘制曲线
                    if (points.Length > 1)
                    {
                        g.DrawCurve(m_CurPen, points);
                    }
                    break;
                case DrawMode_Parallel:     //平行四边形 
                    DrawParallel(ref g, m_CurPen, ref points, false);
                    break;
                case DrawMode_Rectangle:    //绘制矩形
                    DrawRectangle(ref g, m_CurPen, ref points, false);
                    break;
                case DrawMode_Circle:       //绘制圆
                    DrawCircle(ref g, m_CurPen, null, ref points, false);
                    break;
                case DrawMode_Ellipse:      //绘制椭圆
                    DrawEllipse(ref g, m_CurPen, null, ref points, false);
                    break;
                case DrawMode_RegularPoly:  //绘制正多边形
                    // The side count comes from the edge-count box. Values below 3 draw nothing,
                    // since two sides cannot make a polygon.
                    edgeCnt = GetRegularPolygonEdgeCount();
                    if (edgeCnt > 2)
                    {
                        DrawRegularPolygon(ref g, m_CurPen, null, ref points, edgeCnt, false);
                    }
                    break;

                case DrawMode_SmallArc:     //绘制劣弧
                    // arcType 1 selects the minor arc and 2 the major arc, matching the case
                    // labels. The bool after it is true only for the double-circle arc modes.
                    int arcType = 1;
                    DrawArc(ref g, m_CurPen, null, ref points, arcType,false, false);
                    break;
                case DrawMode_LargeArc:     //绘制优弧
                    arcType = 2;
                    DrawArc(ref g, m_CurPen, null, ref points, arcType, false, false);
                    break;
                case DrawMode_SmallConcentricArc:     //绘制劣弧
                    arcType = 1;
                    DrawConcentricalArc(ref g, m_CurPen, null, ref points, arcType, false, false);
                    break;
                case DrawMode_LargeConcentricArc:     //绘制优弧
                    arcType = 2;
                    DrawConcentricalArc(ref g, m_CurPen, null, ref points, arcType, false, false);
                    break;

                case DrawMode_DoubleCircularArc:     //绘制劣弧
                    arcType = 1;
                    DrawArc(ref g, m_CurPen, null, ref points, arcType, true, false);
                    break;
                case DrawMode_DoubleCircularLargeArc:     //绘制优弧
                    arcType = 2;
                    DrawArc(ref g, m_CurPen, null, ref points, arcType, true, false);
                    break;
                case DrawMode_SmallFanRing:
                    arcType = 1;
                    DrawFanRing(ref g, m_CurPen, null, ref points, arcType, false);
                    break;
                case DrawMode_LargeFanRing:
                    arcType = 2;
                    DrawFanRing(ref g, m_CurPen, null, ref points, arcType, false);
                    break;


                // These three triangle modes share DrawTriangle, which receives the mode itself to
                // tell them apart. AnyTriangle is drawn above as a plain polyline.
                case DrawMode_RegularTriangle:
                case DrawMode_EqualTriangle:
                case DrawMode_RightAngleTriangle:
                    DrawTriangle(m_DrawingMode, ref g, m_CurPen, null, ref points, false);
                    break;
            }

            DrawImageToImage(ref m_CanvasBmp, ref m_DrawingBmp);
            DrawImageToImage(ref m_CanvasBmp, ref m_BackgroundBmp);
            pbCanvas.Image = m_CanvasBmp;
            // The Graphics is disposed only after the composite is rebuilt. The drawing layer
            // itself stays alive in m_DrawingBmp.
            g.Dispose();
        }

        //清空工具栏中指定范围内按钮的选中状态
        private void ClearToolStripButtonCheckedStatus(ToolStrip toolBar, int MinBtnTag, int MaxBtnTag)
        {
            // Walks toolMainBar's items and unchecks every button or menu item whose integer Tag
            // lies in the inclusive range from MinBtnTag to MaxBtnTag. The type test matches exact
            // runtime type names, so subclasses are not handled. Convert.ToInt32 turns a null Tag
            // into 0 and throws on a non-numeric one.
            foreach (ToolStripItem item in toolMainBar.Items)
            {
                string type = item.GetType().ToString();
                if (type == "System.Windows.Forms.ToolStripButton")
                {
                    ToolStripButton btn = (ToolStripButton)item;
                    int btnTag = Convert.ToInt32(btn.Tag);
                    if (btnTag >= MinBtnTag && btnTag <= MaxBtnTag)
                    {
                        btn.CheckState = CheckState.Unchecked;
                    }
                }
                else if (type == "System.Windows.Forms.ToolStripDropDownButton")
                {
                    ToolStripDropDownButton dropDownBtn = (ToolStripDropDownButton)item;
                    // Every drop-down button gets its normal back colour again. This undoes the
                    // DarkOrange highlight set in DrawModeButtonClick.
                    dropDownBtn.BackColor = SystemColors.Control;
                    // The foreach casts each entry to ToolStripMenuItem, so a drop-down list
                    // holding any other item type, such as a separator, throws
                    // InvalidCastException.
                    foreach (ToolStripMenuItem menuItem in dropDownBtn.DropDownItems)
                    {
                        int btnTag = Convert.ToInt32(menuItem.Tag);
                        if (btnTag >= MinBtnTag && btnTag <= MaxBtnTag)
                        {
                            menuItem.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        //清空工具栏中指定范围内按钮的选中状态，排除指定按钮
        private void ClearToolStripButtonCheckedStatus(ToolStrip toolBar, int MinBtnTag, int MaxBtnTag, int ExcludedBtnTag)
        {
            // Same range reset over the given toolbar, except that the button tagged
            // ExcludedBtnTag keeps its state. LayoutModeButtonClick depends on this so it can
            // toggle the clicked button afterwards.
            foreach (ToolStripItem item in toolBar.Items)
            {
                string type = item.GetType().ToString();
                if (type == "System.Windows.Forms.ToolStripButton")
                {
                    ToolStripButton btn = (ToolStripButton)item;
                    int btnTag = Convert.ToInt32(btn.Tag);
                    if (btnTag >= MinBtnTag && btnTag <= MaxBtnTag && btnTag != ExcludedBtnTag)
                    {
                        btn.CheckState = CheckState.Unchecked;
                    }
                }
                else if (type == "System.Windows.Forms.ToolStripDropDownButton")
                {
                    ToolStripDropDownButton dropDownBtn = (ToolStripDropDownButton)item;
                    dropDownBtn.BackColor = SystemColors.Control;
                    foreach (ToolStripMenuItem menuItem in dropDownBtn.DropDownItems)
                    {
                        int btnTag = Convert.ToInt32(menuItem.Tag);
                        if (btnTag >= MinBtnTag && btnTag <= MaxBtnTag && btnTag != ExcludedBtnTag)
                        {
                            menuItem.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        //绘图按钮被按下
        private void DrawModeButtonClick(object sender, EventArgs e)
        {
            //清空其它绘图按钮的Checked状态
            ClearToolStripButtonCheckedStatus(toolMainBar, DrawMode_Pointer, DrawMode_DeleteSelected);

            // If the sender is neither a toolbar button nor a menu item, the mode becomes 0 and
            // the status label shows an empty mode name.
            int _drawMode = 0;
            string _drawModeName = "";
            // All drawing buttons and menu items are unchecked first, so only the sender ends up
            // checked. The result behaves like a radio group across the toolbar and its
            // drop-downs.
            string type = sender.GetType().ToString();
            if (type == "System.Windows.Forms.ToolStripButton")
            {
                ToolStripButton btn = (ToolStripButton)sender;
                btn.CheckState = CheckState.Checked;
                _drawMode = Convert.ToInt32(btn.Tag);
                _drawModeName = btn.ToolTipText;
            }

            else if (type == "System.Windows.Forms.ToolStripMenuItem")
            {
                ToolStripMenuItem btn = (ToolStripMenuItem)sender;
                btn.CheckState = CheckState.Checked;
                _drawMode = Convert.ToInt32(btn.Tag);
                _drawModeName = btn.ToolTipText;
                // The parent drop-down shows the chosen item's image on an orange background. The
                // next call to ClearToolStripButtonCheckedStatus resets the colour but keeps the
                // image.
                btn.OwnerItem.BackColor = Color.DarkOrange;
                btn.OwnerItem.Image = btn.Image;
            }
           

            m_DrawingMode = _drawMode;
            m_DrawingModeName = _drawModeName;
            // The edge-count box is used only by the regular polygon mode. If it is empty, the
            // first entry is selected so GetRegularPolygonEdgeCount has a value to read.
            if (_drawMode == DrawMode_RegularPoly)
            {
                toolCBEdgeCount.Enabled = true;
                if (toolCBEdgeCount.Text.Trim() == "")
                {
                    toolCBEdgeCount.SelectedIndex = 0;
                }
            }
            else
            {
                toolCBEdgeCount.Enabled = false;
            }

            SetCanvasMouseCursor(_drawMode);
            statusLabelDrawMode.Text = "绘图模式：" + _drawModeName;
        }

        /// <summary>
        /// The fill and pencil modes have their own cursors and the pointer mode uses the system
        /// default. Every other mode, including 0, uses the general drawing cursor.
        /// </summary>
        private void SetCanvasMouseCursor(int drawMode)
        {
            if (drawMode == DrawMode_FillColor)
            {
                pbCanvas.Cursor = m_CanvasCursorFillColor;
            }
            else if (drawMode == DrawMode_Pencil)
            {
                pbCanvas.Cursor = m_CanvasCursorPencil;
            }
            else if (drawMode == DrawMode_Pointer)
            {
                pbCanvas.Cursor = Cursors.Default;
            }
            else
            {
                pbCanvas.Cursor = m_CanvasCursorDrawing;
            }
        }

        //对称绘图方式
        private void SymModeButtonClick(object sender, EventArgs e)
        {
            // Symmetry toggles are ignored while a shape is in progress, so the set of mirror
            // modes cannot change between the start and the end of one shape.
            if (m_bDrawingFlag)
            {
                return;
            }
            ToolStripButton btn = (ToolStripButton)sender;
            btn.Checked = !btn.Checked;
            // The status text is rebuilt from scratch. The prefix goes before the first checked
            // mode only, and later ones are joined with "|". Example: with the horizontal and
            // origin buttons checked, the text is the prefix, the horizontal tooltip, "|" and the
            // origin tooltip.
            m_SymModeName = "";
            if (toolBtnHorizonSym.Checked)
            {
                if (m_SymModeName == "")
                {
                    m_SymModeName = "对称模式：" + toolBtnHorizonSym.ToolTipText;
                }
                else
                {
                    m_SymModeName = m_SymModeName + "|" + toolBtnHorizonSym.ToolTipText;
                }
            }
            if (toolBtnVerticalSym.Checked)
            {
                if (m_SymModeName == "")
                {
                    m_SymModeName = "对称模式：" + toolBtnVerticalSym.ToolTipText;
                }
                else
                {
                    m_SymModeName = m_SymModeName + "|" + toolBtnVerticalSym.ToolTipText;
                }
            }
            if (toolBtnOriginSym.Checked)
            {
                if (m_SymModeName == "")
                {
                    m_SymModeName = "对称模式：" + toolBtnOriginSym.ToolTipText;
                }
                else
                {
                    m_SymModeName = m_SymModeName + "|" + toolBtnOriginSym.ToolTipText;
                }
            }
            statusLabelSymMode.Text = m_SymModeName;
        }

        //布局方式
        private void LayoutModeButtonClick(object sender, EventArgs e)
        {
            // Layout buttons act as a radio group that also allows none. The others in the tag
            // range are cleared, and the clicked one is then toggled.
            if (m_bDrawingFlag)
            {
                return;
            }
            ToolStripButton btn = (ToolStripButton)sender;
            int btnTag = Convert.ToInt32(btn.Tag);
            ClearToolStripButtonCheckedStatus(toolMainBar, LayoutMode_UpRightGrid, LayoutMode_AllRR, btnTag);
            btn.Checked = !btn.Checked;
            if (btn.Checked)
            {
                m_LayoutMode = btnTag;
                m_LayoutModeName = "布局模式：" + btn.ToolTipText;
                toolBtnCenterArrayMove.Enabled = true;
                toolBtnCenterArrayReduce.Enabled = true;
                // When a layout is active, the two centre-array buttons are enabled and show
                // m_CenterArrayMode: exactly one of them is checked.
                bool isParallelMove = (m_CenterArrayMode == CenterArrayMode_ParallellyMove);
                toolBtnCenterArrayMove.Checked = isParallelMove;
                toolBtnCenterArrayReduce.Checked = !isParallelMove;
                statusLabelArrayMode.Text = "中心方向排列方式：" + m_CenterArrayModeName;
            }
            else
            {
                // With no layout checked, the layout mode falls back to 0 and the centre-array
                // controls are disabled and unchecked.
                m_LayoutMode = 0;
                m_LayoutModeName = "";
                toolBtnCenterArrayMove.Enabled = false;
                toolBtnCenterArrayReduce.Enabled = false;
                toolBtnCenterArrayMove.Checked = false;
                toolBtnCenterArrayReduce.Checked = false;
                statusLabelArrayMode.Text = "";
            }
            // The two symmetry-count boxes are enabled only while a layout button is checked.
            toolCBSymCount1.Enabled = btn.Checked;
            toolCBSymCount2.Enabled = btn.Checked;
            statusLabelLayoutMode.Text = m_LayoutModeName;
        }

        //对称方式
        private void SymModeButtonClick1(object sender, EventArgs e)
        {
            // Toggles the clicked button and unchecks its paired counterpart, so within each pair
            // at most one button is checked. The pairs are the ring and grid variants for each
            // axis and origin, and radial ring versus grid.
            ToolStripButton btn = (ToolStripButton)sender;
            int btnTag = Convert.ToInt32(btn.Tag);
            string btnText = btn.ToolTipText;
            btn.Checked = !btn.Checked;
            switch (btnTag)
            {
                case SymMode_HRRSym:
                    toolBtnHGridSym.Checked = false;
                    break;
                case SymMode_HGridSym:
                    toolBtnHRRSym.Checked = false;
                    break;
                case SymMode_ORRSym:
                    toolBtnOGridSym.Checked = false;
                    break;
                case SymMode_OGridSym:
                    toolBtnORRSym.Checked = false;
                    break;
                case SymMode_VRRSym:
                    toolBtnVGridSym.Checked = false;
                    break;
                case SymMode_VGridSym:
                    toolBtnVRRSym.Checked = false;
                    break;
                case SymMode_RadialRing:
                    toolBtnGridSym.Checked = false;
                    break;
                case SymMode_Grid:
                    toolBtnRadialRingSym.Checked = false;
                    break;
            }
            // An empty count box gets its first entry selected, so a count can always be read from
            // it.
            if (toolCBSymCount1.Text.Trim() == "")
            {
                toolCBSymCount1.SelectedIndex = 0;
            }
            if (toolCBSymCount2.Text.Trim() == "")
            {
                toolCBSymCount2.SelectedIndex = 0;
            }

            m_SymMode = btnTag;
            statusLabelSymMode.Text = "对称模式：" + btnText;
        }

        //清空画布
        private void toolBtnClearCanvas_Click(object sender, EventArgs e)
        {
            // Clearing is refused while a shape is in progress. Otherwise the clear is added to
            // the action list like any drawing step and then executed.
            if (m_bDrawingFlag)
            {
                return;
            }
            Hashtable drawingAction = new Hashtable();

            drawingAction["DrawMode"] = DrawMode_Clear;
            drawingAction["ActionType"] = DrawActionType_Clear;    //清空画布
            drawingAction["ActionName"] = ((ToolStripButton)sender).ToolTipText;
            AddOneDrawingActionToList(drawingAction);
            ExecuteOneDrawAction(drawingAction, false, true);
            m_CurrentGraphEdited = true;
            SetSaveBtnEnabled();
        }

        private void toolBtnNew_Click(object sender, EventArgs e)
        {
            
            // Draws one Wingdings character at size 40 with a translucent brush (alpha 150),
            // horizontally centred on (m_AxisX, m_AxisY). It is raised by half the font height so
            // it sits vertically centred on that point. The drawing goes through m_CanvasGraphics
            // onto the control, not into a layer bitmap, so GetDrawingBmpForSave does not include
            // it.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            Font drawFont = new System.Drawing.Font("Wingdings", 40);
            SolidBrush drawBrush = new SolidBrush(Color.FromArgb(150, 220, 220, 100));
            m_CanvasGraphics.DrawString("A", drawFont, drawBrush, new PointF(m_AxisX, m_AxisY - drawFont.Height / 2), drawFormat);
            drawFont.Dispose();
            drawBrush.Dispose();
            drawFormat.Dispose();
        }

        //保存按钮被按下
        private void SaveGraph(bool saveAs)
        {
            // Maps a lower-case file extension to the image format used for writing. Both .jpg and
            // .jpeg map to JPEG, and both .tif and .tiff map to TIFF.
            Hashtable saveFileFormats = new Hashtable();
            saveFileFormats[".bmp"] = ImageFormat.Bmp;
            saveFileFormats[".gif"] = ImageFormat.Gif;
            saveFileFormats[".ico"] = ImageFormat.Icon;
            saveFileFormats[".jpg"] = ImageFormat.Jpeg;
            saveFileFormats[".jpeg"] = ImageFormat.Jpeg;
            saveFileFormats[".png"] = ImageFormat.Png;
            saveFileFormats[".tiff"] = ImageFormat.Tiff;
            saveFileFormats[".tif"] = ImageFormat.Tiff;
            saveFileFormats[".emf"] = ImageFormat.Emf;
            saveFileFormats[".exif"] = ImageFormat.Exif;
            saveFileFormats[".wmf"] = ImageFormat.Wmf;


            dlgSaveGraph.Title = "保存图形";
            dlgSaveGraph.Filter = "Windows Bitmap (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif" +
                "|Windows icon image (*.ico)|*.ico|JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg" +
                "|W3C Portable Network Graphics (*.png)|*.png|Tagged Image File Format (*.tiff;*.tif)|*.tiff;*.tif" +
                "|Enhanced metafile (*.emf)|*.emf|Exchangeable Image Files (*.Exif)|*.exif" +
                "|Windows metafile (*.wmf)|*.wmf";

            string filePath;

            // Plain Save reuses the last file without a dialog once a save has succeeded. Example:
            // after saving to a.png, Save writes a.png again, while Save As always shows the
            // dialog. A cancelled dialog leaves the path empty, and nothing is written.
            if ((!saveAs && m_CurrentGraphSaved) && (m_CurrentSavedFileName != ""))
            {
                filePath = m_CurrentSavedFileName;
            }
            else if (dlgSaveGraph.ShowDialog() == DialogResult.OK)
            {
                filePath = dlgSaveGraph.FileName;
            }
            else
            {
                filePath = "";
            }

            if (filePath != "")
            {
                Bitmap bitmap = GetDrawingBmpForSave();

                // The extension is lower-cased, so "X.PNG" finds the ".png" entry. An extension
                // missing from the table yields null from the Hashtable, and Bitmap.Save then
                // throws into the catch below.
                string fileExtension = Path.GetExtension(filePath).ToLower();

                ImageFormat format = (ImageFormat)saveFileFormats[fileExtension];

                bool saveSucc = false;
                try
                {
                    bitmap.Save(filePath, format);
                    saveSucc = true;
                }
                catch (Exception ex)
                {

                    saveSucc = false;
                    MessageBox.Show("保存图形失败：" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Only a successful write clears the edited flag, records the file name and shows
                // the path in the title bar. After a failure the old state stays.
                if (saveSucc)
                {
                    m_CurrentGraphSaved = true;
                    m_CurrentGraphEdited = false;
                    m_CurrentSavedFileName = filePath;
                    this.Text = m_MainWinTitle + " - " + m_CurrentSavedFileName;
                    SetSaveBtnEnabled();
                }
                // The composed bitmap belongs to this method and is disposed whether or not the
                // write succeeded.
                bitmap.Dispose();
                bitmap = null;
                GC.Collect();
            }
        }

        //编辑保存按键的可用状态
        private void SetSaveBtnEnabled()
        {
            // Save is enabled only when there are changes since the last save. Save As is enabled
            // only after a first successful save. Example: a new drawing with one stroke has Save
            // enabled and Save As disabled.
            toolBtnSaveGraph.Enabled = m_CurrentGraphEdited;
            toolBtnSaveAs.Enabled = m_CurrentGraphSaved;
            toolFileMenuSave.Enabled = m_CurrentGraphEdited;
            toolFileMenuSaveAs.Enabled = m_CurrentGraphSaved;
        }

        private Bitmap GetDrawingBmpForSave()
        {
            // Returns a new bitmap the size of the stored canvas, built from the background colour
            // or white, then the drawing layer, then the grid and axis chosen by the save options.
            // The caller owns the bitmap and must dispose it.
            Bitmap bitmap = new Bitmap(m_CanvasWidth, m_CanvasHeight);
            Graphics g = Graphics.FromImage(bitmap);

            if (m_SaveBackgroundColor)
            {
                g.Clear(m_BackgroundColor);
            }
            else
            {
                g.Clear(Color.White);
            }

            DrawBmpToBmp(ref bitmap, ref m_DrawingBmp);
            DrawBackgroundGridAxisToBmp(ref bitmap, m_SaveAxis, m_SaveBackgroundGrid);

            // When SoftwareIsRegitered returns false, a stamp is drawn through g on top of the
            // finished composition.
            bool isRegistered = SoftwareIsRegitered();
            if (!isRegistered)
            {
                DrawUnregisterStamp(ref g);
            }
            g.Dispose();
            return bitmap;
        }

        private Bitmap GetDrawingBmpForSave(Rectangle rect)
        {
            Bitmap bitmap = new Bitmap(m_CanvasWidth, m_CanvasHeight);
            Graphics g = Graphics.FromImage(bitmap);

            if (m_SaveBackgroundColor)
            {
                g.Clear(m_BackgroundColor);
            }
            else
            {
                g.Clear(Color.White);
            }

            DrawBmpToBmp(ref bitmap, ref m_DrawingBmp);
            DrawBackgroundGridAxisToBmp(ref bitmap, m_SaveAxis, m_SaveBackgroundGrid);

            bool isRegistered = SoftwareIsRegitered();
            if (!isRegistered)
            {
                DrawUnregisterStamp(ref g);
            }
            g.Dispose();
            return bitmap;
        }

        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape cancels only a shape in progress. It redraws the canvas, drops the unfinished
            // action and moves the current action ID back by one.
            if (e.KeyCode == Keys.Escape)
            {
                if (m_bDrawingFlag)
                {
                    RefreshCanvas();
                    m_bDrawingFlag = false; //结束绘图状态
                    DeleteDrawingActionFromList(m_CurrentDrawingActionID);   //移除当前绘图操作
                
                    m_CurrentDrawingActionID--;         //当前绘图操作ID减1
                    // Undo stays enabled only while actions remain and the ID is non-negative.
                    // Example: cancelling the first action (ID 0) leaves the ID at -1 and disables
                    // undo.
                    if (m_DrawingActions.Count > 0 && m_CurrentDrawingActionID >= 0)
                    {
                        toolBtnUndo.Enabled = true;        //启用绘图撤销按键
                        toolEditMenuUndo.Enabled = true;
                    }
                    else
                    {
                        toolBtnUndo.Enabled = false;        //禁用绘图撤销按键
                        toolEditMenuUndo.Enabled = false;
                    }
                }
            }

        }

        private void toolBtnSwitchFillMode_Click(object sender, EventArgs e)
        {
            // Only flips the button's checked state; this handler changes no field.
            toolBtnSwitchFillMode.Checked = !toolBtnSwitchFillMode.Checked;
        }
         
    }
}
