/*
 * Handles canvas mouse movement and the point bookkeeping behind symmetric drawing. A right-button
 * drag pans pbCanvas inside panelCanvas, the cursor is snapped to grid lines or axes, and each
 * click's symmetric copies are spread over a row-by-column grid of cells. A shape in progress is
 * the Hashtable at m_DrawingActions[m_CurrentDrawingActionID], whose "Points" entry is an
 * object[,] holding one List<Point> per cell; DrawMode_MultiClick_MouseDown fixes its grid size
 * and offsets at the first click through GetInputedRowColCountAndOffset. Later clicks append
 * through AddSymPointToPointArray, while pbCanvas_MouseMove appends the cursor point, draws, then
 * removes it again outside pencil mode. A second, list-based path (DrawMode_MultiClick_MouseDown2,
 * pbCanvas_MouseMove1, AddSymPointToPointArray1) keeps points in m_DrawingPoints, the mirrored
 * lists and m_DrawingRSymPoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Management;

namespace SymGraph
{
    /// <summary>
    /// Contains all the user interface of this graph-designing tool.
    /// </summary>
    public partial class FormMain : Form
    {
        #region "初始化" 初始化
        /// <summary>
        /// Runs on every cursor move over pbCanvas. It pans on a right-button drag, then snaps and
        /// shows the cursor position and, while a shape is in progress, draws a preview with the
        /// cursor as the next vertex.
        /// </summary>
        private void pbCanvas_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region "拖拽画图画板"
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, unlike e.X and e.Y, which are
                // relative to pbCanvas. Since pbCanvas itself moves during the drag, a delta taken
                // from e would shift with the box, while the screen delta does not.
                // m_PanCanvasLastMousePoint must therefore also hold screen coordinates.
                int movedPXCount = System.Windows.Forms.Control.MousePosition.X - m_PanCanvasLastMousePoint.X;
                int movedPYCount = System.Windows.Forms.Control.MousePosition.Y - m_PanCanvasLastMousePoint.Y;
                System.Drawing.Point canvasLocation;
                canvasLocation = this.pbCanvas.Location;

                int moveToPX = canvasLocation.X + movedPXCount;
                int moveToPY = canvasLocation.Y + movedPYCount;
                System.Drawing.Point newLocation = new System.Drawing.Point(moveToPX, moveToPY);

                int pbCanvasW = this.pbCanvas.Width;
                int panelCanvasW = this.panelCanvas.Width;

                // The limits keep at least 10 pixels of pbCanvas inside panelCanvas on each axis.
                // With an 800-pixel-wide canvas in a 600-pixel-wide panel, the left edge may sit
                // anywhere from -790 to 590.
                int pbCanvasX0 = -pbCanvasW + 10;
                int pbCanvasX1 = panelCanvasW - 10;

                int pbCanvasH = this.pbCanvas.Height;
                int panelCanvasH = this.panelCanvas.Height;

                int pbCanvasY0 = -pbCanvasH + 10;
                int pbCanvasY1 = panelCanvasH - 10;

                // If either axis would leave its range, the whole step is dropped, so the box does
                // not slide along the other axis either.
                if (moveToPX >= pbCanvasX0 && moveToPX <= pbCanvasX1 && moveToPY >= pbCanvasY0 && moveToPY <= pbCanvasY1)
                {
                    this.pbCanvas.Location = newLocation;
                }
                // The reference point is updated even when the step is dropped, so a rejected drag
                // distance is discarded instead of being applied later when the cursor comes back.
                m_PanCanvasLastMousePoint.X = System.Windows.Forms.Control.MousePosition.X;
                m_PanCanvasLastMousePoint.Y = System.Windows.Forms.Control.MousePosition.Y;
            }


            // The snapped point, not the raw cursor, feeds both the coordinate readout and the
            // shape preview, so both show the same position.
            System.Drawing.Point p = GetSnapedPoint(e.X, e.Y);
            DisplayMouseWorldCoord(p);
            // RefreshCanvas runs before the preview and the cross are drawn, so those are painted
            // on top of it on every move.
            if (m_IsDisplayMouseCross || m_bDrawingFlag)
            {
                RefreshCanvas();
            }

            if (m_bDrawingFlag == true)
            {
                // The grid size and offsets of the shape were fixed at the first click by
                // DrawMode_MultiClick_MouseDown. They are read back from the Hashtable here rather
                // than recomputed from the combo boxes.
                Hashtable actionTable = m_DrawingActions[m_CurrentDrawingActionID];
                object[,] pointsArray = (object[,])actionTable["Points"];
                int rowCount = pointsArray.GetLength(0);
                int colCount = pointsArray.GetLength(1);
                double xOffset = Convert.ToDouble(actionTable["xOffset"]);
                double yOffset = Convert.ToDouble(actionTable["yOffset"]);
                // The cursor point is appended to each selected cell's list as if it were the next
                // click, giving a preview of the shape with the pending vertex.
                AddSymPointToPointArray(toolBtnHorizonSym.Checked, toolBtnVerticalSym.Checked, toolBtnOriginSym.Checked, m_LayoutMode, m_CenterArrayMode, ref pointsArray, rowCount, colCount, p, xOffset, yOffset);
                // Drawing must happen between the append above and the removal below, since the
                // preview vertex exists only in that window.
                DrawDrawingActionToGraphics(actionTable, ref m_CanvasGraphics, true);

                //Remove list element added by AddSymPointToPointArray invoked previously.
                for (int rowNumber = 0; rowNumber < rowCount; rowNumber++)
                {
                    for (int colNumber = 0; colNumber < colCount; colNumber++)
                    {
                        // In pencil mode the point is left in place, so every mouse move adds a
                        // vertex and the stroke follows the cursor; other modes remove it, so only
                        // clicks add vertices. The removal drops the last element of every
                        // non-null cell. That matches the append only while the symmetry buttons,
                        // m_LayoutMode and m_CenterArrayMode select the same cells as in the call
                        // above.
                        if (m_DrawingMode != DrawMode_Pencil && pointsArray[rowNumber, colNumber] != null)
                        {
                            List<System.Drawing.Point> symList = (List<System.Drawing.Point>)pointsArray[rowNumber, colNumber];
                            if (symList != null)
                            {
                                symList.RemoveAt(symList.Count - 1);
                            }
                        }
                    }
                }
            }

            // The cross is drawn last so it sits over the shape preview.
            if (m_IsDisplayMouseCross)
            {
                DrawMouseCoordCross(p);
            }
            #endregion
        }
        #endregion

        #region "绘图" 绘制
        /// <summary>
        /// Appends one new point to the list of each cell of pointArray that the layout selects,
        /// creating the list on first use; cells that are not selected are left untouched, null or
        /// not. The grid is split into quadrants at colCount / 2 and rowCount / 2. The top-left
        /// quadrant always takes part, while the top-right, bottom-left and bottom-right quadrants
        /// take part only when useHSym, useVSym and useOSym are set, respectively.
        /// </summary>
        private void AddSymPointToPointArray(bool useHSym, bool useVSym, bool useOSym, int layoutMode, int centerArrayMode, ref object[,] pointArray, int rowCount, int colCount, System.Drawing.Point curClickPoint, double xOffset, double yOffset)
        {
            List<System.Drawing.Point> symList;
            for (int rowNumber = 0; rowNumber < rowCount; rowNumber++)
            {
                for (int colNumber = 0; colNumber < colCount; colNumber++)
                {
                    // The four diagonal grid layouts keep only a triangle of each quadrant, and
                    // each test is the top-left one mirrored across the quadrant split. For
                    // rowCount 4 and colCount 6, every quadrant in each of these four layouts
                    // keeps 5 of its 6 cells.
                    if (layoutMode == LayoutMode_UpRightGrid)
                    {
                        // For the four diagonal grid layouts the quadrant limits are the diagonal
                        // thresholds that keep a triangular region of each quadrant. The formulas
                        // switch on which side is longer so the triangle fits the shorter dimension;
                        // e.g. rowCount 4, colCount 6 gives top-left 0, top-right 5, bottom-left 3
                        // and bottom-right 2.
                        int topLeftLimit = rowCount <= colCount ? 0 : colCount / 2 - rowCount / 2;
                        int topRightLimit = rowCount <= colCount ? colCount - 1 : colCount / 2 + rowCount / 2 - 1;
                        int bottomLeftLimit = rowCount <= colCount ? rowCount - 1 : colCount / 2 + rowCount / 2 - 1;
                        int bottomRightLimit = rowCount <= colCount ? colCount - rowCount : colCount / 2 - rowCount / 2;
                        // The first clause has no flag, so the top-left triangle is always filled;
                        // the later clauses add the mirrored triangles only for the enabled
                        // symmetries.
                        if ((colNumber - rowNumber >= topLeftLimit && colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && rowNumber + colNumber <= topRightLimit && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && rowNumber + colNumber >= bottomLeftLimit && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && colNumber - rowNumber <= bottomRightLimit && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            // CenterArrayMode_GraduallyReduce uses the overload without offsets.
                            // Any other mode passes the xOffset and yOffset that the caller
                            // supplies, which for a drawing action are the values stored at its
                            // first click.
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }

                            // The list is created the first time a cell is selected, so cells
                            // never selected during the shape stay null, and the removal loop in
                            // pbCanvas_MouseMove skips them.
                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_DownLeftGrid)
                    {
                        // These limits are those of LayoutMode_UpRightGrid with the two size cases
                        // swapped and every comparison reversed, which flips each triangle to the
                        // other diagonal half. For rowCount 4 and colCount 6 the limits are 1, 4,
                        // 4 and 1, so the top-left quadrant keeps row 0 cols 0 and 1, and row 1
                        // cols 0 to 2.
                        int topLeftLimit = rowCount <= colCount ? colCount / 2 - rowCount / 2 : 0;
                        int topRightLimit = rowCount <= colCount ? colCount / 2 + rowCount / 2 - 1 : colCount - 1;
                        int bottomLeftLimit = rowCount <= colCount ? colCount / 2 + rowCount / 2 - 1 : rowCount - 1;
                        int bottomRightLimit = rowCount <= colCount ? colCount / 2 - rowCount / 2 : colCount - rowCount;
                        if ((colNumber - rowNumber <= topLeftLimit && colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && rowNumber + colNumber >= topRightLimit && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && rowNumber + colNumber <= bottomLeftLimit && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && colNumber - rowNumber >= bottomRightLimit && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }

                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_UpLeftGrid)
                    {
                        // This layout tests rowNumber + colNumber in the top-left and bottom-right
                        // quadrants and colNumber - rowNumber in the other two, the opposite
                        // pairing to the two layouts above. For rowCount 4 and colCount 6 the
                        // limits are 2, 3, -1 and 6, so the top-left quadrant keeps row 0 cols 0
                        // to 2, and row 1 cols 0 and 1.
                        int topLeftLimit = rowCount <= colCount ? colCount / 2 - 1 : rowCount / 2 - 1;
                        int topRightLimit = rowCount <= colCount ? colCount / 2 : colCount - rowCount / 2;
                        int bottomLeftLimit = rowCount <= colCount ? colCount / 2 - rowCount : -rowCount / 2;
                        int bottomRightLimit = rowCount <= colCount ? colCount / 2 + rowCount - 1 : rowCount / 2 + colCount - 1;
                        if ((rowNumber + colNumber <= topLeftLimit && colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && colNumber - rowNumber >= topRightLimit && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && colNumber - rowNumber <= bottomLeftLimit && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && rowNumber + colNumber >= bottomRightLimit && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }
                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_DownRightGrid)
                    {
                        // This layout uses the same sums and differences as LayoutMode_UpLeftGrid
                        // with the comparisons reversed. For rowCount 4 and colCount 6 the limits
                        // are 1, 4, -2 and 7, so the top-left quadrant keeps every cell except row
                        // 0, col 0.
                        int topLeftLimit = rowCount <= colCount ? rowCount / 2 - 1 : colCount / 2 - 1;
                        int topRightLimit = rowCount <= colCount ? colCount - 1 - (rowCount / 2 - 1) : colCount / 2;
                        int bottomLeftLimit = rowCount <= colCount ? -rowCount / 2 : colCount / 2 - 1 - (rowCount - 1);
                        int bottomRightLimit = rowCount <= colCount ? colCount - 1 + rowCount / 2 : colCount / 2 + rowCount - 1;
                        if ((rowNumber + colNumber >= topLeftLimit && colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && colNumber - rowNumber <= topRightLimit && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && colNumber - rowNumber >= bottomLeftLimit && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && rowNumber + colNumber <= bottomRightLimit && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }
                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_QuarterGrid)
                    {
                        // Whole quadrants are selected with no diagonal cut: the top-left one
                        // always, the rest by their flags.
                        if ((colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }
                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_AllGrid)
                    {
                        // Every cell gets a point; the symmetry flags are not consulted.
                        System.Drawing.Point symPoint;
                        if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                        {
                            symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                        }
                        else
                        {
                            symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                        }
                        if (pointArray[rowNumber, colNumber] == null)
                        {
                            symList = new List<System.Drawing.Point>();
                            pointArray[rowNumber, colNumber] = symList;
                        }
                        symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                        symList.Add(symPoint);
                    }
                    else if (layoutMode == LayoutMode_UpRightRR || layoutMode == LayoutMode_DownLeftRR)
                    {
                        // Both ring-radial layouts select whole quadrants exactly as
                        // LayoutMode_QuarterGrid does. Where they differ is inside
                        // GetRingRadialSymPoint, which receives layoutMode.
                        if ((colNumber < colCount / 2 && rowNumber < rowCount / 2)
                            || (useHSym && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                            || (useVSym && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                            || (useOSym && colNumber >= colCount / 2 && rowNumber >= rowCount / 2))
                        {
                            System.Drawing.Point symPoint;
                            if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                            {
                                symPoint = GetRingRadialSymPoint(curClickPoint, layoutMode, rowCount, colCount, rowNumber, colNumber);
                            }
                            else
                            {
                                symPoint = GetRingRadialSymPoint(curClickPoint, layoutMode, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                            }
                            if (pointArray[rowNumber, colNumber] == null)
                            {
                                symList = new List<System.Drawing.Point>();
                                pointArray[rowNumber, colNumber] = symList;
                            }
                            symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                            symList.Add(symPoint);
                        }
                    }
                    else if (layoutMode == LayoutMode_AllRR)
                    {
                        // Every cell gets a point regardless of the flags, as in
                        // LayoutMode_AllGrid.
                        System.Drawing.Point symPoint;
                        if (centerArrayMode == CenterArrayMode_GraduallyReduce)
                        {
                            symPoint = GetRingRadialSymPoint(curClickPoint, layoutMode, rowCount, colCount, rowNumber, colNumber);
                        }
                        else
                        {
                            symPoint = GetRingRadialSymPoint(curClickPoint, layoutMode, rowCount, colCount, rowNumber, colNumber, xOffset, yOffset);
                        }
                        if (pointArray[rowNumber, colNumber] == null)
                        {
                            symList = new List<System.Drawing.Point>();
                            pointArray[rowNumber, colNumber] = symList;
                        }
                        symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                        symList.Add(symPoint);
                    }
                    else if (layoutMode == 0)
                    {
                        // This branch pairs with the 2 by 2 grid that
                        // GetInputedRowColCountAndOffset sets up when none of the named layouts is
                        // active. Cell (0,0) gets the click, and cells (0,1), (1,0) and (1,1) get
                        // the SymMode_Horizon, SymMode_Vertical and SymMode_Original results of
                        // GetSymmetricalPoint. xOffset, yOffset and centerArrayMode play no part
                        // here.
                        System.Drawing.Point symPoint = curClickPoint;
                        // If a quadrant's symmetry is off, symPoint keeps the clicked point, so every
                        // cell still gets a list and the point is drawn unmirrored there.
                        if (colNumber < colCount / 2 && rowNumber < rowCount / 2)
                        {
                            symPoint = curClickPoint;
                        }
                        else if (useHSym && colNumber >= colCount / 2 && rowNumber < rowCount / 2)
                        {
                            symPoint = GetSymmetricalPoint(SymMode_Horizon, curClickPoint);
                        }
                        else if (useVSym && colNumber < colCount / 2 && rowNumber >= rowCount / 2)
                        {
                            symPoint = GetSymmetricalPoint(SymMode_Vertical, curClickPoint);
                        }
                        else if (useOSym && colNumber >= colCount / 2 && rowNumber >= rowCount / 2)
                        {
                            symPoint = GetSymmetricalPoint(SymMode_Original, curClickPoint);
                        }
                        if (pointArray[rowNumber, colNumber] == null)
                        {
                            symList = new List<System.Drawing.Point>();
                            pointArray[rowNumber, colNumber] = symList;
                        }
                        symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                        symList.Add(symPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Single-cell form of the grid case: it computes the point with the offset-free
        /// GetGridSymPoint and appends it to the list in pointArrayElement. Because the element is
        /// passed by ref, a list created for a null element is written back to the caller's
        /// variable or array slot.
        /// </summary>
        private void AddSymPointToPointArrayElement(ref object pointArrayElement, System.Drawing.Point curClickPoint, int rowCount, int colCount, int rowNumber, int colNumber)
        {
            System.Drawing.Point symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);

            if (pointArrayElement == null)
            {
                List<System.Drawing.Point> symList = new List<System.Drawing.Point>();
                pointArrayElement = symList;
            }

            List<System.Drawing.Point> spList = (List<System.Drawing.Point>)pointArrayElement;
            spList.Add(symPoint);
        }

        /// <summary>
        /// Appends the grid or ring-radial copy of curClickPoint to every cell except row 0, col 0.
        /// It takes the layout from toolBtnRadialRingSym and toolBtnGridSym instead of
        /// m_LayoutMode. No list is created here, so every other cell must already hold a
        /// List&lt;Point&gt;; a null cell makes the Add throw NullReferenceException.
        /// </summary>
        private void AddSymPointToPointArray1(ref object[,] pointArray, int rowCount, int colCount, System.Drawing.Point curClickPoint)
        {
            List<System.Drawing.Point> symList;
            System.Drawing.Point symPoint = new System.Drawing.Point(0, 0);
            for (int rowNumber = 0; rowNumber < rowCount; rowNumber++)
            {
                for (int colNumber = 0; colNumber < colCount; colNumber++)
                {
                    if (!(rowNumber == 0 && colNumber == 0))
                    {
                        symList = (List<System.Drawing.Point>)pointArray[rowNumber, colNumber];
                        // toolBtnRadialRingSym takes precedence when both buttons are checked;
                        // when neither is, symPoint is never reassigned and each cell receives
                        // (0,0).
                        if (toolBtnRadialRingSym.Checked)
                        {
                            symPoint = GetRingRadialSymPoint2(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                        }
                        else if (toolBtnGridSym.Checked)
                        {
                            symPoint = GetGridSymPoint(curClickPoint, rowCount, colCount, rowNumber, colNumber);
                        }
                        symList.Add(symPoint);
                    }
                }
            }
        }
        #endregion

        #region "设置选项" 设置选项
        /// <summary>
        /// Returns, through its ref parameters, the cell grid size and the per-cell step for the
        /// active m_LayoutMode, measured from the click to the axis centre (m_AxisX, m_AxisY). The
        /// two combo boxes give per-half counts, so the grid and ring-radial layouts double them to
        /// cover both sides of the axes.
        /// </summary>
        private void GetInputedRowColCountAndOffset(System.Drawing.Point curClickPoint, ref int rowCount, ref int colCount, ref double xOffset, ref double yOffset)
        {
            int rowInputCount = GetComboxInputCount(toolCBSymCount1);
            int colInputCount = GetComboxInputCount(toolCBSymCount2);
            double halfPI = Math.PI / 2;
            double onePI = Math.PI;
            double threeHalfPI = 3 * halfPI;
            double twoPI = Math.PI * 2;

            if (m_LayoutMode == LayoutMode_UpRightGrid || m_LayoutMode == LayoutMode_DownLeftGrid || m_LayoutMode == LayoutMode_UpLeftGrid
                || m_LayoutMode == LayoutMode_DownRightGrid || m_LayoutMode == LayoutMode_QuarterGrid || m_LayoutMode == LayoutMode_AllGrid)
            {
                // Example: axis X 400, click X 100 and a column count of 3 give colCount 6 and
                // xOffset 100.0, one column step per 100 pixels toward the axis; yOffset comes
                // from the rows the same way.
                rowCount = 2 * rowInputCount;
                colCount = 2 * colInputCount;
                // The step keeps its fraction of a pixel. A count of 0 from an empty or
                // non-numeric box gives no cells, so the infinite step is never used.
                xOffset = (m_AxisX - curClickPoint.X) / (double)colInputCount;
                yOffset = (m_AxisY - curClickPoint.Y) / (double)rowInputCount;
            }
            else if (m_LayoutMode == LayoutMode_UpRightRR || m_LayoutMode == LayoutMode_DownLeftRR || m_LayoutMode == LayoutMode_QuarterRR)
            {
                rowCount = 2 * rowInputCount;
                colCount = 2 * colInputCount;
                // The angle is taken from the axis centre to the click, and the branches below
                // treat it as radians in the range 0 to 2π.
                double clickAngle = GetAngle2(new System.Drawing.Point(m_AxisX, m_AxisY), curClickPoint);
                if (m_LayoutMode == LayoutMode_UpRightRR)
                {
                    // UpRightRR divides the angle between the click and π/2 (for angles in [0, π))
                    // or 3π/2 (otherwise) into colInputCount steps. A click at π/4 with a count of
                    // 2 gives xOffset (π/2 - π/4) / 2 ≈ 0.393.
                    if (clickAngle >= 0 && clickAngle < onePI)
                    {
                        xOffset = (halfPI - clickAngle) / colInputCount;
                    }
                    else
                    {
                        xOffset = (threeHalfPI - clickAngle) / colInputCount;
                    }
                }
                else if (m_LayoutMode == LayoutMode_DownLeftRR)
                {
                    // DownLeftRR measures instead to 0 in the first quarter turn, to π in the
                    // second and third, and to 2π in the fourth. A click at 3π/4 with a count of 3
                    // gives (π - 3π/4) / 3 ≈ 0.262. LayoutMode_QuarterRR assigns no xOffset, so it
                    // keeps the value the caller passed in.
                    if (clickAngle >= 0 && clickAngle < halfPI)
                    {
                        xOffset = (0 - clickAngle) / colInputCount;
                    }
                    else if (clickAngle >= halfPI && clickAngle < onePI)
                    {
                        xOffset = (onePI - clickAngle) / colInputCount;
                    }
                    else if (clickAngle >= onePI && clickAngle < threeHalfPI)
                    {
                        xOffset = (onePI - clickAngle) / colInputCount;
                    }
                    else
                    {
                        xOffset = (twoPI - clickAngle) / colInputCount;
                    }
                }
                // The radial step splits the click's distance from the axis centre into
                // rowInputCount rings. A click 30 pixels right of and 40 below the centre is 50
                // pixels out, so a count of 5 gives yOffset 10.
                double radius = Math.Sqrt(Math.Pow(curClickPoint.X - m_AxisX, 2) + Math.Pow(curClickPoint.Y - m_AxisY, 2));
                yOffset = radius / rowInputCount;
            }
            else if (m_LayoutMode == LayoutMode_AllRR)
            {
                // AllRR spreads colInputCount directions round the full circle instead of doubling
                // it: 8 gives colCount 8 and xOffset 2π/8 ≈ 0.785. The rows are still doubled.
                rowCount = 2 * rowInputCount;
                colCount = colInputCount;
                double radius = Math.Sqrt(Math.Pow(curClickPoint.X - m_AxisX, 2) + Math.Pow(curClickPoint.Y - m_AxisY, 2));
                xOffset = twoPI / colCount;
                yOffset = radius / rowInputCount;
            }
            else
            {
                // Any other layout uses a fixed 2 by 2 grid, and the offsets are whole-pixel
                // distances from the click to the axis centre.
                rowCount = 2;
                colCount = 2;
                xOffset = m_AxisX - curClickPoint.X;
                yOffset = m_AxisY - curClickPoint.Y;
            }
        }

        /// <summary>
        /// Handles a click in multi-click drawing modes. The first click, with m_bDrawingFlag
        /// false, sets the flag, sizes the cell grid and stores the shape as a new action
        /// Hashtable; later clicks append to the stored grid.
        /// </summary>
        private void DrawMode_MultiClick_MouseDown(System.Drawing.Point curClickPoint)
        {
            double xOffset = 0;
            double yOffset = 0;
            int rowCount = 0;
            int colCount = 0;
            if (m_bDrawingFlag == false)
            {
                m_bDrawingFlag = true;

                // Grid size and offsets are computed only here, from the first click. Later clicks
                // and mouse moves read them back from the Hashtable, so changing the combo boxes
                // mid-shape does not resize the shape.
                GetInputedRowColCountAndOffset(curClickPoint, ref rowCount, ref colCount, ref xOffset, ref yOffset);

                Hashtable actionTable = new Hashtable();
                actionTable["DrawMode"] = m_DrawingMode;
                actionTable["ActionName"] = m_DrawingModeName;
                actionTable["ActionType"] = DrawActionType_Drawing;
                actionTable["Pen"] = GetSelectedLineStyle();
                // The Brush key is set only when fill mode is checked; otherwise the Hashtable has
                // no Brush entry at all.
                if (this.toolBtnSwitchFillMode.CheckState == CheckState.Checked)
                {
                    actionTable["Brush"] = GetSelectedBrushStyle();
                }
                actionTable["xOffset"] = xOffset;
                actionTable["yOffset"] = yOffset;

                // EdgeCount stays 0 for every mode except regular polygons, which take the count
                // from toolCBEdgeCount, and regular triangles, which are fixed at 3.
                int edgeCount = 0;
                if (m_DrawingMode == DrawMode_RegularPoly)
                {
                    edgeCount = GetRegularPolygonEdgeCount();
                }
                else if (m_DrawingMode == DrawMode_RegularTriangle)
                {
                    edgeCount = 3;
                }

                int arcType = GetDrawModeArcType(m_DrawingMode);
                actionTable["EdgeCount"] = edgeCount;
                actionTable["ArcType"] = arcType;

                // A negative count in either combo box gives a negative dimension here, and the
                // allocation throws OverflowException. A count of 0 gives an empty array, so no
                // points are recorded.
                object[,] pointsArray = new object[rowCount, colCount];

                for (int rowNumber = 0; rowNumber < rowCount; rowNumber++)
                {
                    for (int colNumber = 0; colNumber < colCount; colNumber++)
                    {
                        pointsArray[rowNumber, colNumber] = null;
                    }
                }
                // The first click goes through the same routine as later clicks, so the shape's
                // first vertex sits at index 0 of every selected cell's list.
                AddSymPointToPointArray(toolBtnHorizonSym.Checked, toolBtnVerticalSym.Checked, toolBtnOriginSym.Checked, m_LayoutMode, m_CenterArrayMode, ref pointsArray, rowCount, colCount, curClickPoint, xOffset, yOffset);
                actionTable["Points"] = pointsArray;

                // Later clicks and pbCanvas_MouseMove find the action through
                // m_CurrentDrawingActionID, so that index must refer to the action added here.
                AddOneDrawingActionToList(actionTable);
            }
            else
            {
                Hashtable actionTable = m_DrawingActions[m_CurrentDrawingActionID];
                object[,] pointsArray = (object[,])actionTable["Points"];
                rowCount = pointsArray.GetLength(0);
                colCount = pointsArray.GetLength(1);
                xOffset = Convert.ToDouble(actionTable["xOffset"]);
                yOffset = Convert.ToDouble(actionTable["yOffset"]);

                // The symmetry buttons, m_LayoutMode and m_CenterArrayMode are read on every
                // click, unlike the grid size and offsets.
                AddSymPointToPointArray(toolBtnHorizonSym.Checked, toolBtnVerticalSym.Checked, toolBtnOriginSym.Checked, m_LayoutMode, m_CenterArrayMode, ref pointsArray, rowCount, colCount, curClickPoint, xOffset, yOffset);
            }
        }

        /// <summary>
        /// List-based variant of the click handler: the clicked point goes to m_DrawingPoints, and
        /// its mirror images go to m_DrawingHSymPoints, m_DrawingVSymPoints and m_DrawingOSymPoints
        /// for each symmetry button that is checked. The first click also resets the refresh
        /// rectangle to the click point and, for ring-radial or grid symmetry, allocates
        /// m_DrawingRSymPoints.
        /// </summary>
        private void DrawMode_MultiClick_MouseDown2(System.Drawing.Point curClickPoint)
        {
            if (m_bDrawingFlag == false)
            {
                m_bDrawingFlag = true;

                m_DrawingRefreshRectStartPoint = curClickPoint;
                m_DrawingRefreshRectEndPoint = curClickPoint;

                // Lists are cleared only at the first click, and each mirrored list is cleared
                // only when its button is checked at that moment.
                m_DrawingPoints.Clear();
                m_DrawingPoints.Add(curClickPoint);
                if (this.toolBtnHorizonSym.Checked)
                {
                    m_DrawingHSymPoints.Clear();
                    m_DrawingHSymPoints.Add(GetSymmetricalPoint(SymMode_Horizon, curClickPoint));
                }
                if (this.toolBtnVerticalSym.Checked)
                {
                    m_DrawingVSymPoints.Clear();
                    m_DrawingVSymPoints.Add(GetSymmetricalPoint(SymMode_Vertical, curClickPoint));
                }
                if (this.toolBtnOriginSym.Checked)
                {
                    m_DrawingOSymPoints.Clear();
                    m_DrawingOSymPoints.Add(GetSymmetricalPoint(SymMode_Original, curClickPoint));
                }
                if (this.toolBtnRadialRingSym.Checked || toolBtnGridSym.Checked)
                {
                    int rowCount = GetComboxInputCount(toolCBSymCount1) * 2;
                    int colCount = GetComboxInputCount(toolCBSymCount2) * 2;
                    // The array is replaced only when both doubled counts are at least 1, so a
                    // zero or negative count keeps whatever array m_DrawingRSymPoints held before.
                    if (rowCount >= 1 && colCount >= 1)
                    {
                        m_DrawingRSymPoints = new object[rowCount, colCount];
                        CreateListPointArray(ref m_DrawingRSymPoints, rowCount, colCount);
                    }
                }
            }
            else
            {
                // Later clicks append to the same lists; m_DrawingRSymPoints gets no new point
                // here.
                m_DrawingPoints.Add(curClickPoint);
                if (this.toolBtnHorizonSym.Checked)
                {
                    m_DrawingHSymPoints.Add(GetSymmetricalPoint(SymMode_Horizon, curClickPoint));
                }
                if (this.toolBtnVerticalSym.Checked)
                {
                    m_DrawingVSymPoints.Add(GetSymmetricalPoint(SymMode_Vertical, curClickPoint));
                }
                if (this.toolBtnOriginSym.Checked)
                {
                    m_DrawingOSymPoints.Add(GetSymmetricalPoint(SymMode_Original, curClickPoint));
                }
                if (this.toolBtnRadialRingSym.Checked || toolBtnGridSym.Checked)
                {
                    int rowCount = GetComboxInputCount(toolCBSymCount1) * 2;
                    int colCount = GetComboxInputCount(toolCBSymCount2) * 2;
                }
            }
        }

        /// <summary>
        /// Any string Convert.ToDecimal accepts counts as a number; the count readers below keep
        /// its whole part, and can still throw for very large values.
        /// </summary>
        public bool StrIsNumber(string Str)
        {
            bool isNumber = true;
            try
            {
                Convert.ToDecimal(Str);
            }
            catch
            {
                // Format and overflow failures alike land here, since the catch takes every
                // exception.
                isNumber = false;
            }
            return isNumber;
        }

        /// <summary>
        /// Reads the same toolCBSymCount1 box that GetComboxInputCount reads for the row count,
        /// returning 0 for text that is not a number.
        /// </summary>
        private int GetRadialDirCount()
        {
            int count = 0;
            string txt = this.toolCBSymCount1.Text.Trim();
            if (StrIsNumber(txt))
            {
                count = (int)Convert.ToDecimal(txt);
            }
            return count;
        }

        /// <summary>
        /// Returns 0 for blank or non-numeric text, so a blank box leads to a grid with no cells in
        /// the callers above.
        /// </summary>
        private int GetComboxInputCount(ToolStripComboBox cb)
        {
            int count = 0;
            string txt = cb.Text.Trim();
            if (StrIsNumber(txt))
            {
                count = (int)Convert.ToDecimal(txt);
            }
            return count;
        }

        /// <summary>
        /// Same parsing for the regular-polygon edge count; blank or non-numeric text gives 0.
        /// </summary>
        private int GetRegularPolygonEdgeCount()
        {
            int count = 0;
            string txt = this.toolCBEdgeCount.Text.Trim();
            if (StrIsNumber(txt))
            {
                count = (int)Convert.ToDecimal(txt);
            }
            return count;
        }

        /// <summary>
        /// Returns the rectangle spanned by the smallest and largest X and Y in points. Width and
        /// height are max minus min, so points at X 10 and 25 give X 10 and width 15.
        /// </summary>
        private Rectangle GetMaxRectFromPoints(Point[] points)
        {
            // The seeds bound the result. With an empty array the rectangle sits at (9999, 9999)
            // with width and height -9999, and because the maxima start at 0, points lying wholly
            // at negative coordinates still get a right or bottom edge of 0.
            int minX = 9999;
            int maxX = 0;
            int minY = 9999;
            int maxY = 0;
            foreach (Point p in points)
            {
                if (p.X >= maxX)
                {
                    maxX = p.X;
                }
                if (p.X < minX)
                {
                    minX = p.X;
                }

                if (p.Y >= maxY)
                {
                    maxY = p.Y;
                }
                if (p.Y < minY)
                {
                    minY = p.Y;
                }
            }
            Rectangle rect = new Rectangle(minX, minY, maxX - minX, maxY - minY);
            return rect;
        }

        /// <summary>
        /// Snaps each coordinate on its own, to a background grid line when m_SnapBackgroundGrid is
        /// set or to the axis when m_SnapAxis is set; with both off, the input comes back
        /// unchanged.
        /// </summary>
        private Point GetSnapedPoint(int x, int y)
        {
            int snappedX = x;
            int snappedY = y;
            int dist = 0;
            List<int> checkList = new List<int>();
            if (m_SnapBackgroundGrid)
            {
                foreach (int i in m_XAxisCoordList)
                {
                    checkList.Add(i);
                }
            }
            // The axis is appended after the grid lines, so a grid line within range takes
            // precedence over it.
            if (m_SnapAxis)
            {
                checkList.Add(m_AxisX);
            }
            // The first candidate within m_SnapPixelDist wins, not the closest. With a distance of
            // 5, grid lines at 100 and 104 and x 103, the result is 100. A distance equal to the
            // limit still counts.
            foreach (int i in checkList)
            {
                dist = Math.Abs(i - x);
                if (dist <= m_SnapPixelDist)
                {
                    snappedX = i;
                    break;
                }
            }
            
            // The Y pass refills the list with the Y grid lines and m_AxisY, independent of how X
            // snapped.
            checkList.Clear();
            if (m_SnapBackgroundGrid)
            {
                foreach (int i in m_YAxisCoordList)
                {
                    checkList.Add(i);
                }
            }
            if (m_SnapAxis)
            {
                checkList.Add(m_AxisY);
            }
            foreach (int i in checkList)
            {
                dist = Math.Abs(i - y);
                if (dist <= m_SnapPixelDist)
                {
                    snappedY = i;
                    break;
                }
            }
            Point p = new Point(snappedX, snappedY);
            return p;
        }

        /// <summary>
        /// Mouse-move handler for the list-based state kept by DrawMode_MultiClick_MouseDown2. It
        /// snaps and shows the cursor, repaints and draws the cross, then copies each point list
        /// into an array with the cursor point appended.
        /// </summary>
        private void pbCanvas_MouseMove1(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point p = GetSnapedPoint(e.X, e.Y);
            DisplayMouseWorldCoord(p);
            if (m_IsDisplayMouseCross || m_bDrawingFlag)
            {
                RefreshCanvas();
            }
            if (m_IsDisplayMouseCross)
            {
                DrawMouseCoordCross(p);
            }

            if (m_bDrawingFlag == true)
            {
                // As in the main handler, the cursor point is appended, copied into an array and
                // removed again, except in pencil mode, where each move keeps it and the stroke
                // grows with the cursor.
                m_DrawingPoints.Add(p);
                Point[] tempPoints = m_DrawingPoints.ToArray();
                if (m_DrawingMode != DrawMode_Pencil)
                {
                    m_DrawingPoints.RemoveAt(m_DrawingPoints.Count - 1);
                }
                if (this.toolBtnHorizonSym.Checked)
                {
                    Point symPoint = GetSymmetricalPoint(SymMode_Horizon, p);
                    m_DrawingHSymPoints.Add(symPoint);
                    Point[] tempHSymPoints = m_DrawingHSymPoints.ToArray();
                    if (m_DrawingMode != DrawMode_Pencil)
                    {
                        m_DrawingHSymPoints.RemoveAt(m_DrawingHSymPoints.Count - 1);
                    }
                }
                if (this.toolBtnVerticalSym.Checked)
                {
                    Point symPoint = GetSymmetricalPoint(SymMode_Vertical, p);
                    m_DrawingVSymPoints.Add(symPoint);
                    Point[] tempVSymPoints = m_DrawingVSymPoints.ToArray();
                    if (m_DrawingMode != DrawMode_Pencil)
                    {
                        m_DrawingVSymPoints.RemoveAt(m_DrawingVSymPoints.Count - 1);
                    }
                }
                if (this.toolBtnOriginSym.Checked)
                {
                    Point symPoint = GetSymmetricalPoint(SymMode_Original, p);
                    m_DrawingOSymPoints.Add(symPoint);
                    Point[] tempOSymPoints = m_DrawingOSymPoints.ToArray();
                    if (m_DrawingMode != DrawMode_Pencil)
                    {
                        m_DrawingOSymPoints.RemoveAt(m_DrawingOSymPoints.Count - 1);
                    }
                }

                // The counts are re-read and doubled on every move, so they must not exceed the
                // dimensions m_DrawingRSymPoints got at the first click, or the indexing below
                // goes out of range. A negative count makes this allocation throw
                // OverflowException.
                int rowCount = GetComboxInputCount(toolCBSymCount1) * 2;
                int colCount = GetComboxInputCount(toolCBSymCount2) * 2;
                object[,] tempRSymPoints = new object[rowCount, colCount];

                if (this.toolBtnRadialRingSym.Checked || toolBtnGridSym.Checked)
                {
                    List<Point> symList;
                    Point symPoint = new Point(0, 0);
                    for (int rowNumber = 0; rowNumber < rowCount; rowNumber++)
                    {
                        for (int colNumber = 0; colNumber < colCount; colNumber++)
                        {
                            // Cell (0,0) is skipped and left null, the same cell
                            // AddSymPointToPointArray1 skips.
                            if (!(rowNumber == 0 && colNumber == 0))
                            {
                                if (this.toolBtnRadialRingSym.Checked)
                                {
                                    symPoint = GetRingRadialSymPoint2(p, rowCount, colCount, rowNumber, colNumber);
                                }
                                else if (this.toolBtnGridSym.Checked)
                                {
                                    symPoint = GetGridSymPoint(p, rowCount, colCount, rowNumber, colNumber);
                                }
                                // Each visited cell of m_DrawingRSymPoints must already hold a
                                // List<Point>.
                                symList = (List<Point>)m_DrawingRSymPoints[rowNumber, colNumber];
                                symList.Add(symPoint);
                                Point[] tempCellPoints = symList.ToArray();
                                tempRSymPoints[rowNumber, colNumber] = tempCellPoints;
                                // Outside pencil mode the appended copy is removed after the
                                // snapshot, leaving the list as the clicks made it.
                                if (m_DrawingMode != DrawMode_Pencil)
                                {
                                    symList.RemoveAt(symList.Count - 1);
                                }
                            }
                            else
                            {
                                tempRSymPoints[rowNumber, colNumber] = null;
                            }
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Builds an arc of the circle centred on p1 that passes through p2, running from the
        /// direction of p2 to the direction of p3. ArcType 1 forces the shorter way round and
        /// ArcType 2 the longer; other values keep the raw difference of the two angles.
        /// </summary>
        private GraphicsPath GetArcPath(Point p1, Point p2, Point p3, int ArcType)
        {
            // The radius is the distance from p1 to p2; p3 only sets the end direction, so it need
            // not lie on the circle.
            double radius = Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
            double startAngle = GetAngle(p1, p2);
            // GetAngle's result is treated as radians and converted to the degrees that AddArc
            // takes.
            double startAngleDeg = startAngle * 180 / Math.PI;
            double endAngle = GetAngle(p1, p3);
            double endAngleDeg = endAngle * 180 / Math.PI;
            double sweepAngleDeg = endAngleDeg - startAngleDeg;
            // The bounding square of the circle is centered on p1 with half-size radius, as AddArc
            // expects.
            Point arcRectTopLeft = new Point((int)(p1.X - radius), (int)(p1.Y - radius));
            Point arcRectBottomRight = new Point((int)(p1.X + radius), (int)(p1.Y + radius));
            Rectangle arcRect = MakeRectangle(arcRectTopLeft, arcRectBottomRight);
            
            // When the raw sweep is on the wrong side of 180 degrees for the requested type, it is
            // replaced by the complementary sweep the other way, which ends at the same direction.
            // For example, 270 becomes -90 for ArcType 1, and 90 becomes -270 for ArcType 2. A
            // sweep of exactly 180 is kept.
            double sweepOver180 = Math.Abs(sweepAngleDeg) - 180;
            if ((sweepOver180 > 0 && ArcType == 1) || (sweepOver180 < 0 && ArcType == 2))
            {
                if (sweepAngleDeg > 0)
                {
                    sweepAngleDeg = sweepOver180 - 180;
                }
                else
                {
                    sweepAngleDeg = 180 - sweepOver180;
                }
            }

            GraphicsPath path = new GraphicsPath();
            // The angles are narrowed to float for AddArc, and the rectangle corners above were
            // truncated to whole pixels by the int casts.
            path.AddArc(arcRect, (float)startAngleDeg, (float)sweepAngleDeg);
            return path;
        }
        #endregion
    }
}
