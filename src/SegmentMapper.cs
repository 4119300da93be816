/*
 * Shows a byte array as a 16-row hex and character dump, colours the cells that fall inside named
 * address ranges, and takes typed commands to move the view and edit those ranges. The caller sets
 * data and dataValid, then calls setupForData to size the scroll bar and enable the prompt. The
 * paint handler reads the scroll value, the data and the segments list on every redraw. Each
 * command changes segments or the scroll position, then calls Refresh and updateSegmentList.
 * updateSegmentList rebuilds the side list and tells the parent window's segment viewer to rebuild
 * its list from the same segments. forceGoto gives other code the same jump as the goto command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class SegmentMapper : Form
    {
        /// <summary>
        /// Bytes shown by the dump. The paint handler, goto and forceGoto index into this array, so
        /// it must be set before dataValid becomes true.
        /// </summary>
        public byte[] data;
        /// <summary>
        /// Gate for drawing and setup: when it is false the paint handler draws nothing, and
        /// setupForData disables the prompt and the scroll bar.
        /// </summary>
        public bool dataValid;
        /// <summary>
        /// Holds only Segment objects, and every reader casts each element to Segment. Names are
        /// compared as exact strings, and commands lower-case their input, so names added through
        /// the prompt are lower case. The viewer form reads this list directly by index.
        /// </summary>
        public ArrayList segments = new ArrayList();

        public SegmentMapper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called again whenever data or dataValid changes, because the scroll range
        /// depends on data.Length. In both branches the view returns to the first row.
        /// </summary>
        public void setupForData()
        {
            if (dataValid)
            {
                scroll.Value = 0;
                // One scroll step is one 16-byte row and 16 rows are shown, so the last step puts
                // the final full row at the bottom of the view. Example: 4096 bytes give 256 rows
                // and a maximum of 241. Data of fewer than 16 rows gives 0, and the rows past
                // the end stay blank.
                scroll.Maximum = Math.Max(0, (data.Length / 16) - 15);
                scroll.Enabled = true;
                menuPrompt.Enabled = true;
            }
            else
            {
                // With the prompt disabled, no command can index into data while there is no valid
                // data.
                menuPrompt.Enabled = false;
                scroll.Value = 0;
                scroll.Maximum = 0;
                scroll.Enabled = false;
            }

        }

        /// <summary>
        /// Draws in three passes: the white background with segment-coloured cells, then the grid
        /// lines and border, then one text line per row. Each cell is 25 pixels square, and the
        /// grid starts at (86, 10).
        /// </summary>
        private void SegmentMapper_Paint(object sender, PaintEventArgs e)
        {
            if (dataValid)
            {
                Font f = new Font("Courier New", 10);
                Brush brush = new SolidBrush(Color.Black);
                string s;
                // Byte offset of the first row shown. Example: a scroll value of 3 starts the view
                // at offset 48 (0x30).
                int truescroll = scroll.Value * 16;
                
                //draw data background, with segment color
                e.Graphics.FillRectangle(new SolidBrush(Color.White),
                    86, 10,
                    16 * 24 + 14, 16 * 25);
                for (int yOffset = 0; yOffset < 16; yOffset++)
                {
                    for (int xOffset = 0; xOffset < 16; xOffset++)
                    {
                        // Each segment whose inclusive range covers a cell's offset fills that
                        // cell, in list order, so where ranges overlap the later segment's colour
                        // ends up on top. Example: a segment from 0x10 to 0x1F colours all of row
                        // 1 when the view is at the top.
                        for (int i = 0; i < segments.Count; i++)
                        {
                            Segment current = (Segment)segments[i];
                            if ((truescroll + (16 * yOffset) + xOffset >= current._start) && (truescroll + (16 * yOffset) + xOffset <= current._end))
                            {
                                e.Graphics.FillRectangle(new SolidBrush(current._color),
                                    86 + (16 + 9) * xOffset, 10 + (16 + 9) * yOffset,
                                    16 + 8, 16 + 9);
                            }
                        }
                    }

                }

                // Fifteen lines in each direction split the area into 16 columns and 16 rows. Each
                // vertical line sits at x 85 + 25i, one pixel left of the cell fills.
                for (int i = 1; i < 16; i++)
                {
                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.LightGray)),
                        85 + (16 + 9) * i, 10,
                        85 + (16 + 9) * i, 16 * 25 + 10);

                    e.Graphics.DrawLine(new Pen(new SolidBrush(Color.LightGray)),
                        86, 10 + (16 + 9) * i,
                        86 + 16 * 24 + 14, 10 + (16 + 9) * i);
                }

                // The border is drawn after the cell fills, so it stays visible over them.
                e.Graphics.DrawRectangle(new Pen(brush), 86, 10,
                    16 * 24 + 14, 16 * 25);


                //Draw data
                for (int j = 0; j < 16; j++)
                {
                    // Each text line is an 8-digit hex offset, two spaces, 16 hex fields of three
                    // characters, one space, then 16 character columns. Example: the first row at
                    // scroll 0 begins "00000000  ".
                    s = string.Format("{0:X8}", truescroll + (16 * j)) + "  ";

                    for (int i = 0; i < 16; i++)
                    {
                        // Past the end of the data the hex field is filled with spaces, so the
                        // character columns still line up.
                        if (truescroll + (16 * j) + i >= data.Length)
                        {
                            s += "   ";
                        }
                        else
                        {
                            s = s + string.Format("{0:X2}", data[truescroll + (16 * j) + i]) + " ";
                        }
                    }
                    s += " ";
                    for (int i = 0; i < 16; i++)
                    {
                        if (truescroll + (16 * j) + i >= data.Length)
                        {
                            s += " ";
                        }
                        else
                        {
                            // Bytes below 32 or above 128 are written as a null character. Other
                            // bytes are cast directly, so 0x41 shows as A.
                            if (data[truescroll + (16 * j) + i] < 32 || data[truescroll + (16 * j) + i] > 128)
                                s += '\0';
                            else
                                s += (char)data[truescroll + (16 * j) + i];
                        }
                    }
                    // Text rows step by 25 pixels, the same as the cell height, starting at y 15.
                    e.Graphics.DrawString(s, f, brush, 8, 15 + (16+9) * j);
                }


            }
        }

        /// <summary>
        /// The paint handler reads scroll.Value itself, so a redraw is all a scroll needs.
        /// </summary>
        private void scroll_Scroll(object sender, ScrollEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Acts only on Enter. The text is lower-cased and split on single spaces, so repeated
        /// spaces give empty parameters and segment names are stored and matched in lower case. The
        /// prompt is cleared before any command runs.
        /// </summary>
        private void menuPrompt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                char[] delimiters = { ' ' };
                string[] parameters = menuPrompt.Text.ToLower().Split(delimiters);
                menuPrompt.Text = "";
                if (parameters[0] == "goto")
                {
                    try
                    {
                        // A known segment name takes priority over a hex number, so a segment
                        // named "ff" is reached by name. An address outside the data leaves the
                        // view unchanged. A missing argument or bad hex throws, and the exception
                        // is caught and ignored.
                        int gotoaddr = 0;

                        if (segmentExists(parameters[1]))
                            gotoaddr = segmentStart(parameters[1]);
                        else
                            gotoaddr = int.Parse(parameters[1], System.Globalization.NumberStyles.AllowHexSpecifier);

                        if (gotoaddr >= 0 && gotoaddr < data.Length)
                        {
                            // Addresses in the last rows are clamped to the scroll maximum.
                            // Example: with 4096 bytes the maximum is 241; goto ff0 is row 255, so
                            // the view stops at row 241 and the address is still shown.
                            if (gotoaddr / 16 > scroll.Maximum)
                            {
                                scroll.Value = scroll.Maximum;
                            }
                            else
                            {
                                scroll.Value = gotoaddr / 16;
                            }
                        }
                        Refresh();
                    }
                    catch (Exception)
                    {

                    }
                }

                // Shows the command summary only; nothing else changes.
                if (parameters[0] == "help")
                {
                    MessageBox.Show("COMMANDS:\n\n" +

                        "goto <address/segment>: jump to hex address or segment\n" +
                        "ex: goto ffa0, goto header\n\n" +

                        "add <segment start end>: create segment marker from start to end\n" +
                        "ex: add header 0 0f10, add data 4000 4fff\n\n" +

                        "set <segment start end>: change start and end for segment marker\n" +
                        "ex: set header 0 03aa, set data 3000 3fff\n\n" +

                        "remove <segment>: remove segment marker\n" +
                        "ex: remove header, remove data" +
                        "", "Insight Studio");
                }

                // Both addresses are read as hex, and the end must be greater than the start, so a
                // one-byte segment cannot be added. Names must be unique. A missing argument
                // throws IndexOutOfRangeException and bad hex throws FormatException; both are
                // reported as bad syntax. The range is not checked against the data length.
                if (parameters[0] == "add")
                {
                    try
                    {
                        if (int.Parse(parameters[3], System.Globalization.NumberStyles.AllowHexSpecifier) <=
                            int.Parse(parameters[2], System.Globalization.NumberStyles.AllowHexSpecifier))
                        {
                            MessageBox.Show("Bad segment range.", "Insight Studio");
                        }
                        else if (segmentExists(parameters[1]))
                        {
                            MessageBox.Show("Segment name already in use.", "Insight Studio");
                        }
                        else
                        {
                            segments.Add(new Segment(parameters[1],
                                int.Parse(parameters[2], System.Globalization.NumberStyles.AllowHexSpecifier),
                                int.Parse(parameters[3], System.Globalization.NumberStyles.AllowHexSpecifier),
                                getNewColor())
                                );
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Bad syntax. Use the help command.", "Insight Studio");
                    }

                    // These run whether or not the add succeeded; updateSegmentList also rebuilds
                    // the viewer form's list.
                    Refresh();
                    updateSegmentList();
                }

                if (parameters[0] == "remove")
                {
                    // Without an argument, or with an unknown name, nothing is removed, but the
                    // view still redraws. Each entry whose name matches asks for confirmation
                    // before it is removed.
                    if (parameters.Length > 1 && segmentExists(parameters[1]))
                    {
                        for (int i = 0; i < segments.Count; i++)
                        {
                            if (((Segment)segments[i])._name == parameters[1])
                            {
                                if (MessageBox.Show("Do you really want to remove " + ((Segment)segments[i])._name + "?", "Insight Studio", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    segments.Remove(segments[i]);
                                }
                            }
                        }
                    }

                    Refresh();
                    updateSegmentList();
                }

                // Uses the same parsing and range rules as add, then overwrites start and end of
                // the named segment in place. The segment keeps its colour and its position in the
                // list, so the viewer's index-based selection still maps to it.
                if (parameters[0] == "set")
                {
                    try
                    {
                        if (int.Parse(parameters[3], System.Globalization.NumberStyles.AllowHexSpecifier) <=
                            int.Parse(parameters[2], System.Globalization.NumberStyles.AllowHexSpecifier))
                        {
                            MessageBox.Show("Bad segment range.", "Insight Studio");
                        }
                        else if (!segmentExists(parameters[1]))
                        {
                            MessageBox.Show("Segment does not exist.", "Insight Studio");
                        }
                        else
                        {
                            for (int i = 0; i < segments.Count; i++)
                            {
                                if (((Segment)segments[i])._name == parameters[1])
                                {
                                    ((Segment)segments[i])._start =
                                        int.Parse(parameters[2], System.Globalization.NumberStyles.AllowHexSpecifier);
                                    ((Segment)segments[i])._end =
                                        int.Parse(parameters[3], System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Bad syntax. Use the help command.", "Insight Studio");
                    }

                    Refresh();
                    updateSegmentList();
                }
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; the first match ends it.
        /// </summary>
        private bool segmentExists(string segment)
        {
            for (int i = 0; i < segments.Count; i++)
            {
                if (((Segment)segments[i])._name == segment)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when the name is absent. goto checks segmentExists first, so it never
        /// receives -1.
        /// </summary>
        private int segmentStart(string segment)
        {
            for (int i = 0; i < segments.Count; i++)
            {
                if (((Segment)segments[i])._name == segment)
                    return ((Segment)segments[i])._start;
            }
            return -1;
        }

        /// <summary>
        /// Same search as segmentStart, but returns the inclusive end address, or -1 when the name
        /// is absent.
        /// </summary>
        private int segmentEnd(string segment)
        {
            for (int i = 0; i < segments.Count; i++)
            {
                if (((Segment)segments[i])._name == segment)
                    return ((Segment)segments[i])._end;
            }
            return -1;
        }

        /// <summary>
        /// Each segment produces four rows: name, start, end and a blank separator, in list order.
        /// The viewer form relies on this four-row layout to map a row back to segments[index / 4].
        /// This method requires MdiParent to be a frmMain whose sv field is set.
        /// </summary>
        public void updateSegmentList()
        {
            segmentList.Items.Clear();

            for (int i = 0; i < segments.Count; i++)
            {
                Segment current = (Segment)segments[i];

                ListViewItem nameItem = new ListViewItem(current._name + ":");
                nameItem.ForeColor = current._color;

                ListViewItem startItem = new ListViewItem(string.Format(" 0x{0:X8} -", current._start));
                startItem.ForeColor = current._color;

                ListViewItem endItem = new ListViewItem(string.Format(" 0x{0:X8}", current._end));
                endItem.ForeColor = current._color;


                segmentList.Items.Add(nameItem);
                segmentList.Items.Add(startItem);
                segmentList.Items.Add(endItem);
                segmentList.Items.Add("");
            }


            ((frmMain)this.MdiParent).sv.updateSegmentView();
        }

        /// <summary>
        /// Each channel is picked from 128 to 255, so the colour is light under the black dump
        /// text.
        /// </summary>
        private Color getNewColor()
        {
            Random r = new Random();
            return Color.FromArgb(255, r.Next(128, 256), r.Next(128, 256), r.Next(128, 256));
        }

        /// <summary>
        /// Same clamped jump as the goto command, but for a numeric address. An address outside the
        /// data only triggers a redraw.
        /// </summary>
        public void forceGoto(int addr)
        {
            if (addr >= 0 && addr < data.Length)
            {
                if (addr / 16 > scroll.Maximum)
                {
                    scroll.Value = scroll.Maximum;
                }
                else
                {
                    scroll.Value = addr / 16;
                }
            }
            Refresh();

        }
    }
}
