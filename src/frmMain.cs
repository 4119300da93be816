/*
 * Hosts the analysis windows as MDI children. It reads a chosen file fully into memory and hands
 * the same buffer to the mapper, graph and viewer windows.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WindowsApplication1
{
    public partial class frmMain : Form
    {
    	byte[] data;
    	
    	public GraphWindow gs;
    	public SegmentMapper sm;
    	public SegmentViewer sv;
    	
        public frmMain()
        {
            InitializeComponent();
        }

	// load the main window stuff
	private void frmMain_Load(object sender, EventArgs e)
	{
		// Children are created on Load, so menuOpen_Click and GraphWindow's Goto depend on these
		// fields being set.
		sv = new SegmentViewer();
		sv.MdiParent = this;
		sv.Show();

		gs = new GraphWindow();
		gs.MdiParent = this;
		gs.Show();

		sm = new SegmentMapper();
		sm.MdiParent = this;
		sm.Show();
	}
	
	// open menu item to open a file.
	private void menuOpen_Click(object sender, EventArgs e)
	{
		// Cleared first so that a cancelled dialog leaves the name empty and nothing is loaded.
		dlgOpen.FileName = "";
		dlgOpen.ShowDialog();
		if(dlgOpen.FileName != "")
		{
			// Old segments are cleared before the new file replaces the shared data.
			sm.segments.Clear();
			
			FileStream freader = File.OpenRead(dlgOpen.FileName);
			data = new byte[freader.Length];
			freader.Read(data,0,(int)freader.Length);
			
			menuCurrentFile.Text = "Current File: " + freader.Name;
			freader.Close();
			
			// Each window gets data and dataValid before its setup call, since that setup reads
			// them. Going to offset 0 comes after the mapper is set up.
			sm.data = data;
			sm.dataValid = true;
			sm.setupForData();
			sm.Refresh();
			
			gs.data = data;
			gs.dataValid = true;
			gs.doCalculations();
			gs.Refresh();
			
			sv.data = data;
			sv.dataValid = true;
			sv.initialize();
			
			sm.forceGoto(0);
			
			sm.updateSegmentList();
			sv.updateSegmentView();
		}
	}
    }
}
