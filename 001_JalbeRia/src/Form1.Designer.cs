using System.Drawing;
using System.Windows.Forms;

namespace JalbeRia
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DropDownButtonEx btnClear;
        private DevExpress.XtraBars.BarManager ctlBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu ctlPopupClear;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraBars.BarButtonItem mnuClearAndFlush;
        private DevExpress.XtraBars.BarButtonItem mnuClearTopFields;
        private DevExpress.XtraBars.BarButtonItem mnuFlushHistory;
        private Button btnUndo2;
        private Label label2;
        private Label label1;
        private Button btnClear2;
        private DevExpress.XtraEditors.SimpleButton btnCompare;
        private DropDownButtonEx btnCopy;
        private Button btnCopy2;
        private Button btnCompare2;
        private DevExpress.XtraBars.BarButtonItem mnuCopyTopWindows;
        private DevExpress.XtraBars.BarButtonItem mnuCopyInstructions;
        private DevExpress.XtraBars.BarButtonItem mnuCopySegment;
        private DevExpress.XtraBars.BarButtonItem mnuCopyHistory;
        private DevExpress.XtraBars.PopupMenu ctlPopupCopy;
        private PictureBox pictureBox1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private ToolStrip ctlToolStrip;
        private ToolStripDropDownButton btnToolbarClear;
        private ToolStripSplitButton btnToolbarSplitClear;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Timer ctlTooltipTimer;
        private ToolStripContainer toolStripContainer1;
        private ToolStripButton toolStripButton1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            btnClear = new DropDownButtonEx();
            ctlPopupClear = new DevExpress.XtraBars.PopupMenu(components);
            mnuClearAndFlush = new DevExpress.XtraBars.BarButtonItem();
            mnuClearTopFields = new DevExpress.XtraBars.BarButtonItem();
            mnuFlushHistory = new DevExpress.XtraBars.BarButtonItem();
            ctlBar = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            mnuCopyTopWindows = new DevExpress.XtraBars.BarButtonItem();
            mnuCopyInstructions = new DevExpress.XtraBars.BarButtonItem();
            mnuCopySegment = new DevExpress.XtraBars.BarButtonItem();
            mnuCopyHistory = new DevExpress.XtraBars.BarButtonItem();
            btnUndo = new DevExpress.XtraEditors.SimpleButton();
            btnUndo2 = new Button();
            btnClear2 = new Button();
            label1 = new Label();
            label2 = new Label();
            btnCompare = new DevExpress.XtraEditors.SimpleButton();
            btnCopy = new DropDownButtonEx();
            ctlPopupCopy = new DevExpress.XtraBars.PopupMenu(components);
            btnCopy2 = new Button();
            btnCompare2 = new Button();
            pictureBox1 = new PictureBox();
            toolTipController1 = new DevExpress.Utils.ToolTipController(components);
            ctlToolStrip = new ToolStrip();
            btnToolbarClear = new ToolStripDropDownButton();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripComboBox2 = new ToolStripComboBox();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripTextBox2 = new ToolStripTextBox();
            btnToolbarSplitClear = new ToolStripSplitButton();
            toolStripComboBox1 = new ToolStripComboBox();
            toolStripTextBox1 = new ToolStripTextBox();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripButton1 = new ToolStripButton();
            ctlTooltipTimer = new System.Windows.Forms.Timer(components);
            toolStripContainer1 = new ToolStripContainer();
            toolStrip1 = new ToolStrip();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)ctlPopupClear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctlBar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ctlPopupCopy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ctlToolStrip.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // btnClear
            // 
            btnClear.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnClear.DropDownControl = ctlPopupClear;
            btnClear.Location = new Point(108, 44);
            btnClear.MenuManager = ctlBar;
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(90, 50);
            btnClear.TabIndex = 2;
            // 
            // ctlPopupClear
            // 
            ctlPopupClear.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuClearAndFlush), new DevExpress.XtraBars.LinkPersistInfo(mnuClearTopFields), new DevExpress.XtraBars.LinkPersistInfo(mnuFlushHistory) });
            ctlPopupClear.Manager = ctlBar;
            ctlPopupClear.Name = "ctlPopupClear";
            // 
            // mnuClearAndFlush
            // 
            mnuClearAndFlush.Caption = "Clear Instructions && Segment, Flush History";
            mnuClearAndFlush.Id = 0;
            mnuClearAndFlush.Name = "mnuClearAndFlush";
            // 
            // mnuClearTopFields
            // 
            mnuClearTopFields.Caption = "Clear Instructions && Segment Only";
            mnuClearTopFields.Id = 1;
            mnuClearTopFields.Name = "mnuClearTopFields";
            // 
            // mnuFlushHistory
            // 
            mnuFlushHistory.Caption = "Flush Dialog History Only";
            mnuFlushHistory.Id = 2;
            mnuFlushHistory.Name = "mnuFlushHistory";
            // 
            // ctlBar
            // 
            ctlBar.DockControls.Add(barDockControlTop);
            ctlBar.DockControls.Add(barDockControlBottom);
            ctlBar.DockControls.Add(barDockControlLeft);
            ctlBar.DockControls.Add(barDockControlRight);
            ctlBar.Form = this;
            ctlBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuClearAndFlush, mnuClearTopFields, mnuFlushHistory, mnuCopyTopWindows, mnuCopyInstructions, mnuCopySegment, mnuCopyHistory });
            ctlBar.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = ctlBar;
            barDockControlTop.Size = new Size(803, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 572);
            barDockControlBottom.Manager = ctlBar;
            barDockControlBottom.Size = new Size(803, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = ctlBar;
            barDockControlLeft.Size = new Size(0, 572);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(803, 0);
            barDockControlRight.Manager = ctlBar;
            barDockControlRight.Size = new Size(0, 572);
            // 
            // mnuCopyTopWindows
            // 
            mnuCopyTopWindows.Caption = "Copy Instructions && Segment";
            mnuCopyTopWindows.Id = 3;
            mnuCopyTopWindows.Name = "mnuCopyTopWindows";
            // 
            // mnuCopyInstructions
            // 
            mnuCopyInstructions.Caption = "Copy Instructions Only";
            mnuCopyInstructions.Id = 4;
            mnuCopyInstructions.Name = "mnuCopyInstructions";
            // 
            // mnuCopySegment
            // 
            mnuCopySegment.Caption = "Copy Segment Only";
            mnuCopySegment.Id = 5;
            mnuCopySegment.Name = "mnuCopySegment";
            // 
            // mnuCopyHistory
            // 
            mnuCopyHistory.Caption = "Copy Dialog History";
            mnuCopyHistory.Id = 6;
            mnuCopyHistory.Name = "mnuCopyHistory";
            // 
            // btnUndo
            // 
            btnUndo.Location = new Point(12, 44);
            btnUndo.Name = "btnUndo";
            btnUndo.Size = new Size(90, 50);
            btnUndo.TabIndex = 1;
            // 
            // btnUndo2
            // 
            btnUndo2.Image = Properties.Resources.undo_32;
            btnUndo2.Location = new Point(12, 247);
            btnUndo2.Name = "btnUndo2";
            btnUndo2.Size = new Size(90, 50);
            btnUndo2.TabIndex = 6;
            btnUndo2.UseVisualStyleBackColor = true;
            // 
            // btnClear2
            // 
            btnClear2.Image = Properties.Resources.clear_textbox_32;
            btnClear2.Location = new Point(108, 247);
            btnClear2.Name = "btnClear2";
            btnClear2.Size = new Size(90, 50);
            btnClear2.TabIndex = 7;
            btnClear2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 11);
            label1.Name = "label1";
            label1.Size = new Size(173, 25);
            label1.TabIndex = 0;
            label1.Text = "DevExpress buttons:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 216);
            label2.Name = "label2";
            label2.Size = new Size(154, 25);
            label2.TabIndex = 5;
            label2.Text = "Standard buttons:";
            // 
            // btnCompare
            // 
            btnCompare.Location = new Point(12, 101);
            btnCompare.Name = "btnCompare";
            btnCompare.Size = new Size(90, 50);
            btnCompare.TabIndex = 3;
            // 
            // btnCopy
            // 
            btnCopy.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            btnCopy.DropDownControl = ctlPopupCopy;
            btnCopy.Location = new Point(108, 101);
            btnCopy.MenuManager = ctlBar;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(90, 50);
            btnCopy.TabIndex = 4;
            // 
            // ctlPopupCopy
            // 
            ctlPopupCopy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopyTopWindows), new DevExpress.XtraBars.LinkPersistInfo(mnuCopyInstructions), new DevExpress.XtraBars.LinkPersistInfo(mnuCopySegment), new DevExpress.XtraBars.LinkPersistInfo(mnuCopyHistory) });
            ctlPopupCopy.Manager = ctlBar;
            ctlPopupCopy.Name = "ctlPopupCopy";
            // 
            // btnCopy2
            // 
            btnCopy2.Image = Properties.Resources.copy_32;
            btnCopy2.Location = new Point(108, 303);
            btnCopy2.Name = "btnCopy2";
            btnCopy2.Size = new Size(90, 50);
            btnCopy2.TabIndex = 9;
            btnCopy2.UseVisualStyleBackColor = true;
            // 
            // btnCompare2
            // 
            btnCompare2.Image = Properties.Resources.compare_32;
            btnCompare2.Location = new Point(12, 303);
            btnCompare2.Name = "btnCompare2";
            btnCompare2.Size = new Size(90, 50);
            btnCompare2.TabIndex = 8;
            btnCompare2.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.help;
            pictureBox1.Location = new Point(297, 56);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 16);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // ctlToolStrip
            // 
            ctlToolStrip.Dock = DockStyle.None;
            ctlToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            ctlToolStrip.ImageScalingSize = new Size(24, 24);
            ctlToolStrip.Items.AddRange(new ToolStripItem[] { btnToolbarClear, btnToolbarSplitClear, toolStripButton1 });
            ctlToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            ctlToolStrip.Location = new Point(4, 0);
            ctlToolStrip.Name = "ctlToolStrip";
            ctlToolStrip.Size = new Size(265, 34);
            ctlToolStrip.TabIndex = 19;
            ctlToolStrip.Text = "toolStrip1";
            // 
            // btnToolbarClear
            // 
            btnToolbarClear.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem3, toolStripComboBox2, toolStripSeparator2, toolStripTextBox2 });
            btnToolbarClear.Image = (Image)resources.GetObject("btnToolbarClear.Image");
            btnToolbarClear.ImageTransparentColor = Color.Magenta;
            btnToolbarClear.Name = "btnToolbarClear";
            btnToolbarClear.Size = new Size(93, 29);
            btnToolbarClear.Text = "Clear";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(273, 34);
            toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // toolStripComboBox2
            // 
            toolStripComboBox2.Name = "toolStripComboBox2";
            toolStripComboBox2.Size = new Size(121, 33);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(270, 6);
            // 
            // toolStripTextBox2
            // 
            toolStripTextBox2.Name = "toolStripTextBox2";
            toolStripTextBox2.Size = new Size(100, 31);
            // 
            // btnToolbarSplitClear
            // 
            btnToolbarSplitClear.DropDownItems.AddRange(new ToolStripItem[] { toolStripComboBox1, toolStripTextBox1, toolStripMenuItem1, toolStripSeparator1, toolStripMenuItem2 });
            btnToolbarSplitClear.Image = (Image)resources.GetObject("btnToolbarSplitClear.Image");
            btnToolbarSplitClear.ImageTransparentColor = Color.Magenta;
            btnToolbarSplitClear.Name = "btnToolbarSplitClear";
            btnToolbarSplitClear.Size = new Size(136, 29);
            btnToolbarSplitClear.Text = "Split Clear";
            // 
            // toolStripComboBox1
            // 
            toolStripComboBox1.Name = "toolStripComboBox1";
            toolStripComboBox1.Size = new Size(121, 33);
            // 
            // toolStripTextBox1
            // 
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Size = new Size(100, 31);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(273, 34);
            toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(270, 6);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(273, 34);
            toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(34, 28);
            toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            toolStripContainer1.ContentPanel.Controls.Add(toolStrip1);
            toolStripContainer1.ContentPanel.Size = new Size(350, 228);
            toolStripContainer1.Location = new Point(386, 56);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.Size = new Size(350, 262);
            toolStripContainer1.TabIndex = 24;
            toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            toolStripContainer1.TopToolStripPanel.Controls.Add(ctlToolStrip);
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton2, toolStripButton3 });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(72, 33);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(34, 28);
            toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(34, 28);
            toolStripButton3.Text = "toolStripButton3";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(803, 572);
            Controls.Add(toolStripContainer1);
            Controls.Add(pictureBox1);
            Controls.Add(btnCopy2);
            Controls.Add(btnCompare2);
            Controls.Add(btnCompare);
            Controls.Add(btnCopy);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnClear2);
            Controls.Add(btnUndo2);
            Controls.Add(btnUndo);
            Controls.Add(btnClear);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "Form1";
            Text = "Form1";
            Load += Form1_Load;
            ((System.ComponentModel.ISupportInitialize)ctlPopupClear).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctlBar).EndInit();
            ((System.ComponentModel.ISupportInitialize)ctlPopupCopy).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ctlToolStrip.ResumeLayout(false);
            ctlToolStrip.PerformLayout();
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.ContentPanel.PerformLayout();
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
