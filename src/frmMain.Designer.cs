namespace WindowsApplication1 {
	partial class frmMain {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.menuProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.menuStatus = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCurrentFile = new System.Windows.Forms.ToolStripLabel();
			this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
			this.menuOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuProgress,
									this.menuStatus,
									this.menuOpen,
									this.toolStripSeparator1,
									this.menuCurrentFile});
			this.toolStrip1.Location = new System.Drawing.Point(0, 698);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new System.Drawing.Size(992, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// menuProgress
			// 
			this.menuProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuProgress.Name = "menuProgress";
			this.menuProgress.Size = new System.Drawing.Size(100, 22);
			// 
			// menuStatus
			// 
			this.menuStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuStatus.Name = "menuStatus";
			this.menuStatus.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// menuCurrentFile
			// 
			this.menuCurrentFile.Name = "menuCurrentFile";
			this.menuCurrentFile.Size = new System.Drawing.Size(110, 22);
			this.menuCurrentFile.Text = "Current File: <none>";
			// 
			// menuOpen
			// 
			this.menuOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuOpen.Image = ((System.Drawing.Image)(resources.GetObject("menuOpen.Image")));
			this.menuOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuOpen.Name = "menuOpen";
			this.menuOpen.Size = new System.Drawing.Size(37, 22);
			this.menuOpen.Text = "Open";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// dlgOpen
			// 
			this.dlgOpen.FileName = "MARFLARK";
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 723);
			this.Controls.Add(this.toolStrip1);
			this.IsMdiContainer = true;
			this.Name = "frmMain";
			this.Text = "Insight Studio :: Dradetor Industries";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripProgressBar menuProgress;
		private System.Windows.Forms.ToolStripLabel menuStatus;
		private System.Windows.Forms.ToolStripLabel menuCurrentFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.OpenFileDialog dlgOpen;
		private System.Windows.Forms.ToolStripButton menuOpen;
	}
}
