/*
 * Holds the program's entry point, which starts the main MDI window. Also defines Segment, which
 * stores a name, a start and end position, and a display color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	class Segment
	{
		public Color _color;
		public string _name;
		public int _start;
		public int _end;
		
		public Segment(string name, int start, int end, Color color)
		{
			_name = name;
			_start =  start;
			_end = end;
			_color = color;
		}
	}

    static class Program 
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until frmMain closes; frmMain creates the other windows
            // itself.
            Application.Run(new frmMain());
        }
        
    }
}
