namespace WindowsApplication1
{
    partial class SegmentViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentViewer));
            this.segmentList = new System.Windows.Forms.ListView();
            this.tabView = new System.Windows.Forms.TabControl();
            this.viewASCII = new System.Windows.Forms.TabPage();
            this.cmdViewAscii = new System.Windows.Forms.Button();
            this.viewASCIIText = new System.Windows.Forms.TextBox();
            this.viewIntegers = new System.Windows.Forms.TabPage();
            this.cmdParse = new System.Windows.Forms.Button();
            this.lblMaskHelp = new System.Windows.Forms.Label();
            this.viewIntegersData = new System.Windows.Forms.TextBox();
            this.viewIntegersMask = new System.Windows.Forms.TextBox();
            this.tabBitmap = new System.Windows.Forms.TabPage();
            this.bitmapDraw = new System.Windows.Forms.Button();
            this.bitmapMode = new System.Windows.Forms.ComboBox();
            this.bitmapWidth = new System.Windows.Forms.NumericUpDown();
            this.tabView.SuspendLayout();
            this.viewASCII.SuspendLayout();
            this.viewIntegers.SuspendLayout();
            this.tabBitmap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bitmapWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // segmentList
            // 
            this.segmentList.BackColor = System.Drawing.Color.Black;
            this.segmentList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segmentList.Location = new System.Drawing.Point(526, 3);
            this.segmentList.Name = "segmentList";
            this.segmentList.Size = new System.Drawing.Size(109, 406);
            this.segmentList.TabIndex = 0;
            this.segmentList.UseCompatibleStateImageBehavior = false;
            this.segmentList.View = System.Windows.Forms.View.List;
            this.segmentList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.segmentList_ItemSelectionChanged);
            // 
            // tabView
            // 
            this.tabView.Controls.Add(this.viewASCII);
            this.tabView.Controls.Add(this.viewIntegers);
            this.tabView.Controls.Add(this.tabBitmap);
            this.tabView.Location = new System.Drawing.Point(2, 3);
            this.tabView.Name = "tabView";
            this.tabView.SelectedIndex = 0;
            this.tabView.Size = new System.Drawing.Size(518, 406);
            this.tabView.TabIndex = 1;
            // 
            // viewASCII
            // 
            this.viewASCII.Controls.Add(this.cmdViewAscii);
            this.viewASCII.Controls.Add(this.viewASCIIText);
            this.viewASCII.Location = new System.Drawing.Point(4, 22);
            this.viewASCII.Name = "viewASCII";
            this.viewASCII.Padding = new System.Windows.Forms.Padding(3);
            this.viewASCII.Size = new System.Drawing.Size(510, 380);
            this.viewASCII.TabIndex = 0;
            this.viewASCII.Text = "ASCII";
            this.viewASCII.UseVisualStyleBackColor = true;
            // 
            // cmdViewAscii
            // 
            this.cmdViewAscii.Location = new System.Drawing.Point(437, 333);
            this.cmdViewAscii.Name = "cmdViewAscii";
            this.cmdViewAscii.Size = new System.Drawing.Size(52, 23);
            this.cmdViewAscii.TabIndex = 1;
            this.cmdViewAscii.Text = "View";
            this.cmdViewAscii.UseVisualStyleBackColor = true;
            this.cmdViewAscii.Click += new System.EventHandler(this.cmdViewAscii_Click);
            // 
            // viewASCIIText
            // 
            this.viewASCIIText.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewASCIIText.Location = new System.Drawing.Point(5, 5);
            this.viewASCIIText.Multiline = true;
            this.viewASCIIText.Name = "viewASCIIText";
            this.viewASCIIText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.viewASCIIText.Size = new System.Drawing.Size(504, 372);
            this.viewASCIIText.TabIndex = 0;
            this.viewASCIIText.WordWrap = false;
            // 
            // viewIntegers
            // 
            this.viewIntegers.Controls.Add(this.cmdParse);
            this.viewIntegers.Controls.Add(this.lblMaskHelp);
            this.viewIntegers.Controls.Add(this.viewIntegersData);
            this.viewIntegers.Controls.Add(this.viewIntegersMask);
            this.viewIntegers.Location = new System.Drawing.Point(4, 22);
            this.viewIntegers.Name = "viewIntegers";
            this.viewIntegers.Padding = new System.Windows.Forms.Padding(3);
            this.viewIntegers.Size = new System.Drawing.Size(510, 380);
            this.viewIntegers.TabIndex = 1;
            this.viewIntegers.Text = "Parser";
            this.viewIntegers.UseVisualStyleBackColor = true;
            // 
            // cmdParse
            // 
            this.cmdParse.Enabled = false;
            this.cmdParse.Location = new System.Drawing.Point(209, 179);
            this.cmdParse.Name = "cmdParse";
            this.cmdParse.Size = new System.Drawing.Size(63, 20);
            this.cmdParse.TabIndex = 3;
            this.cmdParse.Text = "Parse";
            this.cmdParse.UseVisualStyleBackColor = true;
            this.cmdParse.Click += new System.EventHandler(this.cmdParse_Click);
            // 
            // lblMaskHelp
            // 
            this.lblMaskHelp.AutoSize = true;
            this.lblMaskHelp.Location = new System.Drawing.Point(3, 183);
            this.lblMaskHelp.Name = "lblMaskHelp";
            this.lblMaskHelp.Size = new System.Drawing.Size(270, 169);
            this.lblMaskHelp.TabIndex = 2;
            this.lblMaskHelp.Text = resources.GetString("lblMaskHelp.Text");
            // 
            // viewIntegersData
            // 
            this.viewIntegersData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewIntegersData.Location = new System.Drawing.Point(278, 3);
            this.viewIntegersData.Multiline = true;
            this.viewIntegersData.Name = "viewIntegersData";
            this.viewIntegersData.ReadOnly = true;
            this.viewIntegersData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.viewIntegersData.Size = new System.Drawing.Size(229, 374);
            this.viewIntegersData.TabIndex = 1;
            // 
            // viewIntegersMask
            // 
            this.viewIntegersMask.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewIntegersMask.Location = new System.Drawing.Point(3, 3);
            this.viewIntegersMask.Multiline = true;
            this.viewIntegersMask.Name = "viewIntegersMask";
            this.viewIntegersMask.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.viewIntegersMask.Size = new System.Drawing.Size(269, 170);
            this.viewIntegersMask.TabIndex = 0;
            this.viewIntegersMask.Text = "+,4,*";
            this.viewIntegersMask.TextChanged += new System.EventHandler(this.viewIntegersMask_TextChanged);
            // 
            // tabBitmap
            // 
            this.tabBitmap.Controls.Add(this.bitmapDraw);
            this.tabBitmap.Controls.Add(this.bitmapMode);
            this.tabBitmap.Controls.Add(this.bitmapWidth);
            this.tabBitmap.Location = new System.Drawing.Point(4, 22);
            this.tabBitmap.Name = "tabBitmap";
            this.tabBitmap.Padding = new System.Windows.Forms.Padding(3);
            this.tabBitmap.Size = new System.Drawing.Size(510, 380);
            this.tabBitmap.TabIndex = 2;
            this.tabBitmap.Text = "Bitmap";
            this.tabBitmap.UseVisualStyleBackColor = true;
            this.tabBitmap.Paint += new System.Windows.Forms.PaintEventHandler(this.tabBitmap_Paint);
            // 
            // bitmapDraw
            // 
            this.bitmapDraw.Location = new System.Drawing.Point(174, 5);
            this.bitmapDraw.Name = "bitmapDraw";
            this.bitmapDraw.Size = new System.Drawing.Size(54, 20);
            this.bitmapDraw.TabIndex = 2;
            this.bitmapDraw.Text = "Draw";
            this.bitmapDraw.UseVisualStyleBackColor = true;
            this.bitmapDraw.Click += new System.EventHandler(this.bitmapDraw_Click);
            // 
            // bitmapMode
            // 
            this.bitmapMode.FormattingEnabled = true;
            this.bitmapMode.Items.AddRange(new object[] {
            "16bpp - RRRRRGGGGGBBBBBX"});
            this.bitmapMode.Location = new System.Drawing.Point(234, 5);
            this.bitmapMode.Name = "bitmapMode";
            this.bitmapMode.Size = new System.Drawing.Size(199, 21);
            this.bitmapMode.TabIndex = 1;
            // 
            // bitmapWidth
            // 
            this.bitmapWidth.Location = new System.Drawing.Point(439, 6);
            this.bitmapWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.bitmapWidth.Name = "bitmapWidth";
            this.bitmapWidth.Size = new System.Drawing.Size(65, 20);
            this.bitmapWidth.TabIndex = 0;
            this.bitmapWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // SegmentViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 410);
            this.ControlBox = false;
            this.Controls.Add(this.tabView);
            this.Controls.Add(this.segmentList);
            this.Name = "SegmentViewer";
            this.Text = "SegmentViewer";
            this.Load += new System.EventHandler(this.SegmentViewer_Load);
            this.tabView.ResumeLayout(false);
            this.viewASCII.ResumeLayout(false);
            this.viewASCII.PerformLayout();
            this.viewIntegers.ResumeLayout(false);
            this.viewIntegers.PerformLayout();
            this.tabBitmap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bitmapWidth)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView segmentList;
        private System.Windows.Forms.TabControl tabView;
        private System.Windows.Forms.TabPage viewASCII;
        private System.Windows.Forms.TabPage viewIntegers;
        private System.Windows.Forms.TabPage tabBitmap;
        private System.Windows.Forms.TextBox viewASCIIText;
        private System.Windows.Forms.TextBox viewIntegersData;
        private System.Windows.Forms.TextBox viewIntegersMask;
        private System.Windows.Forms.Label lblMaskHelp;
        private System.Windows.Forms.Button cmdParse;
        private System.Windows.Forms.Button cmdViewAscii;
        private System.Windows.Forms.NumericUpDown bitmapWidth;
        private System.Windows.Forms.Button bitmapDraw;
        private System.Windows.Forms.ComboBox bitmapMode;
    }
}
