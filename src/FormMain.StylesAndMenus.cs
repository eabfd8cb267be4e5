/*
 * Renders stored drawing actions and wires up the main window's menus, toolbars, color, line and
 * fill pickers, configuration and help dialogs. Each drawing action is a Hashtable holding a mode,
 * a grid of point lists, a pen and an optional brush. It is replayed onto a Graphics, either the
 * caller's or one opened on m_DrawingBmp, by dispatching each point list to a shape-specific
 * drawing routine. The color combo boxes keep their Dictionary<int, Color> in ComboBox.Tag, so the
 * owner-draw and lookup code can map an item's ARGB integer back to a Color. A color choice
 * rebuilds the pen list in m_Pens or the brush list in m_Brushes, and both keep any pen or brush
 * that a stored action still references. Configuration flows from config.ini into a Hashtable,
 * then into fields and toolbar check states through SetConfigItemValues.
 */
using System; using System.Collections.Generic; using System.Collections; using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace SymGraph
{
    public partial class FormMain : Form
    {
        #region 图形提交显示
        /// <summary>
        /// Replays one drawing action onto g; isDrawing marks the shape still being dragged, which
        /// only controls whether measurement readouts are drawn. Points is a two-dimensional grid
        /// whose non-null cells each hold one point list, and every cell is drawn with the same
        /// mode, pen and brush. A cell with too few points for its mode draws nothing, and a mode
        /// not listed in the switch is silently skipped.
        /// </summary>
        private void DrawDrawingActionToGraphics(Hashtable drawActionInfo, ref Graphics g, Boolean isDrawing)
        {
            int drawMode = Convert.ToInt32(drawActionInfo["DrawMode"]);
            object[,] points = (object[,])drawActionInfo["Points"];
            Pen linePen = (Pen)drawActionInfo["Pen"];
            Brush fillBrush = null;
            // A missing Brush entry leaves fillBrush null, and the shape routines below then draw
            // outlines only.
            if (drawActionInfo["Brush"] != null)
            {
                fillBrush = (Brush)drawActionInfo["Brush"];
            }
            int edgesCount = 0;
            int arcType = 0;
            // Walk every cell of the grid; only cell (0,0) may carry a readout, so measurements
            // appear once however many copies are drawn.
            for (int x = 0; x < points.GetLength(0); x++)
            {
                for (int y = 0; y < points.GetLength(1); y++)
                {
                    Boolean showReadout;
                    List<Point> drawingPoints = (List<Point>)(points[x, y]);
                    if (drawingPoints != null)
                    {
                        switch (drawMode)
                        {
                            #region 直线
                            case DrawMode_Line:
                                if (drawingPoints.Count == 2)
                                {
                                    g.DrawLine(linePen, drawingPoints[0], drawingPoints[1]);
                                    // The length label is drawn only for the first copy and only
                                    // while the line is live, so committed lines carry no text.
                                    if (x == 0 && y == 0 && isDrawing)
                                    {
                                        DisplayLineLength(ref g, drawingPoints[0], drawingPoints[1]);
                                    }
                                }
                                break;
                            #endregion 直线
                            #region 多段线 折线 铅笔
                            case DrawMode_Polyline:
                            case DrawMode_Polygon:
                            case DrawMode_Pencil:
                                if (drawingPoints.Count >= 2)
                                {
                                    // Fill runs before the outline so the edge stays visible on
                                    // top of the fill; polylines and pencil strokes are never
                                    // filled even when a brush exists.
                                    if (drawMode == DrawMode_Polygon && fillBrush != null)
                                    {
                                        g.FillPolygon(fillBrush, drawingPoints.ToArray());
                                    }
                                    g.DrawLines(linePen, drawingPoints.ToArray());
                                    // The readout measures the last two points, the segment
                                    // currently being extended. The test reads the m_DrawingMode
                                    // field rather than the action's drawMode, so it follows the
                                    // mode selected on the toolbar.
                                    if (m_DrawingMode != DrawMode_Pencil && x == 0 && y == 0 && isDrawing)
                                    {
                                        DisplayLineLength(ref g, drawingPoints[drawingPoints.Count - 1], drawingPoints[drawingPoints.Count - 2]);
                                    }
                                }
                                break;
                            #endregion 多段线 折线 铅笔
                            #region 曲线
                            case DrawMode_Curve:
                                if (drawingPoints.Count >= 2)
                                {
                                    // DrawCurve needs at least two points, which the count check
                                    // ensures; curves get no readout.
                                    g.DrawCurve(linePen, drawingPoints.ToArray());
                                }
                                break;
                            #endregion 曲线
                            #region 平行线
                            case DrawMode_Parallel:
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] drawParallelPointArray = drawingPoints.ToArray();
                                    // Each helper below receives showReadout computed the same
                                    // way: true only for cell (0,0) of an action drawn with
                                    // isDrawing set.
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawParallel(ref g, linePen, ref drawParallelPointArray, showReadout);
                                    drawParallelPointArray = null;
                                }
                                break;
                            #endregion 平行线
                            #region 圆形
                            case DrawMode_Circle:
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] drawCirclePointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawCircle(ref g, linePen, fillBrush, ref drawCirclePointArray, showReadout);
                                    drawCirclePointArray = null;
                                }
                                break;
                            #endregion 圆形
                            #region 椭圆形
                            case DrawMode_Ellipse:
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] drawEllipsePointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawEllipse(ref g, linePen, fillBrush, ref drawEllipsePointArray, showReadout);
                                    drawEllipsePointArray = null;
                                }                    
                                break;
                            #endregion 椭圆形
                            #region 正多边形
                            case DrawMode_RegularPoly:
                                // EdgeCount is read per cell from the action; a value of two or
                                // less skips the shape entirely, since no polygon has fewer than
                                // three sides.
                                edgesCount = Convert.ToInt32(drawActionInfo["EdgeCount"]);
                                if (edgesCount > 2)
                                {
                                    if (drawingPoints.Count > 0)
                                    {
                                        Point[] drawPolygonPointArray = drawingPoints.ToArray();
                                        showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                        DrawRegularPolygon(ref g, linePen, fillBrush, ref drawPolygonPointArray, edgesCount, showReadout);
                                        drawPolygonPointArray = null;
                                    }
                                }
                                break;
                            #endregion 正多边形
                            #region 圆弧
                            case DrawMode_SmallArc:
                            case DrawMode_LargeArc:
                                // The arc cases pass a null brush and false for the fifth
                                // argument, so plain arcs are never filled, unlike the fan cases
                                // below which reuse DrawArc with the brush and true.
                                arcType = Convert.ToInt32(drawActionInfo["ArcType"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] drawArcPointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawArc(ref g, linePen, null, ref drawArcPointArray, arcType, false, showReadout);
                                    drawArcPointArray = null;
                                }                          
                                break;
                            #endregion 圆弧
                            #region 同心圆弧
                            case DrawMode_LargeConcentricArc:
                            case DrawMode_SmallConcentricArc:
                                arcType = Convert.ToInt32(drawActionInfo["ArcType"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] concentricalArcPointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawConcentricalArc(ref g, linePen, fillBrush, ref concentricalArcPointArray, arcType, false, showReadout);
                                    concentricalArcPointArray = null;
                                }
                                break;
                            #endregion 同心圆弧
                            #region 双圆弧 双扇形环
                            case DrawMode_DoubleCircularArc:
                            case DrawMode_DoubleCircularLargeArc:
                            case DrawMode_DoubleFanRing:
                            case DrawMode_DoubleLargeFanRing:
                                arcType = Convert.ToInt32(drawActionInfo["ArcType"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] doubleArcPointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    // One helper serves all four modes; the boolean argument is
                                    // true only for the two fan-ring modes and false for the two
                                    // double-arc modes.
                                    DrawDoubleArc(ref g, linePen, fillBrush, ref doubleArcPointArray, arcType, drawMode == DrawMode_DoubleFanRing || drawMode == DrawMode_DoubleLargeFanRing, showReadout);
                                    doubleArcPointArray = null;
                                }
                                break;
                            #endregion 双圆弧 双扇形环
                            #region 开放扇形及扇形框
                            case DrawMode_SmallFan:
                            case DrawMode_LargeFan:
                                arcType = Convert.ToInt32(drawActionInfo["ArcType"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] openedArcs = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    // Same DrawArc call as the arc cases but with the fill brush
                                    // and true, which selects the fan variant.
                                    DrawArc(ref g, linePen, fillBrush, ref openedArcs, arcType, true, showReadout);
                                    openedArcs = null;
                                }
                                break;
                            #endregion 开放扇形及扇形框
                            #region 开放同心扇形
                            case DrawMode_SmallFanRing:
                            case DrawMode_LargeFanRing:
                                arcType = Convert.ToInt32(drawActionInfo["ArcType"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] openedConcentricalFans = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawFanRing(ref g, linePen, fillBrush, ref openedConcentricalFans, arcType, showReadout);
                                    openedConcentricalFans = null;
                                }
                                break;
                            #endregion 开放同心扇形
                            #region 等腰三角形 直角三角形 凹三角形
                            case DrawMode_EqualTriangle:
                            case DrawMode_RightAngleTriangle:
                            case DrawMode_AnyTriangle:
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] trianglePointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    // The mode is passed on so DrawTriangle can tell the
                                    // isosceles, right-angle and free triangle apart from the same
                                    // point array.
                                    DrawTriangle(drawMode, ref g, linePen, fillBrush, ref trianglePointArray, showReadout);
                                    trianglePointArray = null;
                                }
                                break;
                            #endregion 等腰三角形 直角三角形 凹三角形
                            #region 外心正多边形
                            case DrawMode_RegularTriangle:
                                // EdgeCount is passed to DrawRegularPolygon as stored, without the
                                // greater-than-two check used by the regular polygon case.
                                edgesCount = Convert.ToInt32(drawActionInfo["EdgeCount"]);
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] csIncircleRegularPolygonPointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    DrawRegularPolygon(ref g, linePen, fillBrush, ref csIncircleRegularPolygonPointArray, edgesCount, showReadout);
                                    csIncircleRegularPolygonPointArray = null;
                                }
                                break;
                            #endregion 外心正多边形
                            #region 四边形
                            case DrawMode_Rectangle:
                            case DrawMode_Any4Polygon:
                            case DrawMode_Square:
                            case DrawMode_Parallel4Polygon:
                            case DrawMode_Diamond:
                            case DrawMode_AnyTrapezoidal:
                            case DrawMode_EqualTrapezoidal:
                            case DrawMode_RightAngleTrapezoidal:
                                if (drawingPoints.Count > 0)
                                {
                                    Point[] fourEdgePolygonPointArray = drawingPoints.ToArray();
                                    showReadout = (x == 0 && y == 0 && isDrawing ? true : false);
                                    // All eight quadrilateral modes share one helper, which
                                    // receives drawMode to choose the shape rule.
                                    Draw4EdgePolygon(drawMode, ref g, linePen, fillBrush, ref fourEdgePolygonPointArray, showReadout);
                                    fourEdgePolygonPointArray = null;
                                }
                                break;
                                #endregion 四边形
                        }                     
                    }
                }
            }
        }      
        #endregion 图形提交显示

        /// <summary>
        /// Commits an action to the off-screen bitmap m_DrawingBmp by opening a Graphics on it,
        /// replaying the action, and disposing the Graphics so the bitmap is released for the next
        /// draw.
        /// </summary>
        private void DrawDrawingActionToDrawingBmp(Hashtable drawActionInfo, Boolean isDynamicallyDrawing)
        {
            Graphics g = Graphics.FromImage(m_DrawingBmp);
            DrawDrawingActionToGraphics(drawActionInfo, ref g, isDynamicallyDrawing);
            g.Dispose();
            g = null;
        }

        /// <summary>
        /// Handles the buttons that pick how centre-direction copies are arranged; the mode number
        /// comes from the button's Tag and its display name from its tooltip.
        /// </summary>
        private void onSelectCenterArrayMode(object sender, EventArgs e)
        {
            // Switching is ignored while a shape is being drawn, so the arrangement cannot change
            // mid-stroke.
            if (m_bDrawingFlag)
            {
                return;
            }
            ToolStripButton optionBtn = (ToolStripButton)(sender);
            int arrayMode = Convert.ToInt32(optionBtn.Tag);
            // The helper is given the first and last arrangement constants, so only buttons in
            // that range are unchecked before the clicked one is checked, giving radio-button
            // behaviour.
            ClearToolStripButtonCheckedStatus(toolMainBar, CenterArrayMode_GraduallyReduce, CenterArrayMode_ParallellyMove);
            optionBtn.CheckState = CheckState.Checked;
            m_CenterArrayMode = arrayMode;
            m_CenterArrayModeName = optionBtn.ToolTipText;
            statusLabelArrayMode.Text = "中心方向排列方式：" + m_CenterArrayModeName;
        }

        #region 菜单、工具栏新建
        /// <summary>
        /// Starts a blank graph of the given pixel size: the size fields are set before the canvas
        /// and drawing bitmap are rebuilt, then the action history is cleared and the canvas
        /// re-centred.
        /// </summary>
        public void NewGraph(int width, int height)
        {
            m_CanvasWidth = width; m_CanvasHeight = height;
            InitCanvasAndDrawingBmp();
            ClearDrawingActionList();
            MoveCanvasToCenter();
            // The new graph is marked unsaved with no file name, and the title loses any file name
            // shown before.
            m_CurrentGraphSaved = false;
            m_CurrentSavedFileName = "";
            this.Text = m_MainWinTitle;
        }
        #endregion 菜单、工具栏新建

        #region 菜单、工具栏打开
        private void toolBtnOpen_Click(object sender, EventArgs e)
        {
        }
        #endregion 菜单、工具栏打开

        #region 菜单、工具栏新建图形
        private void toolBtnNewGraph_Click(object sender, EventArgs e)
        {
            NewGraph();
        } 

        /// <summary>
        /// Prompts for the new graph's size only after handling unsaved work: Yes saves first, No
        /// discards, and Cancel returns without opening the dialog.
        /// </summary>
        private void NewGraph()
        {
            DialogResult result;
            // 如果目前的图形已经编辑过，则提示保存
            if (m_CurrentGraphEdited == true)
            {
                result = MessageBox.Show("当前图形尚未保存，是否要保存？", 
                    "保存图形", 
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // SaveGraph(false) is the plain save path; the save-as handlers below pass
                    // true instead.
                    SaveGraph(false);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The dialog is given this form so it can act on it; nothing here reads its result.
            NewGraphForm newForm = new NewGraphForm(this);
            newForm.ShowDialog();
        }
        #endregion 菜单、工具栏新建图形

        #region 菜单、工具栏撤销
        private void toolBtnUndo_Click(object sender, EventArgs e)
        {
            UndoCurrentDrawingAction();         
        }
        #endregion 菜单、工具栏撤销

        #region 菜单、工具栏重做
        private void toolBtnRedo_Click(object sender, EventArgs e)
        {
            RedoCurrentDrawingAction();
        }
        #endregion 菜单、工具栏重做

        #region 菜单、工具栏保存图形
        private void toolBtnSaveGraph_Click(object sender, EventArgs e)
        {
            SaveGraph(false);
        }
        #endregion 菜单、工具栏保存图形

        #region 菜单、工具栏图形另存为
        private void toolBtnSaveAs_Click(object sender, EventArgs e)
        {
            SaveGraph(true);
        }
        #endregion 菜单、工具栏图形另存为

        /// <summary>
        /// Sets up the window on first load: centres the canvas, fills the three color pickers, and
        /// brings the save, undo and redo controls and the snap status labels into line with the
        /// current fields.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            MoveCanvasToCenter();
            //配置各个颜色下拉框
            int[] stepValues = { 0, 63, 127, 191, 255 };
            // Both arrays give five levels per channel, so each picker receives 5 x 5 x 5 = 125
            // colors. The background picker walks the levels from 255 down, so its colors are
            // generated from the light end first.
            int[] reverseStepValues = { 255, 191, 127, 63, 0 };
            InitColorComboBox(this.toolCBLineColor, m_LineColors, stepValues);
            InitColorComboBox(this.toolCBForeColor, m_ForeColors, stepValues);
            InitColorComboBox(this.toolCBBackColor, m_BackColors, reverseStepValues);

            SetSaveBtnEnabled();

            // Nothing has been drawn yet, so undo and redo start disabled in both the menu and the
            // toolbar.
            toolEditMenuUndo.Enabled = false;
            toolEditMenuRedo.Enabled = false;
            toolBtnUndo.Enabled = false;
            toolBtnRedo.Enabled = false;
            if (m_SnapAxis)
            {
                this.statusLabelSnapAxis.Text = "坐标轴捕捉";
            }
            else
            {
                this.statusLabelSnapAxis.Text = "";
            }
            if (m_SnapBackgroundGrid)
            {
                this.statusLabelSnapGrid.Text = "背景网格捕捉";
            }
            else
            {
                this.statusLabelSnapGrid.Text = "";
            }
        }

        /// <summary>
        /// Keeps the edge-count box to digits, '.' and backspace ('\x8'); any other key press is
        /// marked handled so it never reaches the text.
        /// </summary>
        private void toolCBEdgeCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入“0-9”及"."及backspace键
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == '\x8') && !(e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as the edge-count box: digits, '.' and backspace only.
        /// </summary>
        private void toolCBSymCount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == '\x8') && !(e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter again, for the second count box.
        /// </summary>
        private void toolCBSymCount2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == '\x8') && !(e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replays a stored fill action by flood-filling m_DrawingBmp from StartPoint with
        /// FillColor. The wait cursor is shown during the fill and the previous cursor is put back
        /// in the finally block, whether the fill completes or throws.
        /// </summary>
        private void ExecuteFillColorActionToDrawingBmp(Hashtable fillColorActionInfo)
        {
            Point startPoint = (Point)fillColorActionInfo["StartPoint"];
            Color fillColor = (Color)fillColorActionInfo["FillColor"];
            Cursor saveCursor = pbCanvas.Cursor;
            try
            {
                pbCanvas.Cursor = Cursors.WaitCursor;
                BmpFillColor(ref m_DrawingBmp, startPoint, fillColor);
            }
            catch (Exception)
            {
            }
            finally
            {
                pbCanvas.Cursor = saveCursor;
            }
        }

        /// <summary>
        /// Fills a color picker with every combination of the step values, adding each color to
        /// colorList keyed by its ToArgb value. With five steps, R=0 and G=0 yield five colors as B
        /// runs 0, 63, 127, 191, 255, and the full set is 125.
        /// </summary>
        private void InitColorComboBox(ToolStripComboBox box, Dictionary<int, Color> colorList, int[] colorStep)
        {
            box.Items.Clear();
            Color objColor;
            foreach (int R in colorStep)
            {
                foreach (int G in colorStep)
                {
                    foreach (int B in colorStep)
                    {
                        objColor = Color.FromArgb(R, G, B);
                        // Dictionary.Add throws on an existing key, so colorList is expected to
                        // start without these colors.
                        colorList.Add(objColor.ToArgb(), objColor);
                    }
                }
            }
            // Item 0 is the placeholder 0, drawn as the custom-color entry. Colors made by
            // FromArgb(R, G, B) are fully opaque, so their ToArgb value is never 0 and cannot
            // collide with it.
            box.Items.Add(0);
            foreach (int colorValue in colorList.Keys)
            {
                box.Items.Add(colorValue);
            }
            // The dictionary is kept in ComboBox.Tag so the draw, lookup and add methods can reach
            // it from the combo box alone.
            box.ComboBox.Tag = colorList;
            // Index 1 selects the first real color, skipping the custom entry.
            box.SelectedIndex = 1; 
            box.ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            box.ComboBox.DrawItem += new DrawItemEventHandler(ColorComboBoxDrawItem);
            box.Focus();       
        }

        /// <summary>
        /// Owner-draws one color picker item: index 0 shows the custom-color text, and any other
        /// item shows a swatch of its color inset by one pixel inside the item bounds.
        /// </summary>
        private void ColorComboBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            Dictionary<int, Color> colorList = (Dictionary<int, Color>)box.Tag;
            int colorValue;            
            if (e.Index == 0)
            {
                colorValue = 0;
            }
            else 
            {
                // Items store the ARGB integer, which is used as the key into the Tag dictionary.
                colorValue = Convert.ToInt32(box.Items[e.Index]);
            } 
            e.DrawBackground();
            Rectangle rect = e.Bounds;
            float x = rect.X + 1;
            float y = rect.Y + 2;
            if (colorValue == 0)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                e.Graphics.DrawString("自定义...", this.Font, Brushes.Black, x, y, format);
                format.Dispose();
            }
            else
            {
                Color objColor = colorList[colorValue];
                rect.Inflate(-1, -1);
                SolidBrush brush = new SolidBrush(objColor);
                e.Graphics.FillRectangle(brush, rect);
                brush.Dispose();
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Returns the picker's selected color, falling back to black when nothing is selected
        /// (index below 0).
        /// </summary>
        private Color GetSelectedColor(ToolStripComboBox box)
        {
            int index = box.SelectedIndex;
            Dictionary<int, Color> colorList = (Dictionary<int, Color>)(box.ComboBox.Tag);
            int selectedColorValue;
            Color objColor = Color.Black;
            if (index >= 0)
            {
                selectedColorValue = Convert.ToInt32(box.Items[index]);
                objColor = colorList[selectedColorValue];
            }
            return objColor;
        }

        /// <summary>
        /// Adds a color chosen in the dialog, placing it at index 1 just after the custom entry so
        /// recent picks appear first. A color already in the dictionary is left where it is, and
        /// nothing is added.
        /// </summary>
        private void AddOneColorToColorComboBox(ToolStripComboBox box, Color newColor, Dictionary<int, Color> colorList)
        {
            int colorValue = newColor.ToArgb();
            if (!colorList.Keys.Contains(colorValue))
            {
                colorList.Add(colorValue, newColor);
                box.Items.Insert(1, colorValue);
            }
        }

        private void LineColorComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox lineColorCombobox = (ToolStripComboBox)(sender);
            ColorComboBoxSelectedIndexChanged(lineColorCombobox, "line");
        }

        private void BrushColorComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox box = (ToolStripComboBox)(sender);
            ColorComboBoxSelectedIndexChanged(box, "brush");
        }

        /// <summary>
        /// Shared handler for color picker changes. Choosing item 0 opens the color dialog, then
        /// selects the color the dialog holds after closing, whether newly inserted or already
        /// listed.
        /// </summary>
        private void ColorComboBoxSelectedIndexChanged(ToolStripComboBox cbBox, string type)
        {
            Dictionary<int, Color> colorList = (Dictionary<int, Color>)cbBox.ComboBox.Tag;
            if (cbBox.SelectedIndex == 0)
            {
                colorSelectDlg.ShowDialog();

                AddOneColorToColorComboBox(cbBox, colorSelectDlg.Color, colorList);
                // Setting SelectedIndex here raises the change event again with a non-zero index,
                // which rebuilds the dependent list once more.
                cbBox.SelectedIndex = cbBox.Items.IndexOf(colorSelectDlg.Color.ToArgb());
            }
            // A line color change rebuilds the pens for the new color, and a fore or back color
            // change rebuilds the fill brushes.
            if (type == "line")
            {
                InitLineStyleComboBox(toolCBLineStyle);
            }
            else if (type == "brush")
            {
                InitBrushComboBox(toolCBBrushStyle);
            }
        }

        /// <summary>
        /// Rebuilds pens of widths 1 to 5 in the selected line color and lists their widths as the
        /// items. The current selection is restored by index.
        /// </summary>
        private void InitLineStyleComboBox(ToolStripComboBox box)
        {
            int index = box.SelectedIndex;
            box.Items.Clear();

            Color lineColor = GetSelectedColor(toolCBLineColor);
            for (int penWidth = 1; penWidth <= 5; penWidth++)
            {
                // The count test assumes m_Pens holds exactly keys 1 to Count. For example, with
                // three pens, widths 1 to 3 are replaced and widths 4 and 5 are added.
                if (m_Pens.Count >= penWidth)
                {
                    Pen objPen = m_Pens[penWidth];
                    Boolean objPenExisted = false;
                    // An old pen is disposed only when no stored drawing action refers to the same
                    // pen, because those actions are redrawn later with their own pen.
                    foreach (Hashtable drawActionInfo in m_DrawingActions)
                    {
                        Pen existedPen = (Pen)drawActionInfo["Pen"];
                        if (objPen.Equals(existedPen))
                        {
                            objPenExisted = true;
                            break;
                        }
                    }
                    if (!objPenExisted)
                    {
                        objPen.Dispose();
                        objPen = null;
                    }
                    objPen = new Pen(lineColor, penWidth);
                    m_Pens[penWidth] = objPen;
                }
                else
                {
                    Pen objPen = new Pen(lineColor, penWidth);
                    m_Pens.Add(penWidth, objPen);
                }
            }
            foreach (int key in m_Pens.Keys)
            {
                box.Items.Add(key);
            }
            // When something was already selected the method returns early, so the owner-draw mode
            // and DrawItem handler are set up only on a call with nothing selected; this keeps the
            // handler from being attached again on each rebuild.
            if (index >= 0)
            {
                box.SelectedIndex = index;
                return;
            }
            box.SelectedIndex = 0;
            box.ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            box.ComboBox.DrawItem += new DrawItemEventHandler(LineStyleComboBoxDrawItem);
            box.Focus();
        }

        /// <summary>
        /// Draws a horizontal line with the item's pen across the item, one pixel in from each
        /// side. With bounds X=0, Y=20, Width=100, Height=16, the line runs from (1,28) to (99,28).
        /// </summary>
        private void LineStyleComboBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                ComboBox box = (ComboBox)sender;
                int penLineWidth = Convert.ToInt32(box.Items[e.Index]);
                Pen objPen = m_Pens[penLineWidth];
                e.DrawBackground();
                Rectangle rect = e.Bounds;            
                int x = rect.X + 1;
                int y = rect.Y + rect.Height/2;
                int x2 = x + rect.Width - 2;
                int y2 = y;
                e.Graphics.DrawLine(objPen, x, y, x2, y2);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// The selected item is the pen width, which is also the key into m_Pens.
        /// </summary>
        private Pen GetSelectedLineStyle()
        {
            int lineWidth = Convert.ToInt32(this.toolCBLineStyle.SelectedItem);
            Pen selectedPen = m_Pens[lineWidth];
            return selectedPen;
        }

        /// <summary>
        /// Rebuilds the fill brush list for the current fore and back colors. Brushes whose keys
        /// are in m_CustomizedBrushKeys are kept; all others are removed and replaced with fresh
        /// hatch brushes and one solid brush.
        /// </summary>
        private void InitBrushComboBox(ToolStripComboBox box)
        {
            int index = box.SelectedIndex;
            box.Items.Clear();

            Brush oldBrush;
            Boolean brushExisted;
            List<int> removedHatchBrushKeys = new List<int>();
            foreach (int key in m_Brushes.Keys)
            {
                if (!m_CustomizedBrushKeys.Contains(key))
                {
                    oldBrush = m_Brushes[key];
                    brushExisted = false;
                    // As with pens, a brush is disposed only if no stored action still refers to
                    // it; an action with a null Brush never matches.
                    foreach (Hashtable drawActionInfo in m_DrawingActions)
                    {
                        Brush existedBrush = (Brush)drawActionInfo["Brush"];
                        if (oldBrush.Equals(existedBrush))
                        {
                            brushExisted = true;
                            break;
                        }
                    }
                    if (!brushExisted)
                    {
                        oldBrush.Dispose();
                        oldBrush = null;
                    }
                    // Keys are collected and removed after the loop, because removing from a
                    // Dictionary while enumerating it throws InvalidOperationException.
                    removedHatchBrushKeys.Add(key);
                }
            }
            foreach(int removedHatchBrushKey in removedHatchBrushKeys)
            {
                m_Brushes.Remove(removedHatchBrushKey);
            }

            Color selectedForeColor = GetSelectedColor(toolCBForeColor);
            Color selectedBackColor = GetSelectedColor(toolCBBackColor);
            int hatchBrushKey = 0;

            // Each HatchStyle value gets the next key from 1 upward, in the fore and back colors.
            // The solid fore-color brush then takes the key after the last hatch brush.
            foreach (HatchStyle objHatchStyle in Enum.GetValues(typeof(HatchStyle)))
            {
                m_Brushes.Add(++hatchBrushKey,
                    new HatchBrush(objHatchStyle, 
                        selectedForeColor, 
                        selectedBackColor)
                    );
            }
            m_Brushes.Add(++hatchBrushKey,new SolidBrush(selectedForeColor));
            foreach(int key in m_Brushes.Keys)
            {
                box.Items.Add(key);
            }

            // Same early return as the line list: the owner-draw setup runs only when nothing was
            // selected before the rebuild.
            if (index >= 0)
            {
                box.SelectedIndex = index;
                return;
            }
            box.SelectedIndex = 0;
            box.ComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            box.ComboBox.DrawItem += new DrawItemEventHandler(BrushStyleComboBoxDrawItem);
            box.Focus();
        }

        /// <summary>
        /// Draws each brush entry as a filled swatch inset one pixel inside the item bounds.
        /// </summary>
        private void BrushStyleComboBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                ComboBox box = (ComboBox)sender;
                int brushKey = Convert.ToInt32(box.Items[e.Index]);
                Brush objBrush = m_Brushes[brushKey];
                e.DrawBackground();
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);
                e.Graphics.FillRectangle(objBrush, rect);
                e.DrawFocusRectangle();
            }
        }

        private Brush GetSelectedBrushStyle()
        {
            int brushKey = Convert.ToInt32(this.toolCBBrushStyle.SelectedItem);
            Brush selectedBrush = m_Brushes[brushKey];
            return selectedBrush;
        }

        /// <summary>
        /// Toggles grid visibility. Hiding the grid disables grid snapping and keeps the snap
        /// button's checked state in its Tag; showing the grid restores that state.
        /// </summary>
        private void toolBtnBkGridVisible_Click(object sender, EventArgs e)
        {
            toolBtnBkGridVisible.Checked = !toolBtnBkGridVisible.Checked;
            this.m_bDisplayGrid = toolBtnBkGridVisible.Checked;
            if (toolBtnBkGridVisible.Checked)
            {
                toolBtnSnapBkGrid.Enabled = true;
                // The cast requires Tag to already hold a Boolean, which the hide branch here or
                // SetConfigItemValues stores.
                toolBtnSnapBkGrid.Checked = (Boolean)toolBtnSnapBkGrid.Tag;
            }
            else
            {
                toolBtnSnapBkGrid.Enabled = false;
                toolBtnSnapBkGrid.Tag = toolBtnSnapBkGrid.Checked;
                toolBtnSnapBkGrid.Checked = false;
            }
            // The snap field always follows the button, so snapping is off whenever the grid is
            // hidden.
            m_SnapBackgroundGrid = toolBtnSnapBkGrid.Checked;
            if (m_SnapBackgroundGrid)
            {
                this.statusLabelSnapGrid.Text = "背景网格捕捉";
            }
            else
            {
                this.statusLabelSnapGrid.Text = "";
            }
            // The canvas is cleared and repainted from the drawing bitmap so the grid appears or
            // vanishes at once.
            this.ClearCanvasBmp();
            this.DisplayDrawingBmpToCanvas();
        }

        /// <summary>
        /// Toggles snapping to the axes and keeps the status bar text in step with the new state.
        /// </summary>
        private void toolBtnSnapAxis_Click(object sender, EventArgs e)
        {
            toolBtnSnapAxis.Checked = !toolBtnSnapAxis.Checked;
            this.m_SnapAxis = toolBtnSnapAxis.Checked;
            if (this.m_SnapAxis)
            {
                statusLabelSnapAxis.Text = "坐标轴捕捉";
            }
            else
            {
                statusLabelSnapAxis.Text = "";
            }
        }

        /// <summary>
        /// Toggles grid snapping; the button can be clicked only while the grid is visible, since
        /// hiding the grid disables it.
        /// </summary>
        private void toolBtnSnapBkGrid_Click(object sender, EventArgs e)
        {
            toolBtnSnapBkGrid.Checked = !toolBtnSnapBkGrid.Checked;
            this.m_SnapBackgroundGrid = toolBtnSnapBkGrid.Checked;
            if (this.m_SnapBackgroundGrid)
            {
                statusLabelSnapGrid.Text = "背景网格捕捉";
            }
            else
            {
                statusLabelSnapGrid.Text = "";
            }
        }

        private void toolBtnCopySelection_Click(object sender, EventArgs e)
        {
            CopyGraph();          
        }

        /// <summary>
        /// Puts the bitmap returned by GetDrawingBmpForSave on the clipboard, so a copy carries the
        /// same content as a saved image.
        /// </summary>
        private void CopyGraph()
        {
            Bitmap bmpImg = GetDrawingBmpForSave();            
            Clipboard.SetDataObject(bmpImg);
        }

        /// <summary>
        /// When the graph has unsaved edits, Cancel keeps the window open by setting e.Cancel, Yes
        /// saves before closing, and No closes without saving.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_CurrentGraphEdited)
            {
                DialogResult result = MessageBox.Show("是否要保存当前图形？", 
                    "保存图形", 
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    SaveGraph(false);
                }
            }
        }

        private void toolFileMenuNew_Click(object sender, EventArgs e)
        {
            NewGraph();
        }       

        private void toolFileMenuSave_Click(object sender, EventArgs e)
        {
            SaveGraph(false);
        }

        private void toolFileMenuSaveAs_Click(object sender, EventArgs e)
        {
            SaveGraph(true);
        }

        private void toolFileMenuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolEditMenuUndo_Click(object sender, EventArgs e)
        {
            UndoCurrentDrawingAction();
        }

        private void toolEditMenuRedo_Click(object sender, EventArgs e)
        {
            RedoCurrentDrawingAction();
        }

        private void toolEditMenuCopy_Click(object sender, EventArgs e)
        {
            CopyGraph();
        }

        /// <summary>
        /// Each View menu item flips its own check mark and shows or hides the matching bar to
        /// match it.
        /// </summary>
        private void toolViewMenuStandardToolBar_Click(object sender, EventArgs e)
        {
            toolViewMenuStandardToolBar.Checked = !toolViewMenuStandardToolBar.Checked; 
            toolStripBasic.Visible = toolViewMenuStandardToolBar.Checked;
        }

        private void toolViewMenuStyleToolBar_Click(object sender, EventArgs e)
        {
            toolViewMenuStyleToolBar.Checked = !toolViewMenuStyleToolBar.Checked; 
            toolStyleBar.Visible = toolViewMenuStyleToolBar.Checked;
        }

        private void toolViewMenuCanvasSetting_Click(object sender, EventArgs e)
        {
            toolViewMenuCanvasSetting.Checked = !toolViewMenuCanvasSetting.Checked;
            toolViewControl.Visible = toolViewMenuCanvasSetting.Checked;
        }

        private void toolViewMenuDrawingModeToolBar_Click(object sender, EventArgs e)
        {
            toolViewMenuDrawingModeToolBar.Checked = !toolViewMenuDrawingModeToolBar.Checked;
            toolMainBar.Visible = toolViewMenuDrawingModeToolBar.Checked;
        }

        private void toolViewMenuStatusToolBar_Click(object sender, EventArgs e)
        {
            toolViewMenuStatusToolBar.Checked = !toolViewMenuStatusToolBar.Checked; 
            statusStrip1.Visible = toolViewMenuStatusToolBar.Checked;
        }

        private void toolToolMenuConfig_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared m_ConfigItems table by reference, so changes it makes
            // are visible through that field.
            FormConfig configForm = new FormConfig(this, ref m_ConfigItems);
            configForm.ShowDialog();
        }

        /// <summary>
        /// Applies a table of configuration values to fields, then syncs the grid and snap buttons
        /// and status labels. Keys are matched case-insensitively and unknown keys are ignored.
        /// </summary>
        public void SetConfigItemValues(ref Hashtable configItems, Boolean redraw)
        {
            foreach (string configItem in configItems.Keys)
            {
                string configItemValue = configItems[configItem].ToString();
                switch (configItem.ToUpper())
                {
                    // A flag is true only for the text "TRUE" in any letter case; any other value,
                    // including "1" or "yes", gives false.
                    case "DISPLAYBGGRID": m_bDisplayGrid = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "DISPLAYAXIS": m_bDisplayAxis = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    // Numeric entries go through Convert.ToInt32 or float.Parse, which throw
                    // FormatException on malformed text; nothing here catches it, so later keys
                    // would not be applied.
                    case "BGGRIDWIDTH": m_BackgroundGridWidth =Convert.ToInt32(configItemValue); break;
                    case "BGGRIDLINEWIDTH": m_BackgroundGridLineWidth = Convert.ToInt32(configItemValue); break;
                    case "AXISLINEWIDTH": m_BackgroundAxisLineWidth = Convert.ToInt32(configItemValue); break;
                    // Color entries use the "r,g,b" form parsed by GetColorFromString, e.g.
                    // BGCOLOR=255,255,255.
                    case "BGCOLOR": m_BackgroundColor = GetColorFromString(configItemValue); break;
                    case "BGGRIDLINECOLOR": m_BackgroundGridColor = GetColorFromString(configItemValue); break;
                    case "AXISLINECOLOR": m_BackgroundAxisColor = GetColorFromString(configItemValue); break;
                    case "BGGRIDWORLDUNIT": m_GridWorldUnit = configItemValue; break;
                    case "BGGRIDWORLDWIDTH": m_GridWorldWidth = float.Parse(configItemValue); break;
                    case "SNAPPIXELDIST": m_SnapPixelDist = Convert.ToInt32(configItemValue); break;
                    case "SNAPBGGRID": m_SnapBackgroundGrid = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "SNAPAXIS": m_SnapAxis = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "DISPLAYMOUSECROSS": m_IsDisplayMouseCross = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "MOUSECROSSCOLOR": m_MouseCrossColor = GetColorFromString(configItemValue); break;
                    case "SAVEBGCOLOR": m_SaveBackgroundColor = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "SAVEBGGRID": m_SaveBackgroundGrid = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                    case "SAVEAXIS": m_SaveAxis = (configItemValue.ToUpper() == "TRUE" ? true : false); break;
                }
            }
            if (m_bDisplayGrid)
            {
                this.toolBtnBkGridVisible.Checked = true;
                if (m_SnapBackgroundGrid)
                {
                    this.toolBtnSnapBkGrid.Checked = true;
                    this.statusLabelSnapGrid.Text = "背景网格捕捉";
                }
                else
                {
                    this.toolBtnSnapBkGrid.Checked = false;
                    statusLabelSnapGrid.Text = "";
                }
            }
            else
            {
                this.toolBtnBkGridVisible.Checked = false;
                this.toolBtnSnapBkGrid.Checked = false;
                this.toolBtnSnapBkGrid.Tag = this.toolBtnSnapBkGrid.Checked;
            }
            if (this.m_SnapAxis)
            {
                this.toolBtnSnapAxis.Checked = true;
                this.statusLabelSnapAxis.Text = "坐标轴捕捉";
            }
            else
            {
                this.toolBtnSnapAxis.Checked = false;
                this.statusLabelSnapAxis.Text = "";
            }
            // Only when redraw is true is the canvas rebuilt, so callers can apply settings
            // without a repaint.
            if (redraw)
            {
                this.ClearCanvasBmp();
                this.DisplayDrawingBmpToCanvas();
            }
        }

        /// <summary>
        /// Parses "r,g,b" into an opaque color: "12,34,56" gives RGB(12,34,56). Any text without
        /// exactly three comma-separated parts, such as "12,34", gives White. A part outside 0 to
        /// 255 makes Color.FromArgb throw ArgumentException.
        /// </summary>
        private Color GetColorFromString(string colorString)
        {
            char[] splitChar = { ',' };
            string[] strColor = colorString.Split(splitChar);
            Color objColor = Color.White;
            if (strColor.Length == 3)
            {
                int red = Convert.ToInt32(strColor[0]);
                int green = Convert.ToInt32(strColor[1]);
                int blue = Convert.ToInt32(strColor[2]);
                objColor = Color.FromArgb(red, green, blue);
            }
            return objColor;
        }

        /// <summary>
        /// Loads config.ini from the application folder into configItems as key=value pairs,
        /// trimming both sides. The reader is opened before the table is cleared, so a missing file
        /// throws out of this method and leaves the existing entries untouched.
        /// </summary>
        public void ReadConfigItemsFromIniFile(ref Hashtable configItems)
        {
            string initFilePath = Application.StartupPath + "\\config.ini";
            char[] splitChar = { '=' };
            StreamReader file = new StreamReader(initFilePath, Encoding.Default);
            configItems.Clear();
            try
            {
                string rowContent, configItem, configItemValue;
                while ((rowContent = file.ReadLine()) != null)
                {
                    rowContent = rowContent.Trim();
                    if (rowContent == "")
                    {
                        continue;
                    }
                    // Only lines with exactly one '=' are kept. "A=B=C" splits into three parts
                    // and is dropped, as is a line with no '=' such as a section header.
                    string[] configItemInfo = rowContent.Split(splitChar);
                    if (configItemInfo.Length == 2)
                    {
                        configItem = configItemInfo[0].Trim();
                        configItemValue = configItemInfo[1].Trim();
                        // The indexer overwrites, so when a key repeats, the later line wins.
                        configItems[configItem] = configItemValue;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                file.Close();
            }
        }

        #region 关于
        private void toolHelpMenuAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutBox = new AboutForm();
            aboutBox.ShowDialog();
            aboutBox = null;
        }
        #endregion 关于

        #region 获取注册码
        private void toolHelpMenuGetRegCode_Click(object sender, EventArgs e)
        {
            ApplyRegCodeForm applyForm = new ApplyRegCodeForm();
            applyForm.ShowDialog();
            applyForm = null;
        }
        #endregion 获取注册码

        /// <summary>
        /// Runs after the form first appears. The canvas is then shown, painted from the drawing
        /// bitmap, and the new-version tip is displayed.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The canvas is only made visible once the form is shown. Its handle was made while
            // it was hidden, which Mono never maps: it is added again for a new one.
            panelCanvas.Controls.Remove(pbCanvas);
            panelCanvas.Controls.Add(pbCanvas);
            pbCanvas.Visible = true;
            DisplayDrawingBmpToCanvas();
            DisplayNewVersionTip();
        }

        #region 注册软件
        private void toolHelpMenuRegSoftware_Click(object sender, EventArgs e)
        {
            RegisterSoftwareForm regForm = new RegisterSoftwareForm();
            regForm.ShowDialog();
            regForm = null;
        }

        /// <summary>
        /// Reports whether a stored registration code passes both checks. An empty stored code
        /// returns false without creating a SoftwareRegister; otherwise both checks run, and the
        /// result is true only when both pass.
        /// </summary>
        private Boolean SoftwareIsRegitered()
        {
            Boolean isRegistered = true;
            string regCode = Program.GetProductRegisterKeyValue(SymGraph.Properties.Resources.RegKeyName_RegCode);
            if (regCode == "")
            {
                isRegistered = false;
                return isRegistered;
            }
            SoftwareRegister register = new SoftwareRegister();
            Boolean codeValid = register.VelifyRegCodeValidity(regCode);
            Boolean codeCorrect = register.VerifyRegCodeCorrect(regCode);
            // If the validity check fails the result is false whatever the correctness check
            // returned; otherwise the correctness check decides.
            isRegistered = (codeValid ? codeCorrect : false);
            return isRegistered;
        }
        #endregion 注册软件
    }
}
