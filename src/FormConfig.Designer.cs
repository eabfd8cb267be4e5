using System;

namespace SymGraph
{
    partial class FormConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCanvasConfig = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.labelBgGridLineColor = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblAxisLineColor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblBgColor = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxGridWorldUnit = new System.Windows.Forms.ComboBox();
            this.textBoxGridWorldWidth = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxGridWidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxBgGridLineWidth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAxisLineWidth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxDisplayBgGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayAxis = new System.Windows.Forms.CheckBox();
            this.tabPageMouseConfig = new System.Windows.Forms.TabPage();
            this.lblMouseCrossLineColor = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxDisplayMouseCross = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxSnapDist = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxSnapAxis = new System.Windows.Forms.CheckBox();
            this.checkBoxSnapGrid = new System.Windows.Forms.CheckBox();
            this.tabPageSavingConfig = new System.Windows.Forms.TabPage();
            this.checkBoxSaveAxis = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveBgGrid = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveBgColor = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabPageGraphDisplay = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPageCanvasConfig.SuspendLayout();
            this.tabPageMouseConfig.SuspendLayout();
            this.tabPageSavingConfig.SuspendLayout();
            this.tabPageGraphDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCanvasConfig);
            this.tabControl1.Controls.Add(this.tabPageMouseConfig);
            this.tabControl1.Controls.Add(this.tabPageSavingConfig);
            this.tabControl1.Controls.Add(this.tabPageGraphDisplay);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(383, 316);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageCanvasConfig
            // 
            this.tabPageCanvasConfig.Controls.Add(this.label14);
            this.tabPageCanvasConfig.Controls.Add(this.labelBgGridLineColor);
            this.tabPageCanvasConfig.Controls.Add(this.label12);
            this.tabPageCanvasConfig.Controls.Add(this.lblAxisLineColor);
            this.tabPageCanvasConfig.Controls.Add(this.label10);
            this.tabPageCanvasConfig.Controls.Add(this.lblBgColor);
            this.tabPageCanvasConfig.Controls.Add(this.label8);
            this.tabPageCanvasConfig.Controls.Add(this.comboBoxGridWorldUnit);
            this.tabPageCanvasConfig.Controls.Add(this.textBoxGridWorldWidth);
            this.tabPageCanvasConfig.Controls.Add(this.label7);
            this.tabPageCanvasConfig.Controls.Add(this.label6);
            this.tabPageCanvasConfig.Controls.Add(this.textBoxGridWidth);
            this.tabPageCanvasConfig.Controls.Add(this.label5);
            this.tabPageCanvasConfig.Controls.Add(this.label4);
            this.tabPageCanvasConfig.Controls.Add(this.label3);
            this.tabPageCanvasConfig.Controls.Add(this.textBoxBgGridLineWidth);
            this.tabPageCanvasConfig.Controls.Add(this.label2);
            this.tabPageCanvasConfig.Controls.Add(this.textBoxAxisLineWidth);
            this.tabPageCanvasConfig.Controls.Add(this.label1);
            this.tabPageCanvasConfig.Controls.Add(this.checkBoxDisplayBgGrid);
            this.tabPageCanvasConfig.Controls.Add(this.checkBoxDisplayAxis);
            this.tabPageCanvasConfig.Location = new System.Drawing.Point(4, 21);
            this.tabPageCanvasConfig.Name = "tabPageCanvasConfig";
            this.tabPageCanvasConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCanvasConfig.Size = new System.Drawing.Size(375, 291);
            this.tabPageCanvasConfig.TabIndex = 0;
            this.tabPageCanvasConfig.Text = "画布";
            this.tabPageCanvasConfig.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(227, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 21;
            this.label14.Text = "像素";
            // 
            // labelBgGridLineColor
            // 
            this.labelBgGridLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBgGridLineColor.Location = new System.Drawing.Point(129, 247);
            this.labelBgGridLineColor.Name = "labelBgGridLineColor";
            this.labelBgGridLineColor.Size = new System.Drawing.Size(77, 23);
            this.labelBgGridLineColor.TabIndex = 20;
            this.toolTip1.SetToolTip(this.labelBgGridLineColor, "双击设置颜色");
            this.labelBgGridLineColor.DoubleClick += new System.EventHandler(this.SelectColor);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(34, 258);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 19;
            this.label12.Text = "网格线颜色：";
            // 
            // lblAxisLineColor
            // 
            this.lblAxisLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAxisLineColor.Location = new System.Drawing.Point(129, 219);
            this.lblAxisLineColor.Name = "lblAxisLineColor";
            this.lblAxisLineColor.Size = new System.Drawing.Size(77, 23);
            this.lblAxisLineColor.TabIndex = 18;
            this.toolTip1.SetToolTip(this.lblAxisLineColor, "双击设置颜色");
            this.lblAxisLineColor.DoubleClick += new System.EventHandler(this.SelectColor);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 230);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "坐标轴线颜色：";
            // 
            // lblBgColor
            // 
            this.lblBgColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBgColor.Location = new System.Drawing.Point(129, 191);
            this.lblBgColor.Name = "lblBgColor";
            this.lblBgColor.Size = new System.Drawing.Size(77, 23);
            this.lblBgColor.TabIndex = 15;
            this.toolTip1.SetToolTip(this.lblBgColor, "双击设置颜色");
            this.lblBgColor.DoubleClick += new System.EventHandler(this.SelectColor);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "画布背景颜色：";
            // 
            // comboBoxGridWorldUnit
            // 
            this.comboBoxGridWorldUnit.FormattingEnabled = true;
            this.comboBoxGridWorldUnit.Items.AddRange(new object[] {
            "mm",
            "m",
            "km",
            "毫米",
            "米",
            "千米",
            "公里"});
            this.comboBoxGridWorldUnit.Location = new System.Drawing.Point(276, 156);
            this.comboBoxGridWorldUnit.Name = "comboBoxGridWorldUnit";
            this.comboBoxGridWorldUnit.Size = new System.Drawing.Size(68, 20);
            this.comboBoxGridWorldUnit.TabIndex = 13;
            // 
            // textBoxGridWorldWidth
            // 
            this.textBoxGridWorldWidth.Location = new System.Drawing.Point(149, 155);
            this.textBoxGridWorldWidth.Name = "textBoxGridWorldWidth";
            this.textBoxGridWorldWidth.Size = new System.Drawing.Size(72, 21);
            this.textBoxGridWorldWidth.TabIndex = 12;
            this.textBoxGridWorldWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBoxKeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(229, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "单位：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "背景网格实际宽度：";
            // 
            // textBoxGridWidth
            // 
            this.textBoxGridWidth.Location = new System.Drawing.Point(148, 127);
            this.textBoxGridWidth.Name = "textBoxGridWidth";
            this.textBoxGridWidth.Size = new System.Drawing.Size(73, 21);
            this.textBoxGridWidth.TabIndex = 9;
            this.textBoxGridWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBoxKeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "背景网格屏幕间距：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(204, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "像素";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "像素";
            // 
            // textBoxBgGridLineWidth
            // 
            this.textBoxBgGridLineWidth.Location = new System.Drawing.Point(124, 99);
            this.textBoxBgGridLineWidth.Name = "textBoxBgGridLineWidth";
            this.textBoxBgGridLineWidth.Size = new System.Drawing.Size(73, 21);
            this.textBoxBgGridLineWidth.TabIndex = 5;
            this.textBoxBgGridLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBoxKeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "网格线宽：";
            // 
            // textBoxAxisLineWidth
            // 
            this.textBoxAxisLineWidth.Location = new System.Drawing.Point(124, 71);
            this.textBoxAxisLineWidth.Name = "textBoxAxisLineWidth";
            this.textBoxAxisLineWidth.Size = new System.Drawing.Size(73, 21);
            this.textBoxAxisLineWidth.TabIndex = 3;
            this.textBoxAxisLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBoxKeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "坐标轴线宽：";
            // 
            // checkBoxDisplayBgGrid
            // 
            this.checkBoxDisplayBgGrid.AutoSize = true;
            this.checkBoxDisplayBgGrid.Location = new System.Drawing.Point(32, 48);
            this.checkBoxDisplayBgGrid.Name = "checkBoxDisplayBgGrid";
            this.checkBoxDisplayBgGrid.Size = new System.Drawing.Size(96, 16);
            this.checkBoxDisplayBgGrid.TabIndex = 1;
            this.checkBoxDisplayBgGrid.Text = "显示背景网格";
            this.checkBoxDisplayBgGrid.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayAxis
            // 
            this.checkBoxDisplayAxis.AutoSize = true;
            this.checkBoxDisplayAxis.Location = new System.Drawing.Point(32, 16);
            this.checkBoxDisplayAxis.Name = "checkBoxDisplayAxis";
            this.checkBoxDisplayAxis.Size = new System.Drawing.Size(84, 16);
            this.checkBoxDisplayAxis.TabIndex = 0;
            this.checkBoxDisplayAxis.Text = "显示坐标轴";
            this.checkBoxDisplayAxis.UseVisualStyleBackColor = true;
            // 
            // tabPageMouseConfig
            // 
            this.tabPageMouseConfig.Controls.Add(this.lblMouseCrossLineColor);
            this.tabPageMouseConfig.Controls.Add(this.label18);
            this.tabPageMouseConfig.Controls.Add(this.checkBoxDisplayMouseCross);
            this.tabPageMouseConfig.Controls.Add(this.label16);
            this.tabPageMouseConfig.Controls.Add(this.textBoxSnapDist);
            this.tabPageMouseConfig.Controls.Add(this.label15);
            this.tabPageMouseConfig.Controls.Add(this.checkBoxSnapAxis);
            this.tabPageMouseConfig.Controls.Add(this.checkBoxSnapGrid);
            this.tabPageMouseConfig.Location = new System.Drawing.Point(4, 21);
            this.tabPageMouseConfig.Name = "tabPageMouseConfig";
            this.tabPageMouseConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMouseConfig.Size = new System.Drawing.Size(375, 291);
            this.tabPageMouseConfig.TabIndex = 1;
            this.tabPageMouseConfig.Text = "鼠标";
            this.tabPageMouseConfig.UseVisualStyleBackColor = true;
            // 
            // lblMouseCrossLineColor
            // 
            this.lblMouseCrossLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMouseCrossLineColor.Location = new System.Drawing.Point(137, 137);
            this.lblMouseCrossLineColor.Name = "lblMouseCrossLineColor";
            this.lblMouseCrossLineColor.Size = new System.Drawing.Size(77, 23);
            this.lblMouseCrossLineColor.TabIndex = 22;
            this.toolTip1.SetToolTip(this.lblMouseCrossLineColor, "双击设置颜色");
            this.lblMouseCrossLineColor.DoubleClick += new System.EventHandler(this.SelectColor);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(30, 148);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 12);
            this.label18.TabIndex = 21;
            this.label18.Text = "鼠标十字线颜色：";
            // 
            // checkBoxDisplayMouseCross
            // 
            this.checkBoxDisplayMouseCross.AutoSize = true;
            this.checkBoxDisplayMouseCross.Location = new System.Drawing.Point(32, 113);
            this.checkBoxDisplayMouseCross.Name = "checkBoxDisplayMouseCross";
            this.checkBoxDisplayMouseCross.Size = new System.Drawing.Size(108, 16);
            this.checkBoxDisplayMouseCross.TabIndex = 5;
            this.checkBoxDisplayMouseCross.Text = "显示鼠标十字线";
            this.checkBoxDisplayMouseCross.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(165, 81);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "像素";
            // 
            // textBoxSnapDist
            // 
            this.textBoxSnapDist.Location = new System.Drawing.Point(104, 72);
            this.textBoxSnapDist.Name = "textBoxSnapDist";
            this.textBoxSnapDist.Size = new System.Drawing.Size(54, 21);
            this.textBoxSnapDist.TabIndex = 3;
            this.textBoxSnapDist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberTextBoxKeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(32, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 2;
            this.label15.Text = "捕捉距离：";
            // 
            // checkBoxSnapAxis
            // 
            this.checkBoxSnapAxis.AutoSize = true;
            this.checkBoxSnapAxis.Location = new System.Drawing.Point(32, 49);
            this.checkBoxSnapAxis.Name = "checkBoxSnapAxis";
            this.checkBoxSnapAxis.Size = new System.Drawing.Size(96, 16);
            this.checkBoxSnapAxis.TabIndex = 1;
            this.checkBoxSnapAxis.Text = "捕捉坐标轴线";
            this.checkBoxSnapAxis.UseVisualStyleBackColor = true;
            // 
            // checkBoxSnapGrid
            // 
            this.checkBoxSnapGrid.AutoSize = true;
            this.checkBoxSnapGrid.Location = new System.Drawing.Point(32, 16);
            this.checkBoxSnapGrid.Name = "checkBoxSnapGrid";
            this.checkBoxSnapGrid.Size = new System.Drawing.Size(108, 16);
            this.checkBoxSnapGrid.TabIndex = 0;
            this.checkBoxSnapGrid.Text = "捕捉背景网格线";
            this.checkBoxSnapGrid.UseVisualStyleBackColor = true;
            // 
            // tabPageSavingConfig
            // 
            this.tabPageSavingConfig.Controls.Add(this.checkBoxSaveAxis);
            this.tabPageSavingConfig.Controls.Add(this.checkBoxSaveBgGrid);
            this.tabPageSavingConfig.Controls.Add(this.checkBoxSaveBgColor);
            this.tabPageSavingConfig.Location = new System.Drawing.Point(4, 21);
            this.tabPageSavingConfig.Name = "tabPageSavingConfig";
            this.tabPageSavingConfig.Size = new System.Drawing.Size(375, 291);
            this.tabPageSavingConfig.TabIndex = 2;
            this.tabPageSavingConfig.Text = "保存";
            this.tabPageSavingConfig.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveAxis
            // 
            this.checkBoxSaveAxis.AutoSize = true;
            this.checkBoxSaveAxis.Location = new System.Drawing.Point(32, 89);
            this.checkBoxSaveAxis.Name = "checkBoxSaveAxis";
            this.checkBoxSaveAxis.Size = new System.Drawing.Size(96, 16);
            this.checkBoxSaveAxis.TabIndex = 3;
            this.checkBoxSaveAxis.Text = "保存坐标轴线";
            this.checkBoxSaveAxis.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveBgGrid
            // 
            this.checkBoxSaveBgGrid.AutoSize = true;
            this.checkBoxSaveBgGrid.Location = new System.Drawing.Point(32, 52);
            this.checkBoxSaveBgGrid.Name = "checkBoxSaveBgGrid";
            this.checkBoxSaveBgGrid.Size = new System.Drawing.Size(108, 16);
            this.checkBoxSaveBgGrid.TabIndex = 2;
            this.checkBoxSaveBgGrid.Text = "保存背景网格线";
            this.checkBoxSaveBgGrid.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveBgColor
            // 
            this.checkBoxSaveBgColor.AutoSize = true;
            this.checkBoxSaveBgColor.Location = new System.Drawing.Point(32, 16);
            this.checkBoxSaveBgColor.Name = "checkBoxSaveBgColor";
            this.checkBoxSaveBgColor.Size = new System.Drawing.Size(96, 16);
            this.checkBoxSaveBgColor.TabIndex = 1;
            this.checkBoxSaveBgColor.Text = "保存背景颜色";
            this.checkBoxSaveBgColor.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(316, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(235, 347);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // tabPageGraphDisplay
            // 
            this.tabPageGraphDisplay.Controls.Add(this.checkBox1);
            this.tabPageGraphDisplay.Location = new System.Drawing.Point(4, 21);
            this.tabPageGraphDisplay.Name = "tabPageGraphDisplay";
            this.tabPageGraphDisplay.Size = new System.Drawing.Size(375, 291);
            this.tabPageGraphDisplay.TabIndex = 3;
            this.tabPageGraphDisplay.Text = "图形";
            this.tabPageGraphDisplay.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(32, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(60, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "反锯齿";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 382);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统配置";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageCanvasConfig.ResumeLayout(false);
            this.tabPageCanvasConfig.PerformLayout();
            this.tabPageMouseConfig.ResumeLayout(false);
            this.tabPageMouseConfig.PerformLayout();
            this.tabPageSavingConfig.ResumeLayout(false);
            this.tabPageSavingConfig.PerformLayout();
            this.tabPageGraphDisplay.ResumeLayout(false);
            this.tabPageGraphDisplay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageCanvasConfig;
        private System.Windows.Forms.TabPage tabPageMouseConfig;
        private System.Windows.Forms.TabPage tabPageSavingConfig;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox checkBoxDisplayBgGrid;
        private System.Windows.Forms.CheckBox checkBoxDisplayAxis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxBgGridLineWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAxisLineWidth;
        private System.Windows.Forms.TextBox textBoxGridWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblAxisLineColor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblBgColor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxGridWorldUnit;
        private System.Windows.Forms.TextBox textBoxGridWorldWidth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelBgGridLineColor;
        private System.Windows.Forms.CheckBox checkBoxSnapGrid;
        private System.Windows.Forms.CheckBox checkBoxSnapAxis;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxSnapDist;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxDisplayMouseCross;
        private System.Windows.Forms.Label lblMouseCrossLineColor;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBoxSaveAxis;
        private System.Windows.Forms.CheckBox checkBoxSaveBgGrid;
        private System.Windows.Forms.CheckBox checkBoxSaveBgColor;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.TabPage tabPageGraphDisplay;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
