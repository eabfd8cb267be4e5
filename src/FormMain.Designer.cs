using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Diagnostics;

namespace SymGraph
{
	public partial class FormMain : Form
	{
	 
		#region Designer generated code
		

        private void InitializeComponent()
        {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
                this.menuMainStrip = new System.Windows.Forms.MenuStrip();
                this.toolMainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
                this.toolFileMenuNew = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
                this.toolFileMenuSave = new System.Windows.Forms.ToolStripMenuItem();
                this.toolFileMenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
                this.toolFileMenuExit = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMainMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
                this.toolEditMenuUndo = new System.Windows.Forms.ToolStripMenuItem();
                this.toolEditMenuRedo = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
                this.toolEditMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMainMenuView = new System.Windows.Forms.ToolStripMenuItem();
                this.toolViewMenuStandardToolBar = new System.Windows.Forms.ToolStripMenuItem();
                this.toolViewMenuStyleToolBar = new System.Windows.Forms.ToolStripMenuItem();
                this.toolViewMenuCanvasSetting = new System.Windows.Forms.ToolStripMenuItem();
                this.toolViewMenuDrawingModeToolBar = new System.Windows.Forms.ToolStripMenuItem();
                this.toolViewMenuStatusToolBar = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMainMenuTool = new System.Windows.Forms.ToolStripMenuItem();
                this.toolToolMenuConfig = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMainMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
                this.toolHelpMenuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
                this.toolHelpMenuGetRegCode = new System.Windows.Forms.ToolStripMenuItem();
                this.toolHelpMenuRegSoftware = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
                this.toolHelpMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMainBar = new System.Windows.Forms.ToolStrip();
                this.toolBtnPointer = new System.Windows.Forms.ToolStripButton();
                this.toolBtnPencil = new System.Windows.Forms.ToolStripButton();
                this.toolBtnDrawLine = new System.Windows.Forms.ToolStripButton();
                this.toolBtnDrawPolyline = new System.Windows.Forms.ToolStripButton();
                this.toolBtnParallel = new System.Windows.Forms.ToolStripButton();
                this.toolBtnDrawCurve = new System.Windows.Forms.ToolStripButton();
                this.toolBtnCircularArc = new System.Windows.Forms.ToolStripDropDownButton();
                this.toolMenuItemSmallArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemLargeArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemSmallConcentricArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemLargeConcentricArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemDoubleConcentricArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemDoubleConcentricLargeArc = new System.Windows.Forms.ToolStripMenuItem();
                this.toolBtnFanRing = new System.Windows.Forms.ToolStripDropDownButton();
                this.toolMenuItemSmallFan = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemLargeFan = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemSmallFanRing = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemLargeFanRing = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemDoubleFanRing = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemDoubleLargeFanRing = new System.Windows.Forms.ToolStripMenuItem();
                this.toolBtnTriangle = new System.Windows.Forms.ToolStripDropDownButton();
                this.toolMenuItemTriangle = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemRightAngleTriangle = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemRegularTriangle = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemEqualTriangle = new System.Windows.Forms.ToolStripMenuItem();
                this.toolBtn4Polygon = new System.Windows.Forms.ToolStripDropDownButton();
                this.toolMenuItemAny4Polygon = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemRectangle = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemSquare = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemParallel4Polygon = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemDiamond = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemAnyTrapezoidal = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemEqualTrapezoidal = new System.Windows.Forms.ToolStripMenuItem();
                this.toolMenuItemRightAngleTrapezoidal = new System.Windows.Forms.ToolStripMenuItem();
                this.toolBtnDrawPolygon = new System.Windows.Forms.ToolStripButton();
                this.toolBtnCircle = new System.Windows.Forms.ToolStripButton();
                this.toolBtnDrawEclipse = new System.Windows.Forms.ToolStripButton();
                this.toolBtnRegularPoly = new System.Windows.Forms.ToolStripButton();
                this.toolCBEdgeCount = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnFillColor = new System.Windows.Forms.ToolStripButton();
                this.toolBtnSwitchFillMode = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnHorizonSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnVerticalSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnOriginSym = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnCenterArrayReduce = new System.Windows.Forms.ToolStripButton();
                this.toolBtnCenterArrayMove = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnHGridSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnVGridSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnOGridSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnHRRSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnQuarterGridLayout = new System.Windows.Forms.ToolStripButton();
                this.toolBtnVRRSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnORRSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnGridSym = new System.Windows.Forms.ToolStripButton();
                this.toolBtnRadialRingSym = new System.Windows.Forms.ToolStripButton();
                this.toolCBSymCount1 = new System.Windows.Forms.ToolStripComboBox();
                this.toolCBSymCount2 = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnClearCanvas = new System.Windows.Forms.ToolStripButton();
                this.dlgSaveGraph = new System.Windows.Forms.SaveFileDialog();
                this.statusStrip1 = new System.Windows.Forms.StatusStrip();
                this.statusLabelMouseCoord = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelSnapAxis = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelSnapGrid = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelDrawMode = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelSymMode = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelArrayMode = new System.Windows.Forms.ToolStripStatusLabel();
                this.statusLabelLayoutMode = new System.Windows.Forms.ToolStripStatusLabel();
                this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
                this.toolStyleBar = new System.Windows.Forms.ToolStrip();
                this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
                this.toolCBLineColor = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
                this.toolCBLineStyle = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
                this.toolCBForeColor = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
                this.toolCBBackColor = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
                this.toolCBBrushStyle = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
                this.toolStripBasic = new System.Windows.Forms.ToolStrip();
                this.toolBtnNewGraph = new System.Windows.Forms.ToolStripButton();
                this.toolBtnOpen = new System.Windows.Forms.ToolStripButton();
                this.toolBtnClose = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnSaveGraph = new System.Windows.Forms.ToolStripButton();
                this.toolBtnSaveAs = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnUndo = new System.Windows.Forms.ToolStripButton();
                this.toolBtnRedo = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnCopySelection = new System.Windows.Forms.ToolStripButton();
                this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
                this.toolViewControl = new System.Windows.Forms.ToolStrip();
                this.toolBtnSnapAxis = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
                this.toolBtnBkGridVisible = new System.Windows.Forms.ToolStripButton();
                this.toolBtnSnapBkGrid = new System.Windows.Forms.ToolStripButton();
                this.panelCanvas = new System.Windows.Forms.Panel();
                this.panelNewVersionTip = new System.Windows.Forms.Panel();
                this.pbCloseVerstionTip = new System.Windows.Forms.PictureBox();
                this.lblGotoWebSite = new System.Windows.Forms.Label();
                this.lblNewVersion = new System.Windows.Forms.Label();
                this.pbCanvas = new System.Windows.Forms.PictureBox();
                this.colorSelectDlg = new System.Windows.Forms.ColorDialog();
                this.menuMainStrip.SuspendLayout();
                this.toolMainBar.SuspendLayout();
                this.statusStrip1.SuspendLayout();
                this.toolStyleBar.SuspendLayout();
                this.toolStripBasic.SuspendLayout();
                this.flowLayoutPanel1.SuspendLayout();
                this.toolViewControl.SuspendLayout();
                this.panelCanvas.SuspendLayout();
                this.panelNewVersionTip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pbCloseVerstionTip)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).BeginInit();
                this.SuspendLayout();
                // 
                // menuMainStrip
                // 
                this.menuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMainMenuFile,
            this.toolMainMenuEdit,
            this.toolMainMenuView,
            this.toolMainMenuTool,
            this.toolMainMenuHelp});
                this.menuMainStrip.Location = new System.Drawing.Point(0, 0);
                this.menuMainStrip.Name = "menuMainStrip";
                this.menuMainStrip.Size = new System.Drawing.Size(967, 24);
                this.menuMainStrip.TabIndex = 9;
                this.menuMainStrip.Text = "menuStrip1";
                // 
                // toolMainMenuFile
                // 
                this.toolMainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFileMenuNew,
            this.toolStripSeparator11,
            this.toolFileMenuSave,
            this.toolFileMenuSaveAs,
            this.toolStripSeparator12,
            this.toolFileMenuExit});
                this.toolMainMenuFile.Name = "toolMainMenuFile";
                this.toolMainMenuFile.Size = new System.Drawing.Size(41, 20);
                this.toolMainMenuFile.Text = "文件";
                // 
                // toolFileMenuNew
                // 
                this.toolFileMenuNew.Image = global::SymGraph.Properties.Resources.new1;
                this.toolFileMenuNew.Name = "toolFileMenuNew";
                this.toolFileMenuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
                this.toolFileMenuNew.Size = new System.Drawing.Size(135, 22);
                this.toolFileMenuNew.Text = "新建";
                this.toolFileMenuNew.Click += new System.EventHandler(this.toolFileMenuNew_Click);
                // 
                // toolStripSeparator11
                // 
                this.toolStripSeparator11.Name = "toolStripSeparator11";
                this.toolStripSeparator11.Size = new System.Drawing.Size(132, 6);
                // 
                // toolFileMenuSave
                // 
                this.toolFileMenuSave.Image = global::SymGraph.Properties.Resources.save;
                this.toolFileMenuSave.Name = "toolFileMenuSave";
                this.toolFileMenuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
                this.toolFileMenuSave.Size = new System.Drawing.Size(135, 22);
                this.toolFileMenuSave.Text = "保存";
                this.toolFileMenuSave.Click += new System.EventHandler(this.toolFileMenuSave_Click);
                // 
                // toolFileMenuSaveAs
                // 
                this.toolFileMenuSaveAs.Image = global::SymGraph.Properties.Resources.saveas;
                this.toolFileMenuSaveAs.Name = "toolFileMenuSaveAs";
                this.toolFileMenuSaveAs.Size = new System.Drawing.Size(135, 22);
                this.toolFileMenuSaveAs.Text = "另存为...";
                this.toolFileMenuSaveAs.Click += new System.EventHandler(this.toolFileMenuSaveAs_Click);
                // 
                // toolStripSeparator12
                // 
                this.toolStripSeparator12.Name = "toolStripSeparator12";
                this.toolStripSeparator12.Size = new System.Drawing.Size(132, 6);
                // 
                // toolFileMenuExit
                // 
                this.toolFileMenuExit.Name = "toolFileMenuExit";
                this.toolFileMenuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
                this.toolFileMenuExit.Size = new System.Drawing.Size(135, 22);
                this.toolFileMenuExit.Text = "退出";
                this.toolFileMenuExit.Click += new System.EventHandler(this.toolFileMenuExit_Click);
                // 
                // toolMainMenuEdit
                // 
                this.toolMainMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEditMenuUndo,
            this.toolEditMenuRedo,
            this.toolStripSeparator13,
            this.toolEditMenuCopy});
                this.toolMainMenuEdit.Name = "toolMainMenuEdit";
                this.toolMainMenuEdit.Size = new System.Drawing.Size(41, 20);
                this.toolMainMenuEdit.Text = "编辑";
                // 
                // toolEditMenuUndo
                // 
                this.toolEditMenuUndo.Image = global::SymGraph.Properties.Resources.undo;
                this.toolEditMenuUndo.Name = "toolEditMenuUndo";
                this.toolEditMenuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
                this.toolEditMenuUndo.Size = new System.Drawing.Size(159, 22);
                this.toolEditMenuUndo.Text = "撤销";
                this.toolEditMenuUndo.Click += new System.EventHandler(this.toolEditMenuUndo_Click);
                // 
                // toolEditMenuRedo
                // 
                this.toolEditMenuRedo.Image = global::SymGraph.Properties.Resources.redo;
                this.toolEditMenuRedo.Name = "toolEditMenuRedo";
                this.toolEditMenuRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
                this.toolEditMenuRedo.Size = new System.Drawing.Size(159, 22);
                this.toolEditMenuRedo.Text = "重做";
                this.toolEditMenuRedo.Click += new System.EventHandler(this.toolEditMenuRedo_Click);
                // 
                // toolStripSeparator13
                // 
                this.toolStripSeparator13.Name = "toolStripSeparator13";
                this.toolStripSeparator13.Size = new System.Drawing.Size(156, 6);
                // 
                // toolEditMenuCopy
                // 
                this.toolEditMenuCopy.Image = global::SymGraph.Properties.Resources.copy;
                this.toolEditMenuCopy.Name = "toolEditMenuCopy";
                this.toolEditMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
                this.toolEditMenuCopy.Size = new System.Drawing.Size(159, 22);
                this.toolEditMenuCopy.Text = "复制图形";
                this.toolEditMenuCopy.Click += new System.EventHandler(this.toolEditMenuCopy_Click);
                // 
                // toolMainMenuView
                // 
                this.toolMainMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolViewMenuStandardToolBar,
            this.toolViewMenuStyleToolBar,
            this.toolViewMenuCanvasSetting,
            this.toolViewMenuDrawingModeToolBar,
            this.toolViewMenuStatusToolBar});
                this.toolMainMenuView.Name = "toolMainMenuView";
                this.toolMainMenuView.Size = new System.Drawing.Size(41, 20);
                this.toolMainMenuView.Text = "视图";
                // 
                // toolViewMenuStandardToolBar
                // 
                this.toolViewMenuStandardToolBar.Checked = true;
                this.toolViewMenuStandardToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolViewMenuStandardToolBar.Name = "toolViewMenuStandardToolBar";
                this.toolViewMenuStandardToolBar.Size = new System.Drawing.Size(154, 22);
                this.toolViewMenuStandardToolBar.Text = "标准工具栏";
                this.toolViewMenuStandardToolBar.Click += new System.EventHandler(this.toolViewMenuStandardToolBar_Click);
                // 
                // toolViewMenuStyleToolBar
                // 
                this.toolViewMenuStyleToolBar.Checked = true;
                this.toolViewMenuStyleToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolViewMenuStyleToolBar.Name = "toolViewMenuStyleToolBar";
                this.toolViewMenuStyleToolBar.Size = new System.Drawing.Size(154, 22);
                this.toolViewMenuStyleToolBar.Text = "样式工具栏";
                this.toolViewMenuStyleToolBar.Click += new System.EventHandler(this.toolViewMenuStyleToolBar_Click);
                // 
                // toolViewMenuCanvasSetting
                // 
                this.toolViewMenuCanvasSetting.Checked = true;
                this.toolViewMenuCanvasSetting.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolViewMenuCanvasSetting.Name = "toolViewMenuCanvasSetting";
                this.toolViewMenuCanvasSetting.Size = new System.Drawing.Size(154, 22);
                this.toolViewMenuCanvasSetting.Text = "画布设置工具栏";
                this.toolViewMenuCanvasSetting.Click += new System.EventHandler(this.toolViewMenuCanvasSetting_Click);
                // 
                // toolViewMenuDrawingModeToolBar
                // 
                this.toolViewMenuDrawingModeToolBar.Checked = true;
                this.toolViewMenuDrawingModeToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolViewMenuDrawingModeToolBar.Name = "toolViewMenuDrawingModeToolBar";
                this.toolViewMenuDrawingModeToolBar.Size = new System.Drawing.Size(154, 22);
                this.toolViewMenuDrawingModeToolBar.Text = "绘图模式工具栏";
                this.toolViewMenuDrawingModeToolBar.Click += new System.EventHandler(this.toolViewMenuDrawingModeToolBar_Click);
                // 
                // toolViewMenuStatusToolBar
                // 
                this.toolViewMenuStatusToolBar.Checked = true;
                this.toolViewMenuStatusToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolViewMenuStatusToolBar.Name = "toolViewMenuStatusToolBar";
                this.toolViewMenuStatusToolBar.Size = new System.Drawing.Size(154, 22);
                this.toolViewMenuStatusToolBar.Text = "状态栏";
                this.toolViewMenuStatusToolBar.Click += new System.EventHandler(this.toolViewMenuStatusToolBar_Click);
                // 
                // toolMainMenuTool
                // 
                this.toolMainMenuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToolMenuConfig});
                this.toolMainMenuTool.Name = "toolMainMenuTool";
                this.toolMainMenuTool.Size = new System.Drawing.Size(41, 20);
                this.toolMainMenuTool.Text = "工具";
                // 
                // toolToolMenuConfig
                // 
                this.toolToolMenuConfig.Name = "toolToolMenuConfig";
                this.toolToolMenuConfig.Size = new System.Drawing.Size(94, 22);
                this.toolToolMenuConfig.Text = "配置";
                this.toolToolMenuConfig.Click += new System.EventHandler(this.toolToolMenuConfig_Click);
                // 
                // toolMainMenuHelp
                // 
                this.toolMainMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolHelpMenuUserGuide,
            this.toolStripSeparator14,
            this.toolHelpMenuGetRegCode,
            this.toolHelpMenuRegSoftware,
            this.toolStripSeparator15,
            this.toolHelpMenuAbout});
                this.toolMainMenuHelp.Name = "toolMainMenuHelp";
                this.toolMainMenuHelp.Size = new System.Drawing.Size(41, 20);
                this.toolMainMenuHelp.Text = "帮助";
                // 
                // toolHelpMenuUserGuide
                // 
                this.toolHelpMenuUserGuide.Name = "toolHelpMenuUserGuide";
                this.toolHelpMenuUserGuide.Size = new System.Drawing.Size(166, 22);
                this.toolHelpMenuUserGuide.Text = "帮助手册";
                this.toolHelpMenuUserGuide.Click += new System.EventHandler(this.toolHelpMenuUserGuide_Click);
                // 
                // toolStripSeparator14
                // 
                this.toolStripSeparator14.Name = "toolStripSeparator14";
                this.toolStripSeparator14.Size = new System.Drawing.Size(163, 6);
                // 
                // toolHelpMenuGetRegCode
                // 
                this.toolHelpMenuGetRegCode.Name = "toolHelpMenuGetRegCode";
                this.toolHelpMenuGetRegCode.Size = new System.Drawing.Size(166, 22);
                this.toolHelpMenuGetRegCode.Text = "购买软件注册码";
                this.toolHelpMenuGetRegCode.Click += new System.EventHandler(this.toolHelpMenuGetRegCode_Click);
                // 
                // toolHelpMenuRegSoftware
                // 
                this.toolHelpMenuRegSoftware.Name = "toolHelpMenuRegSoftware";
                this.toolHelpMenuRegSoftware.Size = new System.Drawing.Size(166, 22);
                this.toolHelpMenuRegSoftware.Text = "进行注册软件";
                this.toolHelpMenuRegSoftware.Click += new System.EventHandler(this.toolHelpMenuRegSoftware_Click);
                // 
                // toolStripSeparator15
                // 
                this.toolStripSeparator15.Name = "toolStripSeparator15";
                this.toolStripSeparator15.Size = new System.Drawing.Size(163, 6);
                // 
                // toolHelpMenuAbout
                // 
                this.toolHelpMenuAbout.Name = "toolHelpMenuAbout";
                this.toolHelpMenuAbout.Size = new System.Drawing.Size(166, 22);
                this.toolHelpMenuAbout.Text = "关于魔幻对称图形";
                this.toolHelpMenuAbout.Click += new System.EventHandler(this.toolHelpMenuAbout_Click);
                // 
                // toolMainBar
                // 
                this.toolMainBar.Dock = System.Windows.Forms.DockStyle.None;
                this.toolMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnPointer,
            this.toolBtnPencil,
            this.toolBtnDrawLine,
            this.toolBtnDrawPolyline,
            this.toolBtnParallel,
            this.toolBtnDrawCurve,
            this.toolBtnCircularArc,
            this.toolBtnFanRing,
            this.toolBtnTriangle,
            this.toolBtn4Polygon,
            this.toolBtnDrawPolygon,
            this.toolBtnCircle,
            this.toolBtnDrawEclipse,
            this.toolBtnRegularPoly,
            this.toolCBEdgeCount,
            this.toolStripSeparator2,
            this.toolBtnFillColor,
            this.toolBtnSwitchFillMode,
            this.toolStripSeparator3,
            this.toolBtnHorizonSym,
            this.toolBtnVerticalSym,
            this.toolBtnOriginSym,
            this.toolStripSeparator5,
            this.toolBtnCenterArrayReduce,
            this.toolBtnCenterArrayMove,
            this.toolStripSeparator6,
            this.toolBtnHGridSym,
            this.toolBtnVGridSym,
            this.toolBtnOGridSym,
            this.toolBtnHRRSym,
            this.toolBtnQuarterGridLayout,
            this.toolBtnVRRSym,
            this.toolBtnORRSym,
            this.toolBtnGridSym,
            this.toolBtnRadialRingSym,
            this.toolCBSymCount1,
            this.toolCBSymCount2,
            this.toolStripSeparator4,
            this.toolBtnClearCanvas});
                this.toolMainBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
                this.toolMainBar.Location = new System.Drawing.Point(0, 25);
                this.toolMainBar.Name = "toolMainBar";
                this.toolMainBar.Size = new System.Drawing.Size(905, 25);
                this.toolMainBar.TabIndex = 10;
                // 
                // toolBtnPointer
                // 
                this.toolBtnPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnPointer.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPointer.Image")));
                this.toolBtnPointer.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnPointer.Name = "toolBtnPointer";
                this.toolBtnPointer.Size = new System.Drawing.Size(23, 22);
                this.toolBtnPointer.Tag = "200";
                this.toolBtnPointer.Text = "toolStripButton1";
                this.toolBtnPointer.ToolTipText = "选择";
                this.toolBtnPointer.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnPencil
                // 
                this.toolBtnPencil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnPencil.Image = global::SymGraph.Properties.Resources.pencil;
                this.toolBtnPencil.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnPencil.Name = "toolBtnPencil";
                this.toolBtnPencil.Size = new System.Drawing.Size(23, 22);
                this.toolBtnPencil.Tag = "216";
                this.toolBtnPencil.ToolTipText = "铅笔画线";
                this.toolBtnPencil.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnDrawLine
                // 
                this.toolBtnDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDrawLine.Image")));
                this.toolBtnDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnDrawLine.Name = "toolBtnDrawLine";
                this.toolBtnDrawLine.Size = new System.Drawing.Size(23, 22);
                this.toolBtnDrawLine.Tag = "202";
                this.toolBtnDrawLine.ToolTipText = "直线";
                this.toolBtnDrawLine.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnDrawPolyline
                // 
                this.toolBtnDrawPolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnDrawPolyline.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDrawPolyline.Image")));
                this.toolBtnDrawPolyline.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnDrawPolyline.Name = "toolBtnDrawPolyline";
                this.toolBtnDrawPolyline.Size = new System.Drawing.Size(23, 22);
                this.toolBtnDrawPolyline.Tag = "203";
                this.toolBtnDrawPolyline.ToolTipText = "折线";
                this.toolBtnDrawPolyline.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnParallel
                // 
                this.toolBtnParallel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnParallel.Image = global::SymGraph.Properties.Resources.parallel1;
                this.toolBtnParallel.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnParallel.Name = "toolBtnParallel";
                this.toolBtnParallel.Size = new System.Drawing.Size(23, 22);
                this.toolBtnParallel.Tag = "220";
                this.toolBtnParallel.Text = "toolStripButton1";
                this.toolBtnParallel.ToolTipText = "平行线";
                this.toolBtnParallel.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnDrawCurve
                // 
                this.toolBtnDrawCurve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnDrawCurve.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDrawCurve.Image")));
                this.toolBtnDrawCurve.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnDrawCurve.Name = "toolBtnDrawCurve";
                this.toolBtnDrawCurve.Size = new System.Drawing.Size(23, 22);
                this.toolBtnDrawCurve.Tag = "204";
                this.toolBtnDrawCurve.Text = "toolStripButton1";
                this.toolBtnDrawCurve.ToolTipText = "曲线";
                this.toolBtnDrawCurve.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnCircularArc
                // 
                this.toolBtnCircularArc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnCircularArc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuItemSmallArc,
            this.toolMenuItemLargeArc,
            this.toolMenuItemSmallConcentricArc,
            this.toolMenuItemLargeConcentricArc,
            this.toolMenuItemDoubleConcentricArc,
            this.toolMenuItemDoubleConcentricLargeArc});
                this.toolBtnCircularArc.Image = global::SymGraph.Properties.Resources.circular_arc;
                this.toolBtnCircularArc.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnCircularArc.Name = "toolBtnCircularArc";
                this.toolBtnCircularArc.Size = new System.Drawing.Size(29, 22);
                this.toolBtnCircularArc.Tag = "234";
                this.toolBtnCircularArc.ToolTipText = "圆弧";
                // 
                // toolMenuItemSmallArc
                // 
                this.toolMenuItemSmallArc.Image = global::SymGraph.Properties.Resources.smallarc;
                this.toolMenuItemSmallArc.Name = "toolMenuItemSmallArc";
                this.toolMenuItemSmallArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemSmallArc.Tag = "210";
                this.toolMenuItemSmallArc.Text = "小圆弧";
                this.toolMenuItemSmallArc.ToolTipText = "小圆弧";
                this.toolMenuItemSmallArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemLargeArc
                // 
                this.toolMenuItemLargeArc.Image = global::SymGraph.Properties.Resources.largearc;
                this.toolMenuItemLargeArc.Name = "toolMenuItemLargeArc";
                this.toolMenuItemLargeArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemLargeArc.Tag = "211";
                this.toolMenuItemLargeArc.Text = "大圆弧";
                this.toolMenuItemLargeArc.ToolTipText = "大圆弧";
                this.toolMenuItemLargeArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemSmallConcentricArc
                // 
                this.toolMenuItemSmallConcentricArc.Image = global::SymGraph.Properties.Resources.small_concentric_arc;
                this.toolMenuItemSmallConcentricArc.Name = "toolMenuItemSmallConcentricArc";
                this.toolMenuItemSmallConcentricArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemSmallConcentricArc.Tag = "235";
                this.toolMenuItemSmallConcentricArc.Text = "小同心弧";
                this.toolMenuItemSmallConcentricArc.ToolTipText = "小同心弧";
                this.toolMenuItemSmallConcentricArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemLargeConcentricArc
                // 
                this.toolMenuItemLargeConcentricArc.Image = global::SymGraph.Properties.Resources.large_concentric_arc;
                this.toolMenuItemLargeConcentricArc.Name = "toolMenuItemLargeConcentricArc";
                this.toolMenuItemLargeConcentricArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemLargeConcentricArc.Tag = "236";
                this.toolMenuItemLargeConcentricArc.Text = "大同心弧";
                this.toolMenuItemLargeConcentricArc.ToolTipText = "大同心弧";
                this.toolMenuItemLargeConcentricArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemDoubleConcentricArc
                // 
                this.toolMenuItemDoubleConcentricArc.Image = global::SymGraph.Properties.Resources.double_circular_arc;
                this.toolMenuItemDoubleConcentricArc.Name = "toolMenuItemDoubleConcentricArc";
                this.toolMenuItemDoubleConcentricArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemDoubleConcentricArc.Tag = "237";
                this.toolMenuItemDoubleConcentricArc.Text = "双对向小圆弧";
                this.toolMenuItemDoubleConcentricArc.ToolTipText = "双对向小圆弧";
                this.toolMenuItemDoubleConcentricArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemDoubleConcentricLargeArc
                // 
                this.toolMenuItemDoubleConcentricLargeArc.Image = global::SymGraph.Properties.Resources.double_circular_large_arc;
                this.toolMenuItemDoubleConcentricLargeArc.Name = "toolMenuItemDoubleConcentricLargeArc";
                this.toolMenuItemDoubleConcentricLargeArc.Size = new System.Drawing.Size(142, 22);
                this.toolMenuItemDoubleConcentricLargeArc.Tag = "242";
                this.toolMenuItemDoubleConcentricLargeArc.Text = "双对向大圆弧";
                this.toolMenuItemDoubleConcentricLargeArc.ToolTipText = "双对向大圆弧";
                this.toolMenuItemDoubleConcentricLargeArc.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnFanRing
                // 
                this.toolBtnFanRing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnFanRing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuItemSmallFan,
            this.toolMenuItemLargeFan,
            this.toolMenuItemSmallFanRing,
            this.toolMenuItemLargeFanRing,
            this.toolMenuItemDoubleFanRing,
            this.toolMenuItemDoubleLargeFanRing});
                this.toolBtnFanRing.Image = global::SymGraph.Properties.Resources.smallfan;
                this.toolBtnFanRing.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnFanRing.Name = "toolBtnFanRing";
                this.toolBtnFanRing.Size = new System.Drawing.Size(29, 22);
                this.toolBtnFanRing.Tag = "238";
                this.toolBtnFanRing.Text = "toolStripDropDownButton1";
                this.toolBtnFanRing.ToolTipText = "扇形/扇环形";
                // 
                // toolMenuItemSmallFan
                // 
                this.toolMenuItemSmallFan.Image = global::SymGraph.Properties.Resources.smallfan;
                this.toolMenuItemSmallFan.Name = "toolMenuItemSmallFan";
                this.toolMenuItemSmallFan.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemSmallFan.Tag = "217";
                this.toolMenuItemSmallFan.Text = "小圆弧扇形";
                this.toolMenuItemSmallFan.ToolTipText = "小圆弧扇形";
                this.toolMenuItemSmallFan.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemLargeFan
                // 
                this.toolMenuItemLargeFan.Image = global::SymGraph.Properties.Resources.largefan;
                this.toolMenuItemLargeFan.Name = "toolMenuItemLargeFan";
                this.toolMenuItemLargeFan.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemLargeFan.Tag = "218";
                this.toolMenuItemLargeFan.Text = "大圆弧扇形";
                this.toolMenuItemLargeFan.ToolTipText = "大圆弧扇形";
                this.toolMenuItemLargeFan.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemSmallFanRing
                // 
                this.toolMenuItemSmallFanRing.Image = global::SymGraph.Properties.Resources.smallfanring;
                this.toolMenuItemSmallFanRing.Name = "toolMenuItemSmallFanRing";
                this.toolMenuItemSmallFanRing.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemSmallFanRing.Tag = "239";
                this.toolMenuItemSmallFanRing.Text = "小圆弧扇环形";
                this.toolMenuItemSmallFanRing.ToolTipText = "小圆弧扇环形";
                this.toolMenuItemSmallFanRing.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemLargeFanRing
                // 
                this.toolMenuItemLargeFanRing.Image = global::SymGraph.Properties.Resources.largefanring;
                this.toolMenuItemLargeFanRing.Name = "toolMenuItemLargeFanRing";
                this.toolMenuItemLargeFanRing.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemLargeFanRing.Tag = "240";
                this.toolMenuItemLargeFanRing.Text = "大圆弧扇环形";
                this.toolMenuItemLargeFanRing.ToolTipText = "大圆弧扇环形";
                this.toolMenuItemLargeFanRing.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemDoubleFanRing
                // 
                this.toolMenuItemDoubleFanRing.Image = global::SymGraph.Properties.Resources.double_circular_arcring;
                this.toolMenuItemDoubleFanRing.Name = "toolMenuItemDoubleFanRing";
                this.toolMenuItemDoubleFanRing.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemDoubleFanRing.Tag = "241";
                this.toolMenuItemDoubleFanRing.Text = "双对向小圆弧扇环形";
                this.toolMenuItemDoubleFanRing.ToolTipText = "双对向小圆弧扇环形";
                this.toolMenuItemDoubleFanRing.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemDoubleLargeFanRing
                // 
                this.toolMenuItemDoubleLargeFanRing.Image = global::SymGraph.Properties.Resources.double_circular_large_arcring;
                this.toolMenuItemDoubleLargeFanRing.Name = "toolMenuItemDoubleLargeFanRing";
                this.toolMenuItemDoubleLargeFanRing.Size = new System.Drawing.Size(178, 22);
                this.toolMenuItemDoubleLargeFanRing.Tag = "243";
                this.toolMenuItemDoubleLargeFanRing.Text = "双对向大圆弧扇环形";
                this.toolMenuItemDoubleLargeFanRing.ToolTipText = "双对向大圆弧扇环形";
                this.toolMenuItemDoubleLargeFanRing.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnTriangle
                // 
                this.toolBtnTriangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnTriangle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuItemTriangle,
            this.toolMenuItemRightAngleTriangle,
            this.toolMenuItemRegularTriangle,
            this.toolMenuItemEqualTriangle});
                this.toolBtnTriangle.Image = global::SymGraph.Properties.Resources.triangle;
                this.toolBtnTriangle.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnTriangle.Name = "toolBtnTriangle";
                this.toolBtnTriangle.Size = new System.Drawing.Size(29, 22);
                this.toolBtnTriangle.Text = "toolStripDropDownButton1";
                // 
                // toolMenuItemTriangle
                // 
                this.toolMenuItemTriangle.Image = global::SymGraph.Properties.Resources.triangle;
                this.toolMenuItemTriangle.Name = "toolMenuItemTriangle";
                this.toolMenuItemTriangle.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemTriangle.Tag = "222";
                this.toolMenuItemTriangle.Text = "任意三角形";
                this.toolMenuItemTriangle.ToolTipText = "任意形状的三角形";
                this.toolMenuItemTriangle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemRightAngleTriangle
                // 
                this.toolMenuItemRightAngleTriangle.Image = global::SymGraph.Properties.Resources.right_angle_triangle;
                this.toolMenuItemRightAngleTriangle.Name = "toolMenuItemRightAngleTriangle";
                this.toolMenuItemRightAngleTriangle.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemRightAngleTriangle.Tag = "225";
                this.toolMenuItemRightAngleTriangle.Text = "直角三角形";
                this.toolMenuItemRightAngleTriangle.ToolTipText = "直角三角形";
                this.toolMenuItemRightAngleTriangle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemRegularTriangle
                // 
                this.toolMenuItemRegularTriangle.Image = global::SymGraph.Properties.Resources.regular_triangle;
                this.toolMenuItemRegularTriangle.Name = "toolMenuItemRegularTriangle";
                this.toolMenuItemRegularTriangle.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemRegularTriangle.Tag = "223";
                this.toolMenuItemRegularTriangle.Text = "正三角形";
                this.toolMenuItemRegularTriangle.ToolTipText = "正三角形";
                this.toolMenuItemRegularTriangle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemEqualTriangle
                // 
                this.toolMenuItemEqualTriangle.Image = global::SymGraph.Properties.Resources.equal_triangle;
                this.toolMenuItemEqualTriangle.Name = "toolMenuItemEqualTriangle";
                this.toolMenuItemEqualTriangle.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemEqualTriangle.Tag = "224";
                this.toolMenuItemEqualTriangle.Text = "等腰三角形";
                this.toolMenuItemEqualTriangle.ToolTipText = "等腰三角形";
                this.toolMenuItemEqualTriangle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtn4Polygon
                // 
                this.toolBtn4Polygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtn4Polygon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuItemAny4Polygon,
            this.toolMenuItemRectangle,
            this.toolMenuItemSquare,
            this.toolMenuItemParallel4Polygon,
            this.toolMenuItemDiamond,
            this.toolMenuItemAnyTrapezoidal,
            this.toolMenuItemEqualTrapezoidal,
            this.toolMenuItemRightAngleTrapezoidal});
                this.toolBtn4Polygon.Image = global::SymGraph.Properties.Resources.any_4_polygon;
                this.toolBtn4Polygon.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtn4Polygon.Name = "toolBtn4Polygon";
                this.toolBtn4Polygon.Size = new System.Drawing.Size(29, 22);
                this.toolBtn4Polygon.ToolTipText = "四边形";
                // 
                // toolMenuItemAny4Polygon
                // 
                this.toolMenuItemAny4Polygon.Image = global::SymGraph.Properties.Resources.any_4_polygon;
                this.toolMenuItemAny4Polygon.Name = "toolMenuItemAny4Polygon";
                this.toolMenuItemAny4Polygon.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemAny4Polygon.Tag = "227";
                this.toolMenuItemAny4Polygon.Text = "任意四边形";
                this.toolMenuItemAny4Polygon.ToolTipText = "任意四边形";
                this.toolMenuItemAny4Polygon.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemRectangle
                // 
                this.toolMenuItemRectangle.Image = global::SymGraph.Properties.Resources.rectangle;
                this.toolMenuItemRectangle.Name = "toolMenuItemRectangle";
                this.toolMenuItemRectangle.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemRectangle.Tag = "205";
                this.toolMenuItemRectangle.Text = "矩形";
                this.toolMenuItemRectangle.ToolTipText = "矩形";
                this.toolMenuItemRectangle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemSquare
                // 
                this.toolMenuItemSquare.Image = global::SymGraph.Properties.Resources.square;
                this.toolMenuItemSquare.Name = "toolMenuItemSquare";
                this.toolMenuItemSquare.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemSquare.Tag = "228";
                this.toolMenuItemSquare.Text = "正方形";
                this.toolMenuItemSquare.ToolTipText = "正方形";
                this.toolMenuItemSquare.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemParallel4Polygon
                // 
                this.toolMenuItemParallel4Polygon.Image = global::SymGraph.Properties.Resources.parallel_4_polygon;
                this.toolMenuItemParallel4Polygon.Name = "toolMenuItemParallel4Polygon";
                this.toolMenuItemParallel4Polygon.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemParallel4Polygon.Tag = "229";
                this.toolMenuItemParallel4Polygon.Text = "平行四边形";
                this.toolMenuItemParallel4Polygon.ToolTipText = "平行四边形";
                this.toolMenuItemParallel4Polygon.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemDiamond
                // 
                this.toolMenuItemDiamond.Image = global::SymGraph.Properties.Resources.diamond;
                this.toolMenuItemDiamond.Name = "toolMenuItemDiamond";
                this.toolMenuItemDiamond.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemDiamond.Tag = "230";
                this.toolMenuItemDiamond.Text = "菱形";
                this.toolMenuItemDiamond.ToolTipText = "菱形";
                this.toolMenuItemDiamond.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemAnyTrapezoidal
                // 
                this.toolMenuItemAnyTrapezoidal.Image = global::SymGraph.Properties.Resources.any_trapezoidal;
                this.toolMenuItemAnyTrapezoidal.Name = "toolMenuItemAnyTrapezoidal";
                this.toolMenuItemAnyTrapezoidal.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemAnyTrapezoidal.Tag = "231";
                this.toolMenuItemAnyTrapezoidal.Text = "任意梯形";
                this.toolMenuItemAnyTrapezoidal.ToolTipText = "任意梯形";
                this.toolMenuItemAnyTrapezoidal.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemEqualTrapezoidal
                // 
                this.toolMenuItemEqualTrapezoidal.Image = global::SymGraph.Properties.Resources.equal_trapezoidal;
                this.toolMenuItemEqualTrapezoidal.Name = "toolMenuItemEqualTrapezoidal";
                this.toolMenuItemEqualTrapezoidal.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemEqualTrapezoidal.Tag = "232";
                this.toolMenuItemEqualTrapezoidal.Text = "等腰梯形";
                this.toolMenuItemEqualTrapezoidal.ToolTipText = "等腰梯形";
                this.toolMenuItemEqualTrapezoidal.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolMenuItemRightAngleTrapezoidal
                // 
                this.toolMenuItemRightAngleTrapezoidal.Image = global::SymGraph.Properties.Resources.right_angle_trapezoidal;
                this.toolMenuItemRightAngleTrapezoidal.Name = "toolMenuItemRightAngleTrapezoidal";
                this.toolMenuItemRightAngleTrapezoidal.Size = new System.Drawing.Size(130, 22);
                this.toolMenuItemRightAngleTrapezoidal.Tag = "233";
                this.toolMenuItemRightAngleTrapezoidal.Text = "直角梯形";
                this.toolMenuItemRightAngleTrapezoidal.ToolTipText = "直角梯形";
                this.toolMenuItemRightAngleTrapezoidal.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnDrawPolygon
                // 
                this.toolBtnDrawPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnDrawPolygon.Image = global::SymGraph.Properties.Resources.polygon1;
                this.toolBtnDrawPolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnDrawPolygon.Name = "toolBtnDrawPolygon";
                this.toolBtnDrawPolygon.Size = new System.Drawing.Size(23, 22);
                this.toolBtnDrawPolygon.Tag = "206";
                this.toolBtnDrawPolygon.Text = "toolStripButton1";
                this.toolBtnDrawPolygon.ToolTipText = "多边形";
                this.toolBtnDrawPolygon.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnCircle
                // 
                this.toolBtnCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnCircle.Image = global::SymGraph.Properties.Resources.Circle;
                this.toolBtnCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnCircle.Name = "toolBtnCircle";
                this.toolBtnCircle.Size = new System.Drawing.Size(23, 22);
                this.toolBtnCircle.Tag = "215";
                this.toolBtnCircle.ToolTipText = "圆形";
                this.toolBtnCircle.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnDrawEclipse
                // 
                this.toolBtnDrawEclipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnDrawEclipse.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnDrawEclipse.Image")));
                this.toolBtnDrawEclipse.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnDrawEclipse.Name = "toolBtnDrawEclipse";
                this.toolBtnDrawEclipse.Size = new System.Drawing.Size(23, 22);
                this.toolBtnDrawEclipse.Tag = "207";
                this.toolBtnDrawEclipse.Text = "toolStripButton1";
                this.toolBtnDrawEclipse.ToolTipText = "椭圆";
                this.toolBtnDrawEclipse.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnRegularPoly
                // 
                this.toolBtnRegularPoly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnRegularPoly.Image = global::SymGraph.Properties.Resources.regularpoly;
                this.toolBtnRegularPoly.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnRegularPoly.Name = "toolBtnRegularPoly";
                this.toolBtnRegularPoly.Size = new System.Drawing.Size(23, 22);
                this.toolBtnRegularPoly.Tag = "219";
                this.toolBtnRegularPoly.ToolTipText = "正多边形";
                this.toolBtnRegularPoly.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolCBEdgeCount
                // 
                this.toolCBEdgeCount.AutoSize = false;
                this.toolCBEdgeCount.Enabled = false;
                this.toolCBEdgeCount.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
                this.toolCBEdgeCount.Name = "toolCBEdgeCount";
                this.toolCBEdgeCount.Size = new System.Drawing.Size(40, 20);
                this.toolCBEdgeCount.ToolTipText = "规则多边形的边数";
                this.toolCBEdgeCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolCBEdgeCount_KeyPress);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnFillColor
                // 
                this.toolBtnFillColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnFillColor.Image = global::SymGraph.Properties.Resources.fillcolor;
                this.toolBtnFillColor.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnFillColor.Name = "toolBtnFillColor";
                this.toolBtnFillColor.Size = new System.Drawing.Size(23, 22);
                this.toolBtnFillColor.Tag = "252";
                this.toolBtnFillColor.ToolTipText = "颜色填充区域";
                this.toolBtnFillColor.Click += new System.EventHandler(this.DrawModeButtonClick);
                // 
                // toolBtnSwitchFillMode
                // 
                this.toolBtnSwitchFillMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnSwitchFillMode.Image = global::SymGraph.Properties.Resources.fillorunfill;
                this.toolBtnSwitchFillMode.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnSwitchFillMode.Name = "toolBtnSwitchFillMode";
                this.toolBtnSwitchFillMode.Size = new System.Drawing.Size(23, 22);
                this.toolBtnSwitchFillMode.ToolTipText = "填充/不填充";
                this.toolBtnSwitchFillMode.Click += new System.EventHandler(this.toolBtnSwitchFillMode_Click);
                // 
                // toolStripSeparator3
                // 
                this.toolStripSeparator3.Name = "toolStripSeparator3";
                this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnHorizonSym
                // 
                this.toolBtnHorizonSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnHorizonSym.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnHorizonSym.Image")));
                this.toolBtnHorizonSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnHorizonSym.Name = "toolBtnHorizonSym";
                this.toolBtnHorizonSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnHorizonSym.Tag = "301";
                this.toolBtnHorizonSym.ToolTipText = "水平对称";
                this.toolBtnHorizonSym.Click += new System.EventHandler(this.SymModeButtonClick);
                // 
                // toolBtnVerticalSym
                // 
                this.toolBtnVerticalSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnVerticalSym.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnVerticalSym.Image")));
                this.toolBtnVerticalSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnVerticalSym.Name = "toolBtnVerticalSym";
                this.toolBtnVerticalSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnVerticalSym.Tag = "302";
                this.toolBtnVerticalSym.ToolTipText = "垂直对称";
                this.toolBtnVerticalSym.Click += new System.EventHandler(this.SymModeButtonClick);
                // 
                // toolBtnOriginSym
                // 
                this.toolBtnOriginSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnOriginSym.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnOriginSym.Image")));
                this.toolBtnOriginSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnOriginSym.Name = "toolBtnOriginSym";
                this.toolBtnOriginSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnOriginSym.Tag = "303";
                this.toolBtnOriginSym.ToolTipText = "原点对称";
                this.toolBtnOriginSym.Click += new System.EventHandler(this.SymModeButtonClick);
                // 
                // toolStripSeparator5
                // 
                this.toolStripSeparator5.Name = "toolStripSeparator5";
                this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnCenterArrayReduce
                // 
                this.toolBtnCenterArrayReduce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnCenterArrayReduce.Enabled = false;
                this.toolBtnCenterArrayReduce.Image = global::SymGraph.Properties.Resources.Gradually;
                this.toolBtnCenterArrayReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnCenterArrayReduce.Name = "toolBtnCenterArrayReduce";
                this.toolBtnCenterArrayReduce.Size = new System.Drawing.Size(23, 22);
                this.toolBtnCenterArrayReduce.Tag = "501";
                this.toolBtnCenterArrayReduce.ToolTipText = "缩小";
                this.toolBtnCenterArrayReduce.Click += new System.EventHandler(this.onSelectCenterArrayMode);
                // 
                // toolBtnCenterArrayMove
                // 
                this.toolBtnCenterArrayMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnCenterArrayMove.Enabled = false;
                this.toolBtnCenterArrayMove.Image = global::SymGraph.Properties.Resources.equidistant;
                this.toolBtnCenterArrayMove.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnCenterArrayMove.Name = "toolBtnCenterArrayMove";
                this.toolBtnCenterArrayMove.Size = new System.Drawing.Size(23, 22);
                this.toolBtnCenterArrayMove.Tag = "502";
                this.toolBtnCenterArrayMove.ToolTipText = "平移";
                this.toolBtnCenterArrayMove.Click += new System.EventHandler(this.onSelectCenterArrayMode);
                // 
                // toolStripSeparator6
                // 
                this.toolStripSeparator6.Name = "toolStripSeparator6";
                this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnHGridSym
                // 
                this.toolBtnHGridSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnHGridSym.Image = global::SymGraph.Properties.Resources.UpRightGridLayout;
                this.toolBtnHGridSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnHGridSym.Name = "toolBtnHGridSym";
                this.toolBtnHGridSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnHGridSym.Tag = "401";
                this.toolBtnHGridSym.ToolTipText = "右上三角形网格布局";
                this.toolBtnHGridSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnVGridSym
                // 
                this.toolBtnVGridSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnVGridSym.Image = global::SymGraph.Properties.Resources.DownLeftGridLayout;
                this.toolBtnVGridSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnVGridSym.Name = "toolBtnVGridSym";
                this.toolBtnVGridSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnVGridSym.Tag = "402";
                this.toolBtnVGridSym.ToolTipText = "左下三角形网格布局";
                this.toolBtnVGridSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnOGridSym
                // 
                this.toolBtnOGridSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnOGridSym.Image = global::SymGraph.Properties.Resources.DownRightGridLayout;
                this.toolBtnOGridSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnOGridSym.Name = "toolBtnOGridSym";
                this.toolBtnOGridSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnOGridSym.Tag = "404";
                this.toolBtnOGridSym.ToolTipText = "左上三角形网格布局";
                this.toolBtnOGridSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnHRRSym
                // 
                this.toolBtnHRRSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnHRRSym.Image = global::SymGraph.Properties.Resources.UpLeftGridLayout;
                this.toolBtnHRRSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnHRRSym.Name = "toolBtnHRRSym";
                this.toolBtnHRRSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnHRRSym.Tag = "403";
                this.toolBtnHRRSym.ToolTipText = "右下三角形网格布局";
                this.toolBtnHRRSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnQuarterGridLayout
                // 
                this.toolBtnQuarterGridLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnQuarterGridLayout.Image = global::SymGraph.Properties.Resources.QuarterGridLayout;
                this.toolBtnQuarterGridLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnQuarterGridLayout.Name = "toolBtnQuarterGridLayout";
                this.toolBtnQuarterGridLayout.Size = new System.Drawing.Size(23, 22);
                this.toolBtnQuarterGridLayout.Tag = "405";
                this.toolBtnQuarterGridLayout.Text = "矩形网格布局";
                this.toolBtnQuarterGridLayout.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnVRRSym
                // 
                this.toolBtnVRRSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnVRRSym.Image = global::SymGraph.Properties.Resources.UpRightRRLayout;
                this.toolBtnVRRSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnVRRSym.Name = "toolBtnVRRSym";
                this.toolBtnVRRSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnVRRSym.Tag = "406";
                this.toolBtnVRRSym.ToolTipText = "上扇环形辐射布局";
                this.toolBtnVRRSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnORRSym
                // 
                this.toolBtnORRSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnORRSym.Image = global::SymGraph.Properties.Resources.DownLeftRRLayout;
                this.toolBtnORRSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnORRSym.Name = "toolBtnORRSym";
                this.toolBtnORRSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnORRSym.Tag = "407";
                this.toolBtnORRSym.ToolTipText = "下扇环形辐射布局";
                this.toolBtnORRSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnGridSym
                // 
                this.toolBtnGridSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnGridSym.Image = global::SymGraph.Properties.Resources.AllGridLayout;
                this.toolBtnGridSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnGridSym.Name = "toolBtnGridSym";
                this.toolBtnGridSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnGridSym.Tag = "409";
                this.toolBtnGridSym.Text = "网格布局";
                this.toolBtnGridSym.ToolTipText = "矩形网格布局";
                this.toolBtnGridSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolBtnRadialRingSym
                // 
                this.toolBtnRadialRingSym.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnRadialRingSym.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnRadialRingSym.Image")));
                this.toolBtnRadialRingSym.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnRadialRingSym.Name = "toolBtnRadialRingSym";
                this.toolBtnRadialRingSym.Size = new System.Drawing.Size(23, 22);
                this.toolBtnRadialRingSym.Tag = "410";
                this.toolBtnRadialRingSym.Text = "辐射环形布局";
                this.toolBtnRadialRingSym.ToolTipText = "环形辐射布局";
                this.toolBtnRadialRingSym.Click += new System.EventHandler(this.LayoutModeButtonClick);
                // 
                // toolCBSymCount1
                // 
                this.toolCBSymCount1.AutoSize = false;
                this.toolCBSymCount1.Enabled = false;
                this.toolCBSymCount1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
                this.toolCBSymCount1.Name = "toolCBSymCount1";
                this.toolCBSymCount1.Size = new System.Drawing.Size(40, 20);
                this.toolCBSymCount1.Text = "1";
                this.toolCBSymCount1.ToolTipText = "行数/环数";
                this.toolCBSymCount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolCBSymCount1_KeyPress);
                // 
                // toolCBSymCount2
                // 
                this.toolCBSymCount2.AutoSize = false;
                this.toolCBSymCount2.Enabled = false;
                this.toolCBSymCount2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
                this.toolCBSymCount2.Name = "toolCBSymCount2";
                this.toolCBSymCount2.Size = new System.Drawing.Size(40, 20);
                this.toolCBSymCount2.Text = "1";
                this.toolCBSymCount2.ToolTipText = "列数/辐射方向数";
                this.toolCBSymCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolCBSymCount2_KeyPress);
                // 
                // toolStripSeparator4
                // 
                this.toolStripSeparator4.Name = "toolStripSeparator4";
                this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnClearCanvas
                // 
                this.toolBtnClearCanvas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnClearCanvas.Image = global::SymGraph.Properties.Resources.ClearCanvas;
                this.toolBtnClearCanvas.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnClearCanvas.Name = "toolBtnClearCanvas";
                this.toolBtnClearCanvas.Size = new System.Drawing.Size(23, 22);
                this.toolBtnClearCanvas.Tag = "251";
                this.toolBtnClearCanvas.ToolTipText = "清除图形";
                this.toolBtnClearCanvas.Click += new System.EventHandler(this.toolBtnClearCanvas_Click);
                // 
                // statusStrip1
                // 
                this.statusStrip1.AutoSize = false;
                this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelMouseCoord,
            this.statusLabelSnapAxis,
            this.statusLabelSnapGrid,
            this.statusLabelDrawMode,
            this.statusLabelSymMode,
            this.statusLabelArrayMode,
            this.statusLabelLayoutMode});
                this.statusStrip1.Location = new System.Drawing.Point(0, 505);
                this.statusStrip1.Name = "statusStrip1";
                this.statusStrip1.Size = new System.Drawing.Size(967, 22);
                this.statusStrip1.Stretch = false;
                this.statusStrip1.TabIndex = 11;
                this.statusStrip1.Text = "statusStrip1";
                // 
                // statusLabelMouseCoord
                // 
                this.statusLabelMouseCoord.AutoSize = false;
                this.statusLabelMouseCoord.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelMouseCoord.Name = "statusLabelMouseCoord";
                this.statusLabelMouseCoord.Size = new System.Drawing.Size(150, 17);
                this.statusLabelMouseCoord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.statusLabelMouseCoord.ToolTipText = "当前鼠标坐标";
                // 
                // statusLabelSnapAxis
                // 
                this.statusLabelSnapAxis.AutoSize = false;
                this.statusLabelSnapAxis.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelSnapAxis.Name = "statusLabelSnapAxis";
                this.statusLabelSnapAxis.Size = new System.Drawing.Size(100, 17);
                // 
                // statusLabelSnapGrid
                // 
                this.statusLabelSnapGrid.AutoSize = false;
                this.statusLabelSnapGrid.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelSnapGrid.Name = "statusLabelSnapGrid";
                this.statusLabelSnapGrid.Size = new System.Drawing.Size(100, 17);
                this.statusLabelSnapGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // statusLabelDrawMode
                // 
                this.statusLabelDrawMode.AutoSize = false;
                this.statusLabelDrawMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelDrawMode.Name = "statusLabelDrawMode";
                this.statusLabelDrawMode.Size = new System.Drawing.Size(150, 17);
                this.statusLabelDrawMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.statusLabelDrawMode.ToolTipText = "当前画图模式";
                // 
                // statusLabelSymMode
                // 
                this.statusLabelSymMode.AutoSize = false;
                this.statusLabelSymMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelSymMode.Name = "statusLabelSymMode";
                this.statusLabelSymMode.Size = new System.Drawing.Size(DrawMode_Erasure, 17);
                this.statusLabelSymMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.statusLabelSymMode.ToolTipText = "当前对称模式";
                // 
                // statusLabelArrayMode
                // 
                this.statusLabelArrayMode.AutoSize = false;
                this.statusLabelArrayMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelArrayMode.Name = "statusLabelArrayMode";
                this.statusLabelArrayMode.Size = new System.Drawing.Size(150, 17);
                this.statusLabelArrayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // statusLabelLayoutMode
                // 
                this.statusLabelLayoutMode.AutoSize = false;
                this.statusLabelLayoutMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                this.statusLabelLayoutMode.Name = "statusLabelLayoutMode";
                this.statusLabelLayoutMode.Size = new System.Drawing.Size(180, 17);
                this.statusLabelLayoutMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // toolStripStatusLabel1
                // 
                this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
                this.toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
                this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
                // 
                // toolStyleBar
                // 
                this.toolStyleBar.Dock = System.Windows.Forms.DockStyle.None;
                this.toolStyleBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.toolCBLineColor,
            this.toolStripLabel3,
            this.toolCBLineStyle,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.toolCBForeColor,
            this.toolStripLabel2,
            this.toolCBBackColor,
            this.toolStripLabel4,
            this.toolCBBrushStyle});
                this.toolStyleBar.Location = new System.Drawing.Point(168, 0);
                this.toolStyleBar.Name = "toolStyleBar";
                this.toolStyleBar.Size = new System.Drawing.Size(681, 25);
                this.toolStyleBar.TabIndex = 12;
                this.toolStyleBar.Text = "toolStrip1";
                // 
                // toolStripLabel5
                // 
                this.toolStripLabel5.Name = "toolStripLabel5";
                this.toolStripLabel5.Size = new System.Drawing.Size(41, 22);
                this.toolStripLabel5.Text = "颜色：";
                // 
                // toolCBLineColor
                // 
                this.toolCBLineColor.AutoSize = false;
                this.toolCBLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.toolCBLineColor.Name = "toolCBLineColor";
                this.toolCBLineColor.Size = new System.Drawing.Size(80, 20);
                this.toolCBLineColor.SelectedIndexChanged += new System.EventHandler(this.LineColorComboBoxSelectedIndexChanged);
                // 
                // toolStripLabel3
                // 
                this.toolStripLabel3.Name = "toolStripLabel3";
                this.toolStripLabel3.Size = new System.Drawing.Size(41, 22);
                this.toolStripLabel3.Text = "线型：";
                // 
                // toolCBLineStyle
                // 
                this.toolCBLineStyle.AutoSize = false;
                this.toolCBLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.toolCBLineStyle.Name = "toolCBLineStyle";
                this.toolCBLineStyle.Size = new System.Drawing.Size(80, 20);
                this.toolCBLineStyle.ToolTipText = "线型";
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
                // 
                // toolStripLabel1
                // 
                this.toolStripLabel1.Name = "toolStripLabel1";
                this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
                this.toolStripLabel1.Text = "前景色：";
                // 
                // toolCBForeColor
                // 
                this.toolCBForeColor.AutoSize = false;
                this.toolCBForeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.toolCBForeColor.Name = "toolCBForeColor";
                this.toolCBForeColor.Size = new System.Drawing.Size(80, 20);
                this.toolCBForeColor.ToolTipText = "颜色";
                this.toolCBForeColor.SelectedIndexChanged += new System.EventHandler(this.BrushColorComboBoxSelectedIndexChanged);
                // 
                // toolStripLabel2
                // 
                this.toolStripLabel2.Name = "toolStripLabel2";
                this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
                this.toolStripLabel2.Text = "背景色：";
                // 
                // toolCBBackColor
                // 
                this.toolCBBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.toolCBBackColor.Name = "toolCBBackColor";
                this.toolCBBackColor.Size = new System.Drawing.Size(80, 25);
                this.toolCBBackColor.SelectedIndexChanged += new System.EventHandler(this.BrushColorComboBoxSelectedIndexChanged);
                // 
                // toolStripLabel4
                // 
                this.toolStripLabel4.Name = "toolStripLabel4";
                this.toolStripLabel4.Size = new System.Drawing.Size(65, 22);
                this.toolStripLabel4.Text = "填充样式：";
                // 
                // toolCBBrushStyle
                // 
                this.toolCBBrushStyle.AutoSize = false;
                this.toolCBBrushStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.toolCBBrushStyle.Name = "toolCBBrushStyle";
                this.toolCBBrushStyle.Size = new System.Drawing.Size(80, 20);
                this.toolCBBrushStyle.ToolTipText = "填充样式";
                // 
                // toolStripComboBox1
                // 
                this.toolStripComboBox1.Name = "toolStripComboBox1";
                this.toolStripComboBox1.Size = new System.Drawing.Size(121, 20);
                // 
                // toolStripComboBox2
                // 
                this.toolStripComboBox2.Name = "toolStripComboBox2";
                this.toolStripComboBox2.Size = new System.Drawing.Size(121, 20);
                // 
                // toolStripBasic
                // 
                this.toolStripBasic.Dock = System.Windows.Forms.DockStyle.None;
                this.toolStripBasic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnNewGraph,
            this.toolBtnOpen,
            this.toolBtnClose,
            this.toolStripSeparator7,
            this.toolBtnSaveGraph,
            this.toolBtnSaveAs,
            this.toolStripSeparator8,
            this.toolBtnUndo,
            this.toolBtnRedo,
            this.toolStripSeparator9,
            this.toolBtnCopySelection});
                this.toolStripBasic.Location = new System.Drawing.Point(0, 0);
                this.toolStripBasic.Name = "toolStripBasic";
                this.toolStripBasic.Size = new System.Drawing.Size(168, 25);
                this.toolStripBasic.TabIndex = 13;
                this.toolStripBasic.Text = "toolStripBasic";
                // 
                // toolBtnNewGraph
                // 
                this.toolBtnNewGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnNewGraph.Image = global::SymGraph.Properties.Resources.new1;
                this.toolBtnNewGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnNewGraph.Name = "toolBtnNewGraph";
                this.toolBtnNewGraph.Size = new System.Drawing.Size(23, 22);
                this.toolBtnNewGraph.Text = "toolStripButton1";
                this.toolBtnNewGraph.ToolTipText = "新建图形";
                this.toolBtnNewGraph.Click += new System.EventHandler(this.toolBtnNewGraph_Click);
                // 
                // toolBtnOpen
                // 
                this.toolBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnOpen.Image = global::SymGraph.Properties.Resources.open;
                this.toolBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnOpen.Name = "toolBtnOpen";
                this.toolBtnOpen.Size = new System.Drawing.Size(23, 22);
                this.toolBtnOpen.Text = "toolStripButton1";
                this.toolBtnOpen.ToolTipText = "打开图形";
                this.toolBtnOpen.Visible = false;
                // 
                // toolBtnClose
                // 
                this.toolBtnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnClose.Image = global::SymGraph.Properties.Resources.close;
                this.toolBtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnClose.Name = "toolBtnClose";
                this.toolBtnClose.Size = new System.Drawing.Size(23, 22);
                this.toolBtnClose.Text = "toolStripButton1";
                this.toolBtnClose.ToolTipText = "关闭当前图形";
                this.toolBtnClose.Visible = false;
                // 
                // toolStripSeparator7
                // 
                this.toolStripSeparator7.Name = "toolStripSeparator7";
                this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnSaveGraph
                // 
                this.toolBtnSaveGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnSaveGraph.Image = global::SymGraph.Properties.Resources.save;
                this.toolBtnSaveGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnSaveGraph.Name = "toolBtnSaveGraph";
                this.toolBtnSaveGraph.Size = new System.Drawing.Size(23, 22);
                this.toolBtnSaveGraph.Text = "toolStripButton1";
                this.toolBtnSaveGraph.ToolTipText = "保存";
                this.toolBtnSaveGraph.Click += new System.EventHandler(this.toolBtnSaveGraph_Click);
                // 
                // toolBtnSaveAs
                // 
                this.toolBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnSaveAs.Image = global::SymGraph.Properties.Resources.saveas;
                this.toolBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnSaveAs.Name = "toolBtnSaveAs";
                this.toolBtnSaveAs.Size = new System.Drawing.Size(23, 22);
                this.toolBtnSaveAs.Text = "toolStripButton1";
                this.toolBtnSaveAs.ToolTipText = "另存为";
                this.toolBtnSaveAs.Click += new System.EventHandler(this.toolBtnSaveAs_Click);
                // 
                // toolStripSeparator8
                // 
                this.toolStripSeparator8.Name = "toolStripSeparator8";
                this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnUndo
                // 
                this.toolBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnUndo.Enabled = false;
                this.toolBtnUndo.Image = global::SymGraph.Properties.Resources.undo;
                this.toolBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnUndo.Name = "toolBtnUndo";
                this.toolBtnUndo.Size = new System.Drawing.Size(23, 22);
                this.toolBtnUndo.Text = "toolStripButton1";
                this.toolBtnUndo.ToolTipText = "撤销";
                this.toolBtnUndo.Click += new System.EventHandler(this.toolBtnUndo_Click);
                // 
                // toolBtnRedo
                // 
                this.toolBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnRedo.Enabled = false;
                this.toolBtnRedo.Image = global::SymGraph.Properties.Resources.redo;
                this.toolBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnRedo.Name = "toolBtnRedo";
                this.toolBtnRedo.Size = new System.Drawing.Size(23, 22);
                this.toolBtnRedo.Text = "toolStripButton1";
                this.toolBtnRedo.ToolTipText = "重做";
                this.toolBtnRedo.Click += new System.EventHandler(this.toolBtnRedo_Click);
                // 
                // toolStripSeparator9
                // 
                this.toolStripSeparator9.Name = "toolStripSeparator9";
                this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnCopySelection
                // 
                this.toolBtnCopySelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnCopySelection.Image = global::SymGraph.Properties.Resources.copy;
                this.toolBtnCopySelection.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnCopySelection.Name = "toolBtnCopySelection";
                this.toolBtnCopySelection.Size = new System.Drawing.Size(23, 22);
                this.toolBtnCopySelection.Text = "toolStripButton1";
                this.toolBtnCopySelection.ToolTipText = "复制图形到剪贴板";
                this.toolBtnCopySelection.Click += new System.EventHandler(this.toolBtnCopySelection_Click);
                // 
                // flowLayoutPanel1
                // 
                this.flowLayoutPanel1.AutoSize = true;
                this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.flowLayoutPanel1.Controls.Add(this.toolStripBasic);
                this.flowLayoutPanel1.Controls.Add(this.toolStyleBar);
                this.flowLayoutPanel1.Controls.Add(this.toolViewControl);
                this.flowLayoutPanel1.Controls.Add(this.toolMainBar);
                this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
                this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 24);
                this.flowLayoutPanel1.Name = "flowLayoutPanel1";
                this.flowLayoutPanel1.Size = new System.Drawing.Size(967, 52);
                this.flowLayoutPanel1.TabIndex = 14;
                // 
                // toolViewControl
                // 
                this.toolViewControl.Dock = System.Windows.Forms.DockStyle.None;
                this.toolViewControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnSnapAxis,
            this.toolStripSeparator10,
            this.toolBtnBkGridVisible,
            this.toolBtnSnapBkGrid});
                this.toolViewControl.Location = new System.Drawing.Point(849, 0);
                this.toolViewControl.Name = "toolViewControl";
                this.toolViewControl.Size = new System.Drawing.Size(87, 25);
                this.toolViewControl.TabIndex = 2;
                this.toolViewControl.Text = "toolViewControl";
                // 
                // toolBtnSnapAxis
                // 
                this.toolBtnSnapAxis.Checked = true;
                this.toolBtnSnapAxis.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolBtnSnapAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnSnapAxis.Image = global::SymGraph.Properties.Resources.snapaxis;
                this.toolBtnSnapAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnSnapAxis.Name = "toolBtnSnapAxis";
                this.toolBtnSnapAxis.Size = new System.Drawing.Size(23, 22);
                this.toolBtnSnapAxis.ToolTipText = "捕捉坐标轴";
                this.toolBtnSnapAxis.Click += new System.EventHandler(this.toolBtnSnapAxis_Click);
                // 
                // toolStripSeparator10
                // 
                this.toolStripSeparator10.Name = "toolStripSeparator10";
                this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
                // 
                // toolBtnBkGridVisible
                // 
                this.toolBtnBkGridVisible.Checked = true;
                this.toolBtnBkGridVisible.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolBtnBkGridVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnBkGridVisible.Image = global::SymGraph.Properties.Resources.backgroundgridvisible;
                this.toolBtnBkGridVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnBkGridVisible.Name = "toolBtnBkGridVisible";
                this.toolBtnBkGridVisible.Size = new System.Drawing.Size(23, 22);
                this.toolBtnBkGridVisible.ToolTipText = "显示背景网格";
                this.toolBtnBkGridVisible.Click += new System.EventHandler(this.toolBtnBkGridVisible_Click);
                // 
                // toolBtnSnapBkGrid
                // 
                this.toolBtnSnapBkGrid.Checked = true;
                this.toolBtnSnapBkGrid.CheckState = System.Windows.Forms.CheckState.Checked;
                this.toolBtnSnapBkGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.toolBtnSnapBkGrid.Image = global::SymGraph.Properties.Resources.snapgrid;
                this.toolBtnSnapBkGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolBtnSnapBkGrid.Name = "toolBtnSnapBkGrid";
                this.toolBtnSnapBkGrid.Size = new System.Drawing.Size(23, 22);
                this.toolBtnSnapBkGrid.ToolTipText = "捕捉背景网格";
                this.toolBtnSnapBkGrid.Click += new System.EventHandler(this.toolBtnSnapBkGrid_Click);
                // 
                // panelCanvas
                // 
                this.panelCanvas.Controls.Add(this.panelNewVersionTip);
                this.panelCanvas.Controls.Add(this.pbCanvas);
                this.panelCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelCanvas.Location = new System.Drawing.Point(0, 76);
                this.panelCanvas.Name = "panelCanvas";
                this.panelCanvas.Size = new System.Drawing.Size(967, 429);
                this.panelCanvas.TabIndex = 15;
                // 
                // panelNewVersionTip
                // 
                this.panelNewVersionTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.panelNewVersionTip.BackColor = System.Drawing.Color.Yellow;
                this.panelNewVersionTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panelNewVersionTip.Controls.Add(this.pbCloseVerstionTip);
                this.panelNewVersionTip.Controls.Add(this.lblGotoWebSite);
                this.panelNewVersionTip.Controls.Add(this.lblNewVersion);
                this.panelNewVersionTip.Location = new System.Drawing.Point(3, LayoutMode_DownLeftGrid);
                this.panelNewVersionTip.Name = "panelNewVersionTip";
                this.panelNewVersionTip.Size = new System.Drawing.Size(246, 24);
                this.panelNewVersionTip.TabIndex = 2;
                this.panelNewVersionTip.Visible = false;
                // 
                // pbCloseVerstionTip
                // 
                this.pbCloseVerstionTip.Image = global::SymGraph.Properties.Resources.closeversiontip;
                this.pbCloseVerstionTip.Location = new System.Drawing.Point(DrawMode_RegularTriangle, 3);
                this.pbCloseVerstionTip.Name = "pbCloseVerstionTip";
                this.pbCloseVerstionTip.Size = new System.Drawing.Size(16, 16);
                this.pbCloseVerstionTip.TabIndex = 2;
                this.pbCloseVerstionTip.TabStop = false;
                this.pbCloseVerstionTip.Click += new System.EventHandler(this.pbCloseVerstionTip_Click);
                // 
                // lblGotoWebSite
                // 
                this.lblGotoWebSite.AutoSize = true;
                this.lblGotoWebSite.ForeColor = System.Drawing.Color.Blue;
                this.lblGotoWebSite.Location = new System.Drawing.Point(128, 7);
                this.lblGotoWebSite.Name = "lblGotoWebSite";
                this.lblGotoWebSite.Size = new System.Drawing.Size(89, 12);
                this.lblGotoWebSite.TabIndex = 1;
                this.lblGotoWebSite.Text = "我要了解或下载";
                this.lblGotoWebSite.MouseLeave += new System.EventHandler(this.lblGotoWebSite_MouseLeave);
                this.lblGotoWebSite.Click += new System.EventHandler(this.lblGotoWebSite_Click);
                this.lblGotoWebSite.MouseEnter += new System.EventHandler(this.lblGotoWebSite_MouseEnter);
                // 
                // lblNewVersion
                // 
                this.lblNewVersion.AutoSize = true;
                this.lblNewVersion.Location = new System.Drawing.Point(3, 7);
                this.lblNewVersion.Name = "lblNewVersion";
                this.lblNewVersion.Size = new System.Drawing.Size(119, 12);
                this.lblNewVersion.TabIndex = 0;
                this.lblNewVersion.Text = "最新版本 2.0 已发布";
                // 
                // pbCanvas
                // 
                this.pbCanvas.BackColor = System.Drawing.SystemColors.Window;
                this.pbCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pbCanvas.Location = new System.Drawing.Point(DrawMode_Point, 52);
                this.pbCanvas.Name = "pbCanvas";
                this.pbCanvas.Size = new System.Drawing.Size(561, 352);
                this.pbCanvas.TabIndex = 1;
                this.pbCanvas.TabStop = false;
                this.pbCanvas.Visible = false;
                this.pbCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseMove);
                this.pbCanvas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseDoubleClick);
                this.pbCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseDown);
                this.pbCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseUp);
                this.pbCanvas.SizeChanged += new System.EventHandler(this.pbCanvas_SizeChanged);
                // 
                // FormMain
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(967, 527);
                this.Controls.Add(this.panelCanvas);
                this.Controls.Add(this.flowLayoutPanel1);
                this.Controls.Add(this.statusStrip1);
                this.Controls.Add(this.menuMainStrip);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MainMenuStrip = this.menuMainStrip;
                this.Name = "FormMain";
                this.Text = "魔幻对称图形（MagicSym）";
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.Load += new System.EventHandler(this.FormMain_Load);
                this.Shown += new System.EventHandler(this.FormMain_Shown);
                this.KeyPreview = true;
                this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
                this.menuMainStrip.ResumeLayout(false);
                this.menuMainStrip.PerformLayout();
                this.toolMainBar.ResumeLayout(false);
                this.toolMainBar.PerformLayout();
                this.statusStrip1.ResumeLayout(false);
                this.statusStrip1.PerformLayout();
                this.toolStyleBar.ResumeLayout(false);
                this.toolStyleBar.PerformLayout();
                this.toolStripBasic.ResumeLayout(false);
                this.toolStripBasic.PerformLayout();
                this.flowLayoutPanel1.ResumeLayout(false);
                this.flowLayoutPanel1.PerformLayout();
                this.toolViewControl.ResumeLayout(false);
                this.toolViewControl.PerformLayout();
                this.panelCanvas.ResumeLayout(false);
                this.panelNewVersionTip.ResumeLayout(false);
                this.panelNewVersionTip.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pbCloseVerstionTip)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }
		#endregion
	}
	
}
