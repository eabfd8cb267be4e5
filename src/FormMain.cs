/*
 * Holds the main window's drawing state and the undo and redo history of a layered canvas. The
 * integer mode constants select the current tool, symmetry, layout and array modes. The
 * constructor first reads and applies configuration, then builds two bitmaps: m_CanvasBmp, filled
 * with the background colour, and m_DrawingBmp, a drawing layer whose white pixels are made
 * transparent. DisplayDrawingBmpToCanvas merges the drawing layer and the background grid onto the
 * canvas bitmap and shows the result in pbCanvas. Each recorded step is a Hashtable in
 * m_DrawingActions, and m_CurrentDrawingActionID marks the last applied one. Undo clears both
 * bitmaps and replays from the latest Clear action, redo applies one action on top, and adding an
 * action first discards any undone ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SymGraph
{
    public partial class FormMain : Form
    {
        //---------------------------------------
        //draw mode define  绘图模式定义
        const int DrawMode_Pointer=200;//指针选择模式
        const int DrawMode_Point=201;//点模式
        const int DrawMode_Line=202;//直线段模式
        const int DrawMode_Polyline=203;//任意折线模式
        const int DrawMode_Curve=204; //曲线模式
        const int DrawMode_Rectangle=205;//矩形模式
        const int DrawMode_Polygon=206;//多边形模式
        const int DrawMode_Ellipse = 207;//椭圆模式
        const int DrawMode_Orth1=208;//坐标系模式
        const int DrawMode_Orth2=209;//坐标系变化模式
        const int DrawMode_SmallArc=210;//劣弧模式
        const int DrawMode_LargeArc=211;//优弧模式
        const int DrawMode_Pentagon=212;//五边形模式
        const int DrawMode_Hexagon=213; //六边形模式
        const int DrawMode_Circle=215;//圆形模式
        const int DrawMode_Pencil=216;//铅笔挥洒模式
        const int DrawMode_SmallFan=217;//小扇形模式
        const int DrawMode_LargeFan=218;//大扇形模式
        const int DrawMode_RegularPoly=219;//正多边形模式
        const int DrawMode_Parallel=220;//平行线条模式
        const int DrawMode_Triangle=221;//三角形模式
        const int DrawMode_AnyTriangle=222;//任意三角形模式
        const int DrawMode_RegularTriangle=223;//正三角形模式
        const int DrawMode_EqualTriangle=224;//等腰三角形模式
        const int DrawMode_RightAngleTriangle=225;//直角三角形模式
        const int DrawMode_4Polygon=226;//四边形模式
        const int DrawMode_Any4Polygon=227;//任意四边形模式
        const int DrawMode_Square=228;//正方形模式
        const int DrawMode_Parallel4Polygon=229;//平行四边形模式
        const int DrawMode_Diamond=230;//菱形模式
        const int DrawMode_AnyTrapezoidal=231;//任意梯形模式
        const int DrawMode_EqualTrapezoidal=232;//等腰梯形模式
        const int DrawMode_RightAngleTrapezoidal=233;//直角梯形模式
        const int DrawMode_CircularArc=234;//圆弧模式
        const int DrawMode_SmallConcentricArc=235;//小同心弧模式
        const int DrawMode_LargeConcentricArc=236;//大同心弧模式
        const int DrawMode_DoubleCircularArc=237;//双圆弧
        const int DrawMode_FanRing=238; //扇形环
        const int DrawMode_SmallFanRing=239;//小扇形环
        const int DrawMode_LargeFanRing=240;//大扇形环
        const int DrawMode_DoubleFanRing=241; //双扇形环
        const int DrawMode_DoubleCircularLargeArc = 242;//双大圆弧
        const int DrawMode_DoubleLargeFanRing = 243;//双大扇形环

        const int DrawMode_Erasure=250;//橡皮擦模式
        const int DrawMode_Clear=251;//清除全部模式
        const int DrawMode_FillColor=252;//区域填充模式
        const int DrawMode_DeleteSelected = 253;//删除选定的目标物体模式
        const int DrawMode_RectSelect = 354;//矩形选择模式

        /// <summary>
        /// Holds one of the DrawMode_ constants above; they are plain ints, so a mode is recognised
        /// only by its distinct value.
        /// </summary>
        private int m_DrawingMode;//绘图模式
        //---------------------------------
        //symmetry mode define  对称绘图模式
        const int SymMode_Horizon=301;//水平对称模式
        const int SymMode_Vertical=302;//垂直对称模式
        const int SymMode_Original=303; //原点对称模式
        const int SymMode_Grid = 304;//网格模式
        const int SymMode_RadialRing = 305;//辐射环模式
        const int SymMode_HGridSym = 306;//水平网格对称
        const int SymMode_HRRSym = 307;//水平辐射对称
        const int SymMode_VGridSym = 308;//垂直网格对称
        const int SymMode_VRRSym=309;//垂直辐射对称
        const int SymMode_OGridSym=310;//原点网格对称
        const int SymMode_ORRSym=311;//原点辐射对称

        /// <summary>
        /// Holds one of the SymMode_ constants, kept in a separate numeric range from the drawing
        /// modes.
        /// </summary>
        private int m_SymMode;//对称绘图模式
        //---------------------------------
        //layout mode define 空间中子图形布局模式
        const int LayoutMode_UpRightGrid=401; //第一象限网格模式
        const int LayoutMode_DownLeftGrid=402;//第三象限网格模式
        const int LayoutMode_UpLeftGrid=403;//第二象限网络模式
        const int LayoutMode_DownRightGrid=404;//第四象限网格模式
        const int LayoutMode_QuarterGrid=405;//四分之一网格模式
        const int LayoutMode_UpRightRR=406;//第一象限辐射环模式
        const int LayoutMode_DownLeftRR=407;//第三象限辐射环模式
        const int LayoutMode_QuarterRR=408;//四分之一辐射环模式
        const int LayoutMode_AllGrid=409;//全网格
        const int LayoutMode_AllRR=410;//全辐射环
        /// <summary>
        /// Holds one of the LayoutMode_ constants from the 400 range.
        /// </summary>
        private int m_LayoutMode; //子图形布局模式

        //------------------------------------
        //center array mode 中介质元在子区域均匀排布模式
        const int CenterArrayMode_GraduallyReduce=501;//等比例缩减模式
        const int CenterArrayMode_ParallellyMove=502;//等距平行移动模式
        /// <summary>
        /// Set to CenterArrayMode_GraduallyReduce by the constructor, so a default array mode
        /// exists before the user picks one.
        /// </summary>
        private int m_CenterArrayMode;//中介质元阵列方式
        //------------------------------------
        //draw action type these actions could be saved to a file as a concrete drawing
        const int DrawActionType_Drawing = 1;//drawing action type
        /// <summary>
        /// These values are stored under the "ActionType" key of each recorded action Hashtable,
        /// and ExecuteOneDrawAction switches on them when an action is applied or replayed.
        /// </summary>
        const int DrawActionType_Erasure = 2;//erasure action type
        const int DrawActionType_Clear = 3; //clear action type
        const int DrawActionType_FillColor = 4; //fill color action type
        const int DrawActionType_Delete = 5; //delete drawing action type
        //-------------------------------------

        private Point m_PreviousClickPoint=new Point(0,0);//前一次鼠标点击时的位置，用于在首位间绘直线
        private string m_DrawingModeName="";//绘图模式的名称，可用于界面显示
        private string m_SymModeName = "";//对称绘图模式的名称
        private string m_LayoutModeName = "";//子图形布局模式名称
        private string m_CenterArrayModeName = "";//中介质元阵列方式名称
        //-------------------------------------
        //绘图坐标列表，用于一次性处理，绘图时用
        private List<Point> m_DrawingPoints = new List<Point>();

        //对称模式下的坐标列表
        private List<Point> m_DrawingHSymPoints = new List<Point>();//水平对称坐标列表
        private List<Point> m_DrawingVSymPoints = new List<Point>();//垂直对称坐标列表
        private List<Point> m_DrawingOSymPoints = new List<Point>();//原点对称坐标列表
        private object[,] m_DrawingRSymPoints;//绘图时将坐标投影后存储的数组
        private List<Object> m_DrawingHGridSymPoints = new List<object>();//水平网格对称坐标列表 其中每个坐标类型为ｌｉｓｔ<int[]>
        private List<Object> m_DrawingHRRSymPoints = new List<object>();//水平辐射对称坐标列表 其中每个坐标类型为List<int[]>

        //绘图刷新区域的起点和终点
        private Point m_DrawingRefreshRectStartPoint;
        private Point m_DrawingRefreshRectEndPoint;
        //-------------------------------------
        //背景色，默认为白色
        private Color m_BackgroundColor = Color.White;


        //是否显示背景坐标系
        private bool m_bDisplayAxis = true;

        //是否显示背景网格
        private bool m_bDisplayGrid = true;

        //背景网格宽度
        private int m_BackgroundGridWidth = 40;

        //背景网格的宽度代表的实际长度，单位为米
        private float m_GridWorldWidth = 1.0f;

        //背景网格的单位
        private string m_GridWorldUnit = "米";
        //背景网格线粗细
        private int m_BackgroundGridLineWidth = 1;

        //背景坐标线粗细
        private int m_BackgroundAxisLineWidth = 1;

        //背景坐标线颜色
        private Color m_BackgroundAxisColor = Color.Red;
        //背景网格线颜色
        private Color m_BackgroundGridColor=Color.Black;

        //端点捕获距离
        private int m_SnapPixelDist = 3;
        private bool m_SnapBackgroundGrid = true;
        private bool m_SnapAxis = true;
        //显示坐标
        private bool m_IsDisplayMouseCross = true;
        //坐标线颜色
        private Color m_MouseCrossColor = Color.White;

        private List<int> m_XAxisCoordList = new List<int>();//X轴上的从原点开始向左和右的捕捉坐标
        private List<int> m_YAxisCoordList = new List<int>();//Y轴上的从原点开始向左和右的捕捉坐标

        //----------------------------------------
        //画布宽度,默认大小为画布的宽和高为800像素和600像素
        private int m_CanvasWidth = 800;

        //画布长度
        private int m_CanvasHeight = 600;

        //由画布图片备份制作的画布
        private Bitmap m_CanvasBmp;
        //背景图片,包括背景色，背景网格和背景坐标系
        private Bitmap m_BackgroundBmp;

        //坐标轴原点X轴上的坐标
        private int m_AxisX;

        //坐标轴原点Y轴上的坐标
        private int m_AxisY;

        /// <summary>
        /// Screen Graphics made by pbCanvas.CreateGraphics in DisplayDrawingBmpToCanvas, which
        /// disposes the previous one and creates a new one on every call, so code must not keep a
        /// copy of it across those calls; anything drawn with it goes to the control surface, not
        /// to any bitmap layer.
        /// </summary>
        private Graphics m_CanvasGraphics;

        //画笔
        private Pen m_CurPen = new Pen(Color.Blue, 1);
        //绘图缓存图片
        private Bitmap m_DrawingBmp;

        //记录绘图动作的堆栈
        private List<Hashtable> m_DrawingActions = new List<Hashtable>();

        /// <summary>
        /// Index in m_DrawingActions of the last applied action; -1 means none is applied, either
        /// because the list is empty or because every action was undone. Entries above it are
        /// undone steps that redo can still apply; for example, with 4 actions and two undos the
        /// value is 1 and entries 2 and 3 await redo.
        /// </summary>
        private int m_CurrentDrawingActionID = -1;

        private bool m_bDrawingFlag;//Marking if now the system is in drawing status

        /// <summary>
        /// The edited and saved flags and the saved file name track the current graph file between
        /// edits and saves.
        /// </summary>
        private bool m_CurrentGraphEdited;//标记当前图形文件被编辑过
        private bool m_CurrentGraphSaved;//标记当前图形文件被保存过
        private string m_CurrentSavedFileName = "";//记录当前保存的图形文件名称
        private bool m_SaveBackgroundColor;//标记保存图形文件时是否保存背景色
        private bool m_SaveBackgroundGrid;//标记保存图形文件时是否保存背景网格
        private bool m_SaveAxis = true;//保存图形时是否保存坐标系

        //软件的主窗口标题
        private string m_MainWinTitle = "魔幻对称图形（MagicSym）";

        //------------------------------------------
        //sys resource
        //画布上拖动视图的光标
        private Point m_PanCanvasLastMousePoint = new Point();
        /// <summary>
        /// Holds the cursor that was active before panning started, so it can be put back when the
        /// pan ends.
        /// </summary>
        private Cursor m_CanvasCursorBeforePan;//鼠标此处对象只存储面板拖动前的cursor,以便拖动后仍可以使用该cursor
        /// <summary>
        /// The cursor files are loaded from the res folder beside the executable when the form is
        /// created, so the form cannot be constructed if these files are missing from that folder.
        /// </summary>
        private Cursor m_CanvasCursorPanning = new Cursor(Application.StartupPath + "\\res\\pan.cur");
        private Cursor m_CanvasCursorDrawing = new Cursor(Application.StartupPath + "\\res\\cross.cur");
        private Cursor m_CanvasCursorFillColor = new Cursor(Application.StartupPath + "\\res\\fillcolor.cur");
        private Cursor m_CanvasCursorPencil = new Cursor(Application.StartupPath + "\\res\\pencil.cur");

        //绘图用画笔与画刷的初始化
        private Dictionary<int, Color> m_LineColors = new Dictionary<int, Color>();//这个词典中字段表示画线颜色 每一个关键词对应的画笔颜色为该关键词除以１０
        private Dictionary<int, Color> m_ForeColors = new Dictionary<int, Color>();//这个词典中字段表示画笔颜色　每一个关键词作为系统默认画笔颜色，关键词取值与m_Pens中对应
        private Dictionary<int, Color> m_BackColors = new Dictionary<int, Color>();//这个词典中字段表示画刷颜色　每一个关键词作为系统默认画刷颜色，关键词取值与m_Brushes中对应
        private Dictionary<int, Pen> m_Pens = new Dictionary<int, Pen>();//这个词典中表示画笔后面的object，key值对应加上１０，渐深
        private Dictionary<int, Brush> m_Brushes = new Dictionary<int, Brush>(); //这个词典中表示画刷后面的object，key值改进算法为key-10
        private List<int> m_CustomizedBrushKeys = new List<int>();//存储自定义过的brush espen100渐深的ｋｅｙ值
        //------------------------------------------
        //configuration items 软件运行时配置项定义
        private Hashtable m_ConfigItems = new Hashtable();

        //------------------------------------------
        //界面控件
        private IContainer components;
        /// <summary>
        /// Shows m_CanvasBmp; InitCanvasAndDrawingBmp sizes it to m_CanvasWidth by m_CanvasHeight,
        /// and MoveCanvasToCenter positions it inside panelCanvas.
        /// </summary>
        private PictureBox pbCanvas;
        private MenuStrip menuMainStrip;
        private ToolStrip toolMainBar;
        private ToolStripButton toolBtnPointer;
        private ToolStripButton toolBtnDrawLine;
        private ToolStripButton toolBtnDrawPolyline;
        private ToolStripButton toolBtnDrawPolygon;
        private ToolStripButton toolBtnDrawEclipse;
        private ToolStripButton toolBtnHorizonSym;
        private ToolStripButton toolBtnVerticalSym;
        private ToolStripButton toolBtnOriginSym;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolBtnClearCanvas;
        private ToolStripButton toolBtnDrawCurve;
        private ToolStripSeparator toolStripSeparator3;
        private SaveFileDialog dlgSaveGraph;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabelMouseCoord;
        private ToolStripStatusLabel statusLabelSnapGrid;
        private ToolStripStatusLabel statusLabelDrawMode;
        private ToolStripStatusLabel statusLabelSymMode;
        private ToolStripButton toolBtnFillColor;
        private ToolStripButton toolBtnCircle;
        private ToolStripButton toolBtnPencil;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolBtnSwitchFillMode;
        private ToolStrip toolStyleBar;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripButton toolBtnGridSym;
        private ToolStripComboBox toolCBSymCount1;
        private ToolStripButton toolBtnRegularPoly;
        private ToolStripComboBox toolCBEdgeCount;
        private ToolStripButton toolBtnParallel;
        private ToolStripMenuItem toolMenuItemTriangle;
        private ToolStripMenuItem toolMenuItemRightAngleTriangle;
        private ToolStripMenuItem toolMenuItemEqualTriangle;
        private ToolStripMenuItem toolMenuItemRegularTriangle;
        private ToolStripDropDownButton toolBtnTriangle;
        private ToolStripDropDownButton toolBtn4Polygon;
        private ToolStripMenuItem toolMenuItemAny4Polygon;
        private ToolStripMenuItem toolMenuItemSquare;
        private ToolStripMenuItem toolMenuItemParallel4Polygon;
        private ToolStripMenuItem toolMenuItemDiamond;
        private ToolStripMenuItem toolMenuItemAnyTrapezoidal;
        private ToolStripMenuItem toolMenuItemEqualTrapezoidal;
        private ToolStripMenuItem toolMenuItemRightAngleTrapezoidal;
        private ToolStripMenuItem toolMenuItemRectangle;
        private ToolStripDropDownButton toolBtnCircularArc;
        private ToolStripMenuItem toolMenuItemSmallArc;
        private ToolStripMenuItem toolMenuItemLargeArc;
        private ToolStripMenuItem toolMenuItemSmallConcentricArc;
        private ToolStripMenuItem toolMenuItemLargeConcentricArc;
        private ToolStripMenuItem toolMenuItemDoubleConcentricArc;
        private ToolStripDropDownButton toolBtnFanRing;
        private ToolStripMenuItem toolMenuItemSmallFan;
        private ToolStripMenuItem toolMenuItemLargeFan;
        private ToolStripMenuItem toolMenuItemSmallFanRing;
        private ToolStripMenuItem toolMenuItemLargeFanRing;
        private ToolStripMenuItem toolMenuItemDoubleFanRing;
        private ToolStripMenuItem toolMenuItemDoubleConcentricLargeArc;
        private ToolStripMenuItem toolMenuItemDoubleLargeFanRing;
        private ToolStripButton toolBtnRadialRingSym;
        private ToolStripComboBox toolCBSymCount2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton toolBtnHGridSym;
        private ToolStripButton toolBtnHRRSym;
        private ToolStripButton toolBtnVGridSym;
        private ToolStripButton toolBtnVRRSym;
        private ToolStripButton toolBtnOGridSym;
        private ToolStripButton toolBtnORRSym;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolBtnQuarterGridLayout;
        private ToolStripButton toolBtnCenterArrayReduce;
        private ToolStripButton toolBtnCenterArrayMove;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripStatusLabel statusLabelArrayMode;
        private ToolStripStatusLabel statusLabelLayoutMode;
        private ToolStrip toolStripBasic;
        private ToolStripButton toolBtnNewGraph;
        private ToolStripButton toolBtnOpen;
        private ToolStripButton toolBtnClose;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolBtnSaveGraph;
        private ToolStripButton toolBtnSaveAs;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// The undo and redo toolbar buttons are always enabled and disabled together with
        /// toolEditMenuUndo and toolEditMenuRedo, so the toolbar and the Edit menu show the same
        /// state.
        /// </summary>
        private ToolStripButton toolBtnUndo;
        private ToolStripButton toolBtnRedo;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolBtnCopySelection;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Container of pbCanvas; its size is what MoveCanvasToCenter centres the canvas against.
        /// </summary>
        private Panel panelCanvas;
        private ToolStripComboBox toolCBLineStyle;
        private ToolStripComboBox toolCBForeColor;
        private ToolStripComboBox toolCBBrushStyle;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox toolCBBackColor;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ColorDialog colorSelectDlg;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox toolCBLineColor;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip toolViewControl;
        private ToolStripButton toolBtnBkGridVisible;
        private ToolStripButton toolBtnSnapAxis;
        private ToolStripButton toolBtnSnapBkGrid;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolMainMenuFile;
        private ToolStripMenuItem toolMainMenuEdit;
        private ToolStripMenuItem toolMainMenuView;
        private ToolStripMenuItem toolMainMenuTool;
        private ToolStripMenuItem toolMainMenuHelp;
        private ToolStripMenuItem toolFileMenuNew;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolFileMenuSave;
        private ToolStripMenuItem toolFileMenuSaveAs;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolFileMenuExit;
        private ToolStripMenuItem toolEditMenuUndo;
        private ToolStripMenuItem toolEditMenuRedo;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolEditMenuCopy;
        private ToolStripMenuItem toolViewMenuStandardToolBar;
        private ToolStripMenuItem toolViewMenuStyleToolBar;
        private ToolStripMenuItem toolViewMenuDrawingModeToolBar;
        private ToolStripMenuItem toolViewMenuStatusToolBar;
        private ToolStripMenuItem toolToolMenuConfig;
        private ToolStripMenuItem toolHelpMenuUserGuide;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolHelpMenuGetRegCode;
        private ToolStripMenuItem toolHelpMenuRegSoftware;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolHelpMenuAbout;
        private ToolStripMenuItem toolViewMenuCanvasSetting;
        private ToolStripStatusLabel statusLabelSnapAxis;
        private Panel panelNewVersionTip;
        private Label lblNewVersion;
        private Label lblGotoWebSite;
        private PictureBox pbCloseVerstionTip;
        

        /// <summary>
        /// InitializeComponent must run first because the later steps touch controls such as
        /// pbCanvas and toolBtnCenterArrayReduce. Configuration is read and applied before the
        /// bitmaps are built, because InitCanvasAndDrawingBmp uses m_CanvasWidth, m_CanvasHeight
        /// and m_BackgroundColor at that moment.
        /// </summary>
        public FormMain()
        {         
            InitializeComponent();

            this.Text = this.m_MainWinTitle;
            ReadConfigItemsFromIniFile(ref m_ConfigItems);
            SetConfigItemValues(ref m_ConfigItems, false);
            
            //initial Canvas and drawing graphics bitmap 初始化画布和绘图图片
            InitCanvasAndDrawingBmp();

            //initial the center array mode 初始化中介质元阵列方式
            m_CenterArrayMode = CenterArrayMode_GraduallyReduce;
            // The mode name is copied from the button's tooltip, so any display of the name uses
            // the same wording as the toolbar.
            m_CenterArrayModeName = toolBtnCenterArrayReduce.ToolTipText;
               
        }
        /// <summary>
        /// 初始化画布和绘图画布图片
        /// </summary>
        private void InitCanvasAndDrawingBmp()
        {
            //configure canvas picture box according size 根据大小设置画布大小
            pbCanvas.Size = new Size(m_CanvasWidth, m_CanvasHeight);
            // The canvas bitmap is opaque and filled with the background colour; it is the image
            // that pbCanvas finally shows.
            m_CanvasBmp = new Bitmap(m_CanvasWidth, m_CanvasHeight);
            Graphics canvasGraphics = Graphics.FromImage(m_CanvasBmp);
            canvasGraphics.Clear(m_BackgroundColor);
            // Each temporary Graphics is disposed as soon as it is used, because it holds a GDI
            // resource tied to the bitmap.
            canvasGraphics.Dispose();
                  

            //intial drawing bmp 初始化绘图图片	
            m_DrawingBmp = new Bitmap(m_CanvasWidth, m_CanvasHeight);
            // The drawing layer has the same size as the canvas, so pixel coordinates line up one
            // to one when the two are merged.
            canvasGraphics = Graphics.FromImage(m_DrawingBmp);
            canvasGraphics.Clear(Color.White);//因为图形编程中透明色只能用Color.White来设置，所以这里先设置这个以使下面的透明色设置有效
            m_DrawingBmp.MakeTransparent(Color.White);//设置绘图画布为白色透明
            canvasGraphics.Dispose();


            //display drawing bitmap in canvas display 将绘图画布往画布图片上绘制并显示
            DisplayDrawingBmpToCanvas();
        }
        /// <summary>
        /// 将画布置于画布显示区的中央
        /// </summary>
        private void MoveCanvasToCenter()
        {
            // Offsets are half the spare room on each axis; if the panel is smaller than the
            // canvas they turn negative. For example, a 700-pixel-wide panel and an 800-pixel
            // canvas give X = (700 - 800) / 2 = -50, so 50 pixels hang off each side.
            int CanvasPosX = (panelCanvas.Width - pbCanvas.Width) / 2;
            int CanvasPosY = (panelCanvas.Height - pbCanvas.Height) / 2;
            pbCanvas.Location=new Point(CanvasPosX,CanvasPosY);
        }

        /// <summary>
        /// 将画布图片和绘图图层图片合并显示在pbCanvas中
        /// </summary>
        private void DisplayDrawingBmpToCanvas()
        {
            //显示绘图图层内容
            DrawBmpToBmp(ref m_CanvasBmp, ref m_DrawingBmp);

            //显示背景坐标系网格等内容
            DrawBackgroundGridAxisToCanvasBmp();

            //显示画布图片在画布上
            pbCanvas.Image = m_CanvasBmp;
            // The old screen Graphics is disposed before it is replaced, so repeated redisplays do
            // not pile up handles.
            if (m_CanvasGraphics != null)
            {
                m_CanvasGraphics.Dispose();
            }
            m_CanvasGraphics = pbCanvas.CreateGraphics();

            //回收不需要内存,只留下图片画布m_CanvasBmp绘图画布m_DrawingBmp
            GC.Collect();
        }

        /// <summary>
        /// 清除画布图片内容
        /// </summary>
        private void ClearCanvasBmp()
        {
            // The canvas is reset to the opaque background colour, not to transparency, because it
            // is the base layer.
            Graphics g = Graphics.FromImage(m_CanvasBmp);
            g.Clear(m_BackgroundColor);
            g.Dispose();
            g = null;
        }

        /// <summary>
        /// 清除绘图图片内容
        /// </summary>
        private void ClearDrawingBmp()
        {
            // The drawing layer is first filled with white and then has its white made
            // transparent, which returns it to a fully see-through state ready for replay.
            Graphics g = Graphics.FromImage(m_DrawingBmp);
            g.Clear(Color.White);
            m_DrawingBmp.MakeTransparent(Color.White);
            g.Dispose();
            g = null;
        }

        /// <summary>
        /// 清除绘图动作
        /// </summary>
        private void ClearDrawingActionList()
        {
            // Actions are removed from the end so no remaining entries shift, and each action's
            // "Points" entry is dropped to null before removal.
            if (m_DrawingActions.Count > 0)
            {
                while (m_DrawingActions.Count > 0)
                {
                    int index = m_DrawingActions.Count - 1;
                    Hashtable drawingAction=m_DrawingActions[index];
                    drawingAction["Points"] = null;
                    m_DrawingActions.RemoveAt(index);
                } 
            }
            // With the list emptied there is nothing to undo or redo, so all four buttons and menu
            // items are disabled.
            toolBtnUndo.Enabled = false;
            toolBtnRedo.Enabled = false;
            toolEditMenuUndo.Enabled = false;
            toolEditMenuRedo.Enabled = false;
        }

        
        /// <summary>
        /// 刷新画布区域
        /// </summary>
        private void RefreshCanvas()
        {
            // Invalidate marks the whole canvas for repainting, and Update then paints it at once
            // instead of waiting for the message queue.
            Rectangle canvasRect = new Rectangle(0, 0, pbCanvas.Width, pbCanvas.Height);
            pbCanvas.Invalidate(canvasRect);
            pbCanvas.Update();
        }
        /// <summary>
        /// 在鼠标位置画出贯穿画布的十字虚线
        /// </summary>
        /// <param name="MousePoint"></param>
        private void DrawMouseCoordCross(Point MousePoint)
        {
            //以画布左上角为起始坐标
            int StartX = 0;
            int StartY = 0;
            int StopX = 0;
            int StopY = 0;

            // A custom dash pattern of {1, 1} with a 1-pixel pen gives alternating 1-pixel dashes
            // and gaps, so the cross stays visible on most backgrounds.
            Pen coordPen = new Pen(m_MouseCrossColor,(float)1.0);
            coordPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            coordPen.DashPattern = new float[] { 1, 1 };

            //垂线
            StartX = MousePoint.X;
            StartY = 0;
            StopX = StartX;
            StopY = m_CanvasHeight;
            // Both lines are drawn through m_CanvasGraphics onto the screen, so the cross is
            // stored in no bitmap and disappears when pbCanvas next repaints from m_CanvasBmp. The
            // vertical line runs from y = 0 to m_CanvasHeight.
            m_CanvasGraphics.DrawLine(coordPen, StartX, StartY, StopX, StopY);

            //横线
            StartX = 0;
            StartY = MousePoint.Y;
            StopX = m_CanvasWidth;
            StopY = StartY;
            // The horizontal line spans the full canvas width, from x = 0 to m_CanvasWidth, at the
            // mouse's Y position.
            m_CanvasGraphics.DrawLine(coordPen, StartX, StartY, StopX, StopY);
            coordPen.Dispose();

        }

        /// <summary>
        /// 执行单个绘图动作
        /// </summary>
        /// <param name="drawActionInfo">绘图动作信息</param>
        /// <param name="isDynamicallyDrawing">鼠标是否按下的标记，true为绘图时鼠标在动,允许动态调整图形大小；false为重做时调用的，不允许动态调整大小，而是直接绘制出图形大小</param>
        /// <param name="displayImmediately">是否立即显示执行的结果</param>
        private void ExecuteOneDrawAction(Hashtable drawActionInfo,bool isDynamicallyDrawing, bool displayImmediately)
        {
            // ActionType goes through Convert.ToInt32, so a stored value of any convertible type
            // works. A missing key gives null, which converts to 0 and matches no case.
            int actionType = Convert.ToInt32(drawActionInfo["ActionType"]);
            switch (actionType)
            {
                case DrawActionType_Drawing:
                    //传入的drawActionInfo修改为只记录绘图图形的外包顶点,而将不同图形绘制成不同的绘图点
                    DrawDrawingActionToDrawingBmp(drawActionInfo, isDynamicallyDrawing);
                    break;
                // Clear wipes both the drawing layer and the canvas; replay relies on this by
                // starting only after the latest Clear.
                case DrawActionType_Clear:

                    ClearDrawingBmp();
                    ClearCanvasBmp(); 
                    break;
                case DrawActionType_FillColor:
                    ExecuteFillColorActionToDrawingBmp(drawActionInfo);
                    break;
                case DrawActionType_Delete:

                     break;
  
               
            }
            // Replay passes false here so that the layers are merged only once, after the whole
            // sequence has run.
            if (displayImmediately)
            {
                DisplayDrawingBmpToCanvas();
            }
        }
        /// <summary>
        /// 执行动作序列绘制
        /// </summary>
        /// <param name="stopIndex">动作列表中截止绘图动作，即绘到此动作前的内容</param>
        private void DrawDrawingActionsSequenceToDrawingBmp(int stopIndex)
        {
            //确定第一个清除动作的位置
            int clearIndex=-1;
           
            // The loop scans backward from stopIndex for the latest Clear action, because
            // everything before it would be wiped anyway. For example, with [Draw, Draw, Clear,
            // Draw, Fill] and stopIndex 4, clearIndex becomes 2 and only actions 3 and 4 are
            // replayed.
            for (int i = stopIndex; i >= 0; i--)
            {
                Hashtable drawActionInfo = m_DrawingActions[i];
                int actionType = Convert.ToInt32(drawActionInfo["ActionType"]);
                if (actionType == DrawActionType_Clear)
                {
                    clearIndex = i;
                    break;
                }
            }

            //从起始位置清除动作处开始依次执行后面的动作,直到截止位置
            for (int i = clearIndex + 1; i <= stopIndex; i++)
            { 
                 Hashtable drawActionInfo=m_DrawingActions[i];
                 ExecuteOneDrawAction(drawActionInfo,false, false);
            }
            // A single merge after the loop shows the whole replayed state at once.
            DisplayDrawingBmpToCanvas();
        }

        /// <summary>
        /// 删除指定索引之后的所有绘图动作
        /// </summary>
        /// <param name="Index">动作索引</param>
        private void DeleteDrawingActionsAfterIndex(int Index)
        {
            // An Index of -1 is allowed and removes every action; any value below -1 does nothing.
            if (Index >= -1)
            {
                int lastIndex = m_DrawingActions.Count - 1;
                // The last index is recomputed after each removal, so deletion walks down from the
                // end. For example, with Count 5 and Index 2 it removes entries 4 and then 3.
                while (lastIndex > Index)
                {
                    DeleteDrawingActionFromList(lastIndex);
                    lastIndex = m_DrawingActions.Count - 1;
                }
            }
        }

        /// <summary>
        /// 在当前动作index后面加上一个动作，动作为一个键值集
        /// </summary>
        /// <param name="action">需要添加的动作</param>
        private void AddOneDrawingActionToList(Hashtable action)
        {
            //删除当前动作之后已撤销的动作
            if (m_CurrentDrawingActionID < m_DrawingActions.Count - 1)
            {
                // This branch runs only when undone actions remain. A new action ends that redo
                // path, so those actions are discarded. For example, with 5 actions and the
                // current ID at 2 after two undos, entries 4 and 3 are removed, the new action
                // lands at index 3, and the current ID becomes 3.
                DeleteDrawingActionsAfterIndex(m_CurrentDrawingActionID);
            }
            m_DrawingActions.Add(action);
            //使当前动作索引为最后一个动作
            m_CurrentDrawingActionID = m_DrawingActions.Count - 1;
            toolBtnUndo.Enabled = true;
            toolEditMenuUndo.Enabled = true;
            //重做按键的状态设置为不可用状态
            toolBtnRedo.Enabled = false;
            toolEditMenuRedo.Enabled = false;
        }

        /// <summary>
        /// 删除指定的一个绘图动作
        /// </summary>
        /// <param name="ActionIndex">动作索引</param>
        private void DeleteDrawingActionFromList(int ActionIndex)
        {
            // An out-of-range index is ignored without error, which lets
            // DeleteDrawingActionsAfterIndex call this freely.
            if (ActionIndex >= 0 && ActionIndex <= m_DrawingActions.Count - 1)
            {
                Hashtable drawingAction=m_DrawingActions[ActionIndex];
                // The points list is detached from the Hashtable before the table is removed from
                // the list.
                drawingAction["Points"] = null;
                m_DrawingActions.RemoveAt(ActionIndex);
            }
        }

  
        /// <summary>
        /// 撤销操作
        /// </summary>
        private void UndoCurrentDrawingAction()
        {
            if (m_DrawingActions.Count == 0)
            {
                return;
            }
            // Undo cannot add to the existing bitmaps, so it clears both layers and rebuilds the
            // state one step back by replay. For example, with the ID at 3, the bitmaps are
            // cleared, the ID becomes 2, and actions from the latest Clear up to 2 are redrawn.
            if(m_CurrentDrawingActionID>-1)
            {
                //清除当前绘图区
                ClearCanvasBmp();
                ClearDrawingBmp();
                DisplayDrawingBmpToCanvas();
                

                //依次执行后面的绘图动作
                m_CurrentDrawingActionID--;
                DrawDrawingActionsSequenceToDrawingBmp(m_CurrentDrawingActionID);

                toolBtnRedo.Enabled = true;
                toolEditMenuRedo.Enabled = true;

                // At -1 the replay drew nothing and the canvas is blank, so undo is disabled until
                // an action is redone or added.
                if (m_CurrentDrawingActionID == -1)
                {
                    toolBtnUndo.Enabled = false;
                    toolEditMenuUndo.Enabled = false;
                }

            }
        }

        /// <summary>
        /// 重做操作
        /// </summary>
        private void RedoCurrentDrawingAction()
        {
            // There is nothing to redo when the list is empty or the current action is already the
            // last one.
            if (m_DrawingActions.Count == 0 || m_CurrentDrawingActionID == m_DrawingActions.Count - 1)
            {
                return;
            }
            if (m_CurrentDrawingActionID <= m_DrawingActions.Count - 2)
            {
                m_CurrentDrawingActionID++;
                // Redo runs only the next action on top of the current bitmaps, because they
                // already hold every action up to the previous index. Passing true for
                // displayImmediately shows the result at once.
                ExecuteOneDrawAction(m_DrawingActions[m_CurrentDrawingActionID], false, true);

                if (m_CurrentDrawingActionID <= m_DrawingActions.Count - 1)
                {
                    toolBtnUndo.Enabled = true;
                    toolEditMenuUndo.Enabled = true;
                }

                // Once the last action has been reapplied, redo is disabled.
                if (m_CurrentDrawingActionID == m_DrawingActions.Count - 1)
                {
                    toolBtnRedo.Enabled = false;
                    toolEditMenuRedo.Enabled = false;
                }

            }
        }

        /// <summary>
        /// 创建背景图片
        /// </summary>
        /// <param name="Width">图片背景宽度</param>
        /// <param name="Height">图片背景高度</param>
        private void CreateBackgroundBmp(int Width,int Height)
        {
            //创建背景图片
            if (m_BackgroundBmp != null)
            {
                // The old background bitmap is disposed before being replaced, so its memory is
                // released rather than left to the finaliser.
                m_BackgroundBmp.Dispose();
                m_BackgroundBmp = null;
                GC.Collect();
            }
            m_BackgroundBmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(m_BackgroundBmp);
            g.Clear(m_BackgroundColor);//背景色
            g.Dispose();
            // Grid and axis are drawn according to m_bDisplayAxis and m_bDisplayGrid after the
            // fill, so they sit on top of the background colour.
            DrawBackgroundGridAxisToBmp(ref m_BackgroundBmp, m_bDisplayAxis, m_bDisplayGrid);//背景网格和坐标系
            m_BackgroundBmp.MakeTransparent();//设置背景图片为透明的
        }
        /// <summary>
        /// 创建画布图片
        /// </summary>
        /// <param name="Width">画布宽度</param>
        /// <param name="Height">画布高度</param>
        private void CreateCanvasBmp(int Width,int Height)
        {
            // The old canvas is disposed before the new one, sized to Width by Height, is created
            // and filled with the background colour.
            if (m_CanvasBmp != null)
            {
                m_CanvasBmp.Dispose();
                m_CanvasBmp = null;
                GC.Collect();
            }
            m_CanvasBmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(m_CanvasBmp);
            g.Clear(m_BackgroundColor);
            g.Dispose();
        }
        /// <summary>
        /// 创建绘图图片
        /// </summary>
        /// <param name="Width">图片宽度</param>
        /// <param name="Height">图片高度</param>
        /// <param name="CopyOldBmp">是否保存原来图片内容</param>
        private void CreateDrawingBmp(int Width,int Height,bool CopyOldBmp)
        {
            Bitmap TempBmp = null;
            if (m_DrawingBmp != null)
            {
                // When CopyOldBmp is true, the old bitmap is kept in TempBmp so its content can be
                // copied onto the new one. When it is false, the old bitmap is disposed at once.
                // If m_DrawingBmp is null, CopyOldBmp has no effect.
                if (CopyOldBmp)
                {
                    TempBmp = m_DrawingBmp;
                }
                else
                {
                    m_DrawingBmp.Dispose();
                    m_DrawingBmp = null;
                    GC.Collect();
                }
            }

            //重新创建新图片
            m_DrawingBmp = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(m_DrawingBmp);
            g.Clear(m_BackgroundColor);//背景色
            g.Dispose();

            //恢复原来的图形
            if (TempBmp != null)
            {
                // The old image is drawn onto the freshly filled bitmap and only then disposed,
                // because the copy still needs it.
                if (CopyOldBmp)
                {
                    DrawImageToImage(ref m_DrawingBmp, ref TempBmp);
                    TempBmp.Dispose();
                    TempBmp = null;
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// 在图形中绘制未注册标记
        /// </summary>
        /// <param name="g"></param>
        private void DrawUnregisterStamp(ref Graphics g)
        {
            //用于设置文本格式
            StringFormat sft = new StringFormat();
            // Center alignment places the text's horizontal middle at the given X, which is
            // m_AxisX.
            sft.Alignment = StringAlignment.Center;

            //将文本写在图形中间
            Font MyFont = new Font("宋体", 80, FontStyle.Bold);
         


            // An alpha of 150 out of 255 makes the stamp semi-transparent, so the drawing beneath
            // stays visible.
            SolidBrush semiTransBrush2 = new SolidBrush(Color.FromArgb(150, 220, 220, 240));

            // Y is shifted up by half the font height, so the single line of 80-point text is
            // roughly centred vertically on the axis origin (m_AxisX, m_AxisY).
            g.DrawString("软件尚未注册", MyFont, semiTransBrush2, new PointF((float)m_AxisX, (float)m_AxisY - MyFont.Height / 2), sft);
        }

        /// <summary>
        /// 将背景图片绘制到画布图片上
        /// </summary>
        private void DrawBackgroundBmpToCanvas()
        {
            // The copy happens only when both bitmaps exist, so calling this before either is
            // created does nothing.
            if (m_BackgroundBmp != null && m_CanvasBmp != null)
            {

                //先绘制背景
                DrawImageToImage(ref m_CanvasBmp, ref m_BackgroundBmp);
            }
        }
    }
}
