namespace WindowsApplication1 {
	partial class GraphWindow {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphWindow));
			this.graphTab = new System.Windows.Forms.TabControl();
			this.tabEntropy = new System.Windows.Forms.TabPage();
			this.tabText = new System.Windows.Forms.TabPage();
			this.tabZero = new System.Windows.Forms.TabPage();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.menuOffset = new System.Windows.Forms.ToolStripLabel();
			this.menuGoto = new System.Windows.Forms.ToolStripButton();
			this.graphTab.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// graphTab
			// 
			this.graphTab.Controls.Add(this.tabEntropy);
			this.graphTab.Controls.Add(this.tabText);
			this.graphTab.Controls.Add(this.tabZero);
			this.graphTab.Location = new System.Drawing.Point(2, 3);
			this.graphTab.Name = "graphTab";
			this.graphTab.SelectedIndex = 0;
			this.graphTab.Size = new System.Drawing.Size(558, 389);
			this.graphTab.TabIndex = 0;
			// 
			// tabEntropy
			// 
			this.tabEntropy.Location = new System.Drawing.Point(4, 22);
			this.tabEntropy.Name = "tabEntropy";
			this.tabEntropy.Padding = new System.Windows.Forms.Padding(3);
			this.tabEntropy.Size = new System.Drawing.Size(550, 363);
			this.tabEntropy.TabIndex = 0;
			this.tabEntropy.Text = "Byte Entropy";
			this.tabEntropy.UseVisualStyleBackColor = true;
			this.tabEntropy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabEntropy_MouseDown);
			this.tabEntropy.Paint += new System.Windows.Forms.PaintEventHandler(this.tabEntropy_Paint);
			// 
			// tabText
			// 
			this.tabText.Location = new System.Drawing.Point(4, 22);
			this.tabText.Name = "tabText";
			this.tabText.Padding = new System.Windows.Forms.Padding(3);
			this.tabText.Size = new System.Drawing.Size(550, 363);
			this.tabText.TabIndex = 1;
			this.tabText.Text = "Percent Text";
			this.tabText.UseVisualStyleBackColor = true;
			this.tabText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabEntropy_MouseDown);
			this.tabText.Paint += new System.Windows.Forms.PaintEventHandler(this.tabText_Paint);
			// 
			// tabZero
			// 
			this.tabZero.Location = new System.Drawing.Point(4, 22);
			this.tabZero.Name = "tabZero";
			this.tabZero.Padding = new System.Windows.Forms.Padding(3);
			this.tabZero.Size = new System.Drawing.Size(550, 363);
			this.tabZero.TabIndex = 2;
			this.tabZero.Text = "Significant Zero";
			this.tabZero.UseVisualStyleBackColor = true;
			this.tabZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabEntropy_MouseDown);
			this.tabZero.Paint += new System.Windows.Forms.PaintEventHandler(this.tabZero_Paint);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuOffset,
									this.menuGoto});
			this.toolStrip1.Location = new System.Drawing.Point(0, 394);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(562, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// menuOffset
			// 
			this.menuOffset.Name = "menuOffset";
			this.menuOffset.Size = new System.Drawing.Size(105, 22);
			this.menuOffset.Text = "Offset: 0x00000000";
			// 
			// menuGoto
			// 
			this.menuGoto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuGoto.Enabled = false;
			this.menuGoto.Image = ((System.Drawing.Image)(resources.GetObject("menuGoto.Image")));
			this.menuGoto.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuGoto.Name = "menuGoto";
			this.menuGoto.Size = new System.Drawing.Size(34, 22);
			this.menuGoto.Text = "Goto";
			this.menuGoto.Click += new System.EventHandler(this.menuGoto_Click);
			// 
			// GraphWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(562, 419);
			this.ControlBox = false;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.graphTab);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "GraphWindow";
			this.Text = "GraphWindow";
			this.graphTab.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.ToolStripButton menuGoto;
		private System.Windows.Forms.ToolStripLabel menuOffset;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.TabPage tabZero;
		private System.Windows.Forms.TabPage tabText;
		private System.Windows.Forms.TabPage tabEntropy;
		private System.Windows.Forms.TabControl graphTab;
	}
}
