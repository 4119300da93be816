/*
 * Loads a byte buffer into three graphs, drawn on tab pages: percent printable bytes, a weighted
 * count of zero and low bytes, and Shannon entropy. Each is computed at three resolutions: 16, 64
 * and 256 segments across the data. The caller sets data and dataValid and then calls
 * doCalculations, which fills the nine arrays that the Paint handlers plot. Clicking a graph turns
 * the x position into a byte offset, and Goto passes that offset to the parent window's segment
 * mapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class GraphWindow : Form
    {
    	/// <summary>
    	/// Buffer being analysed; the caller assigns it before calling doCalculations.
    	/// </summary>
    	public byte[] data;
    	/// <summary>
    	/// Paint and mouse handlers draw only the grid, and ignore clicks, until this is true.
    	/// </summary>
    	public bool dataValid = false;
    	
    	/// <summary>
    	/// The a, b and c arrays hold 16, 64 and 256 values; each entry covers 16, 4 or 1 blocks of
    	/// sblock bytes.
    	/// </summary>
    	float[] text_a = new float[16], text_b = new float[64], text_c = new float[256];
    	float[] zero_a = new float[16], zero_b = new float[64], zero_c = new float[256];
    	float[] ent_a = new float[16], ent_b = new float[64], ent_c = new float[256];
    	
    	/// <summary>
    	/// Start of the small segment under the last left click, in bytes; menuGoto_Click sends it
    	/// on.
    	/// </summary>
    	private int offset = 0;
    	
    	/// <summary>
    	/// Returns entropy in bits per byte, from 0 to 8, for bdata[start..start+len); indexes past
    	/// the end of the array are skipped, so n counts only real bytes. For example, the bytes
    	/// 1,1,2,2 give -(0.5*-1 + 0.5*-1) = 1 bit.
    	/// </summary>
    	public float entropy(byte[] bdata, int start, int len)
    	{
		int n = 0; // Symbol Count
		int[] count = new int[256];
		for(int i = 0; i < 256; i++)
		{
			count[i] = 0;
		}
		for(int i = start; i < start + len; i++)
		{
			if (i >= bdata.Length)
				continue;
			n += 1;
			count[bdata[i]] += 1;
		}
		float entropy = 0.0F;
		float x = 0.0F;
		for(int i = 0; i < 256; i++)
		{
			// A symbol with count 0 gives 0 * log(0) = 0 * -infinity = NaN, which the check below
			// drops, so absent bytes add nothing.
			x = ((float)count[i] / (float)n) * (float)Math.Log((float)count[i] / (float)n, 2);
			if(Single.IsNaN(x) == false)
			{
				entropy += x;
			}	
		}
		return -entropy;
	}
    	
    	public void doCalculations()
    	{
    		// percentage text
    		int total = 0, txt = 0;
    		// Small-segment size in bytes, rounded down; a 25600-byte file gives 100, so large
    		// segments are 1600 bytes and medium ones 400.
    		int sblock = (data.Length/256);		// segment size (large)
    		for(int i = 0; i < 16; i++)
    		{
    			total = 0;
    			txt = 0;
    			for(int j = i*16*sblock; j < (i+1)*16*sblock; j++)
    			{
    				if(j < data.Length)
    				{
    					total++;
    					// Bytes from 32 to 128 inclusive count as text.
    					if(data[j] >= 32 && data[j] <= 128)
			  		txt++;
    				}
    				// The percentage is worked out in integers before it is stored in the float
    				// array, so 2 of 3 bytes gives 66, not 66.67.
    				text_a[i] = (txt * 100) / total;
    			}
    		}
    		// medium segments
    		for(int i = 0; i < 64; i++)
    		{
    			total = 0;
    			txt = 0;
    			for(int j = i*4*sblock; j < (i+1)*4*sblock; j++)
    			{
    				if(j < data.Length)
    				{
    					total++;
    					if(data[j] >= 32 && data[j] <= 128)
			  		txt++;
    				}
    				text_b[i] = (txt * 100) / total;
    			}
    		}
    		// small segments
    		for(int i = 0; i < 256; i++)
    		{
    			total = 0;
    			txt = 0;
    			for(int j = i*sblock; j < (i+1)*sblock; j++)
    			{
    				if(j < data.Length)
    				{
    					total++;
    					if(data[j] >= 32 && data[j] <= 128)
			  		txt++;
    				}
    				text_c[i] = (txt * 100) / total;
    			}
    		}
    		// significant zeros
    		UInt64 sigtotal = 0;
    		float max = 0.0f;
    		// Each zero byte adds 3 and each byte from 1 to 15 adds 1, so a segment holding 0, 5
    		// and 200 scores 4.
    		for(int i = 0; i < 16; i++)
    		{
    			sigtotal = 0;
    			for(int j = i*16*sblock; j < (i+1)*16*sblock; j++)
    			{
    				if(j >= data.Length)
    					continue;
    				if(data[j] == 0)
			  		sigtotal += 3;
    				else if(data[j] < 16)
    					sigtotal += 1;
    			}
    			// A large segment spans 16 small ones, so dividing by 16 (integer division) gives
    			// a per-block score that compares with the small segments when finding max.
    			zero_a[i] = sigtotal/16;
    			if(zero_a[i] > max)
    				max = zero_a[i];
    		}
    		// medium segments
    		for(int i = 0; i < 64; i++)
    		{
    			sigtotal = 0;
    			for(int j = i*4*sblock; j < (i+1)*4*sblock; j++)
    			{
    				if(j >= data.Length)
    					continue;
    				if(data[j] == 0)
			  		sigtotal += 3;
    				else if(data[j] < 16)
    					sigtotal += 1;
    			}
    			// Medium segments span 4 small blocks, hence the division by 4.
    			zero_b[i] = sigtotal/4;
    			if(zero_b[i] > max)
    				max = zero_b[i];
    		}
    		// small segments
    		for(int i = 0; i < 256; i++)
    		{
    			sigtotal = 0;
    			for(int j = i*sblock; j < (i+1)*sblock; j++)
    			{
    				if(j >= data.Length)
    					continue;
    				if(data[j] == 0)
			  		sigtotal += 3;
    				else if(data[j] < 16)
    					sigtotal += 1;
    			}
    			zero_c[i] = sigtotal;
    			if(zero_c[i] > max)
    				max = zero_c[i];
    		}
    		// All three resolutions are scaled by the same max, so the highest-scoring segment at
    		// any resolution reads 100.
    		for(int i = 0; i < 16; i++)
    		{
    			zero_a[i] = max > 0 ? zero_a[i] * 100.0f / max : 0;
    		}
    		for(int i = 0; i < 64; i++)
    		{
    			zero_b[i] = max > 0 ? zero_b[i] * 100.0f / max : 0;
    		}
    		for(int i = 0; i < 256; i++)
    		{
    			zero_c[i] = max > 0 ? zero_c[i] * 100.0f / max : 0;
    		}
    		
    		// entropy
    		for(int i = 0; i < 16; i++)
  		{
  			ent_a[i] = entropy(data,i*sblock*16,sblock*16);
  		}
  		for(int i = 0; i < 64; i++)
    		{
  			ent_b[i] = entropy(data,i*sblock*4,sblock*4);
    		}
    		for(int i = 0; i < 256; i++)
    		{
  			ent_c[i] = entropy(data,i*sblock,sblock);
    		}
    		
    		// Goto becomes clickable only once results exist.
    		menuGoto.Enabled = true;
    		// The form's Refresh does not reach the tab pages under Mono, so the graph page repaints here.
    		graphTab.Refresh();
    	}
    	
        public GraphWindow()
        {
            InitializeComponent();
        }

	void tabEntropy_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.FillRectangle(
			new SolidBrush(Color.Black),
			0,0,592,374
			);
		
		// Bottom axis at y=330 and top axis at y=30 bound a 300-pixel plot area shared by all
		// three tabs.
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,330,525,330
			);
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,30,525,30
			);
		
		// Grid lines every 37.5 pixels mark whole bits, since 8 bits times 37.5 equals 300 pixels.
		for(int i = 1; i < 8; i++)
		{
			e.Graphics.DrawLine(
				new Pen(
					new SolidBrush(Color.Gray)
				),
				20,330-37.5f*i,525,330-37.5f*i
				);
		}
		
		if(!dataValid)
			return;
		
		Pen smallpen = new Pen(new SolidBrush(Color.DarkRed));
		Pen mediumpen = new Pen(new SolidBrush(Color.Red));
		Pen largepen = new Pen(new SolidBrush(Color.OrangeRed));

		// Large, medium and small series step 32, 8 and 2 pixels per point. Each draws one line
		// fewer than it has values, joining neighbouring points.
		for(int i = 0; i < 15; i++)
		{
			e.Graphics.DrawLine(
				largepen,
				20+32*i,330-ent_a[i]*37.5f,20+32*(i+1),330-ent_a[i+1]*37.5f
				);
		}
			
		for(int i = 0; i < 63; i++)
		{
			e.Graphics.DrawLine(
				mediumpen,
				20+8*i,330-ent_b[i]*37.5f,20+8*(i+1),330-ent_b[i+1]*37.5f
				);
		}
			
		for(int i = 0; i < 255; i++)
		{
			e.Graphics.DrawLine(
				smallpen,
				20+2*i,330-ent_c[i]*37.5f,20+2*(i+1),330-ent_c[i+1]*37.5f
				);
		}
			
	}
	
	void tabText_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.FillRectangle(
			new SolidBrush(Color.Black),
			0,0,592,374
			);
		
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,330,525,330
			);
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,30,525,30
			);
		
		// Grid every 10 percent; each percent is 3 pixels, so 100 reaches the top axis.
		for(int i = 10; i < 100; i += 10)
		{
			e.Graphics.DrawLine(
				new Pen(
					new SolidBrush(Color.Gray)
				),
				20,330-3*i,525,330-3*i
				);
		}
		
		if(!dataValid)
			return;
		
		Pen smallpen = new Pen(new SolidBrush(Color.Green));
		Pen mediumpen = new Pen(new SolidBrush(Color.Lime));
		Pen largepen = new Pen(new SolidBrush(Color.LawnGreen));

		for(int i = 0; i < 15; i++)
		{
			e.Graphics.DrawLine(
				largepen,
				20+32*i,330-text_a[i]*3,20+32*(i+1),330-text_a[i+1]*3
				);
		}
			
		for(int i = 0; i < 63; i++)
		{
			e.Graphics.DrawLine(
				mediumpen,
				20+8*i,330-text_b[i]*3,20+8*(i+1),330-text_b[i+1]*3
				);
		}
			
		for(int i = 0; i < 255; i++)
		{
			e.Graphics.DrawLine(
				smallpen,
				20+2*i,330-text_c[i]*3,20+2*(i+1),330-text_c[i+1]*3
				);
		}
			
	}
	
	/// <summary>
	/// Same layout as the text tab, plotting the normalized zero scores.
	/// </summary>
	void tabZero_Paint(object sender, PaintEventArgs e)
	{
		e.Graphics.FillRectangle(
			new SolidBrush(Color.Black),
			0,0,592,374
			);
		
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,330,525,330
			);
		e.Graphics.DrawLine(
			new Pen(
				new SolidBrush(Color.LightGray)
			),
			20,30,525,30
			);
		
		for(int i = 10; i < 100; i += 10)
		{
			e.Graphics.DrawLine(
				new Pen(
					new SolidBrush(Color.Gray)
				),
				20,330-3*i,525,330-3*i
				);
		}
		
		if(!dataValid)
			return;
		
		Pen smallpen = new Pen(new SolidBrush(Color.Blue));
		Pen mediumpen = new Pen(new SolidBrush(Color.CornflowerBlue));
		Pen largepen = new Pen(new SolidBrush(Color.Cyan));

		for(int i = 0; i < 15; i++)
		{
			e.Graphics.DrawLine(
				largepen,
				20+32*i,330-zero_a[i]*3,20+32*(i+1),330-zero_a[i+1]*3
				);
		}
			
		for(int i = 0; i < 63; i++)
		{
			e.Graphics.DrawLine(
				mediumpen,
				20+8*i,330-zero_b[i]*3,20+8*(i+1),330-zero_b[i+1]*3
				);
		}
			
		for(int i = 0; i < 255; i++)
		{
			e.Graphics.DrawLine(
				smallpen,
				20+2*i,330-zero_c[i]*3,20+2*(i+1),330-zero_c[i+1]*3
				);
		}
	}
	
	/// <summary>
	/// Shared by all three tabs, so a click sets the offset on any graph.
	/// </summary>
	void tabEntropy_MouseDown(object sender, MouseEventArgs e)
	{
		if(!dataValid)
			return;
			
		if(e.Button != MouseButtons.Left)
			return;
			
		// Clicks on or outside the plot area are ignored.
		if(e.X <= 20 || e.X >= 525 || e.Y <= 30 || e.Y >= 330)
			return;
		
		// Each small segment spans 2 pixels. With sblock 100, a click at X=120 picks segment 50,
		// giving offset 5000 and the label 0x00001388.
		offset = ((e.X-20) / 2) * (data.Length / 256);
		menuOffset.Text = String.Format("Offset: 0x{0:X8}",offset);
		
	}

	void menuGoto_Click(object sender, EventArgs e)
	{
		// Depends on this form being an MDI child of frmMain and on frmMain_Load having created
		// sm.
		frmMain pMain = (frmMain)MdiParent;
		pMain.sm.forceGoto(offset);
	}
    }
}
