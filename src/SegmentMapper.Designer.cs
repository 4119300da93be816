namespace WindowsApplication1
{
    partial class SegmentMapper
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
            this.scroll = new System.Windows.Forms.VScrollBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.menuPrompt = new System.Windows.Forms.ToolStripTextBox();
            this.segmentList = new System.Windows.Forms.ListView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scroll
            // 
            this.scroll.Enabled = false;
            this.scroll.LargeChange = 1;
            this.scroll.Location = new System.Drawing.Point(638, 9);
            this.scroll.Maximum = 0;
            this.scroll.Name = "scroll";
            this.scroll.Size = new System.Drawing.Size(16, 407);
            this.scroll.TabIndex = 2;
            this.scroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scroll_Scroll);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.menuPrompt});
            this.toolStrip1.Location = new System.Drawing.Point(0, 423);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(779, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel1.Text = "Prompt:";
            // 
            // menuPrompt
            // 
            this.menuPrompt.Enabled = false;
            this.menuPrompt.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuPrompt.Name = "menuPrompt";
            this.menuPrompt.Size = new System.Drawing.Size(700, 25);
            this.menuPrompt.TextBox.MinimumSize = new System.Drawing.Size(700, 0);
            this.menuPrompt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.menuPrompt_KeyPress);
            // 
            // segmentList
            // 
            this.segmentList.BackColor = System.Drawing.Color.Black;
            this.segmentList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segmentList.Location = new System.Drawing.Point(663, 9);
            this.segmentList.Name = "segmentList";
            this.segmentList.Size = new System.Drawing.Size(109, 406);
            this.segmentList.TabIndex = 4;
            this.segmentList.UseCompatibleStateImageBehavior = false;
            this.segmentList.View = System.Windows.Forms.View.List;
            // 
            // SegmentMapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 448);
            this.ControlBox = false;
            this.Controls.Add(this.segmentList);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.scroll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SegmentMapper";
            this.Text = "SegmentMapper";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SegmentMapper_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.VScrollBar scroll;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripTextBox menuPrompt;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ListView segmentList;
    }
}
