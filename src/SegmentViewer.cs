/*
 * Shows the contents of one selected segment in three ways: as a character string, as fields read
 * by a text mask, and as a 16-bit-per-pixel image. The segment list copies the mapper's list
 * through the parent frmMain window, and a selected row is mapped back to that list by its index.
 * Selecting, deselecting or editing the mask clears every result. The caller supplies data and
 * calls initialize; each tab then builds its output only when its button is clicked, reading data
 * and the selected segment's start and end.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class SegmentViewer : Form
    {
        /// <summary>
        /// The same bytes the mapper shows. Segment ranges index into this array, and each reader
        /// checks addresses against its length.
        /// </summary>
        public byte[] data;
        public bool dataValid;
        /// <summary>
        /// The selected object from the mapper's list, or null when nothing is selected. Because it
        /// is the same object, a set command in the mapper changes the start and end seen here.
        /// </summary>
        Segment segment = null;
        /// <summary>
        /// The last image drawn; the Bitmap tab paints it, and it is cleared whenever the selection
        /// or the mask changes.
        /// </summary>
        public Bitmap bitmap = null;

        public SegmentViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables the Parse button, which starts disabled in the designer, and clears old output.
        /// </summary>
        public void initialize()
        {
            cmdParse.Enabled = true;
            viewASCIIText.Text = "";
            viewIntegersData.Text = "";
        }

        /// <summary>
        /// Rebuilds the list with the mapper's four-rows-per-segment layout, so row index / 4 is
        /// the segment's index in the mapper's list.
        /// </summary>
        public void updateSegmentView()
        {
            segmentList.Items.Clear();
            ArrayList segments = ((frmMain)this.MdiParent).sm.segments;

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
        }

        private void segmentList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {

                // Row 3 of each group of four is the blank separator and is ignored. Example: row
                // 6, the end address of the second group, selects segments[1].
                if (e.ItemIndex % 4 != 3)
                {
                    segment = (Segment)((frmMain)this.MdiParent).sm.segments[e.ItemIndex / 4];
                    refreshSelectSegment();
                }
            }
            else
            {
                if (e.ItemIndex % 4 != 3)
                {
                    segment = null;
                    refreshSelectSegment();
                }
            }
            
        }

        private void refreshSelectSegment()
        {
            // Results belong to the segment and mask they were made from, so a change clears them.
            viewASCIIText.Text = "";
            viewIntegersData.Text = "";
            bitmap = null;
            // Repaints the tab so it no longer shows an image.
            tabBitmap.Refresh();
        }

        private void SegmentViewer_Load(object sender, EventArgs e)
        {
            refreshSelectSegment();
        }

        private void viewIntegersMask_TextChanged(object sender, EventArgs e)
        {
            refreshSelectSegment();
        }

        /// <summary>
        /// The mask is a list of tokens separated by spaces or newlines, each "kind,size,count".
        /// Kind "+" reads size bytes as a little-endian number, kind "A" reads them as characters,
        /// and any other kind advances without output. A count of "*" repeats until the segment
        /// end. Example: mask "+,4,*" on bytes 01 02 00 00 at 0x100 gives "0x00000100: 513".
        /// </summary>
        private void cmdParse_Click(object sender, EventArgs e)
        {
            try
            {
                viewIntegersData.Text = "";
                string[] masktokens = viewIntegersMask.Text.Split(new string[] { " ", Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                string[] commatokens;
                string result = "";
                // With no segment selected this throws, and the catch shows the message about the
                // mask and the selection.
                int currentAddr = segment._start;
                //Go through each mask token
                for (int i = 0; i < masktokens.Length && currentAddr <= segment._end; i++)
                {
                    commatokens = masktokens[i].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    // A count just below long.MaxValue runs the loop until the segment end stops
                    // it.
                    if (commatokens[2] == "*")
                        commatokens[2] = (long.MaxValue - 32).ToString();
                    
                    for (long l = 0; l < long.Parse(commatokens[2]); l++)
                    {
                        if (currentAddr <= segment._end)
                        {
                            long value = 0;
                            string text = "";
                            // Bytes past the end of the data are skipped: they add nothing to the
                            // value or text but still advance currentAddr.
                            for (int i2 = 0; i2 < int.Parse(commatokens[1]); i2++)
                            {
                                if (currentAddr + i2 < data.Length)
                                {
                                    if (commatokens[0] == "+")
                                        value = value + (data[currentAddr + i2] * (long)Math.Pow(256, i2));
                                    else
                                        text = text + (char)data[currentAddr + i2];
                                }
                            }

                            if (commatokens[0] == "+")
                                result = result + string.Format("0x{0:X8}: {1:0}", currentAddr, value) + Environment.NewLine;
                            else if (commatokens[0] == "A")
                                result = result + string.Format("0x{0:X8}: ", currentAddr) + text + Environment.NewLine;

                            // A field that starts inside the segment is read whole, even past the
                            // end. Example: with the end at 0x102, a 4-byte field at 0x100 reads
                            // 0x100 to 0x103.
                            currentAddr += int.Parse(commatokens[1]);
                        }
                        else
                        {
                            // Sets the counter near long.MaxValue to leave the count loop once
                            // past the end. The outer loop's own end check then skips the
                            // remaining tokens.
                            l = long.MaxValue - 16;
                        }
                    }
                }
                viewIntegersData.Text = result;
            }
            catch (Exception)
            {
                // Reached by any parse error, a token with fewer than three comma fields, or no
                // selection. Output from earlier tokens is lost, because result is only shown at
                // the end.
                MessageBox.Show("Check your mask and make sure you've selected a segment.", "Insight Studio");
            }
        }

        /// <summary>
        /// Casts each byte of the segment to a char. Zero bytes and addresses past the data are
        /// skipped, and nothing happens with no selection.
        /// </summary>
        private void cmdViewAscii_Click(object sender, EventArgs e)
        {
            if (segment != null)
            {
                string result = "";
                for (int addr = segment._start; addr <= segment._end; addr++)
                {
                    if (addr < data.Length && data[addr] != 0)
                        result = result + (char)data[addr];
                }
                viewASCIIText.Text = result;
            }
        }

        /// <summary>
        /// Draws the image at (10, 25), below the row of controls.
        /// </summary>
        private void tabBitmap_Paint(object sender, PaintEventArgs e)
        {
            if(bitmap != null)
                e.Graphics.DrawImage(bitmap, 10, 25);
        }

        /// <summary>
        /// A width of 0 or no selection skips drawing and only repaints. The previous image is
        /// disposed before it is replaced.
        /// </summary>
        private void bitmapDraw_Click(object sender, EventArgs e)
        {
            //Format 16bpp: BBBBBGGGGGRRRRRx
            if (bitmapWidth.Value > 0 && segment != null)
            {
                int bpp = 16;
                string mode = "16bpp - BBBBBGGGGGRRRRRx";
                // The height divides the segment length by width * 16 / 8, the bytes in one row at
                // 2 bytes per pixel, and is at least one row. Example: width 16 and 512 bytes give
                // 16 rows.
                if (bitmap != null)
                    bitmap.Dispose();
                // Only whole rows count, so bytes left over after the last full row are not drawn.
                bitmap = new Bitmap(decimal.ToInt32(bitmapWidth.Value), Math.Max(1, (segment._end - segment._start + 1) / (decimal.ToInt32(bitmapWidth.Value)*bpp/8)), PixelFormat.Format24bppRgb);
                //bits for colors
                byte[] bdata = new byte[(segment._end - segment._start + 1) * 8];
                for (int i = 0; i < segment._end - segment._start + 1; i++)
                {
                    for (int i2 = 0; i2 < 8; i2++)
                    {
                        // Each byte is split into 8 flags, least significant bit first, so one
                        // 16-bit pixel takes 16 entries in a row. Bytes past the end of the data
                        // count as zero.
                        bdata[i * 8 + i2] = segment._start + i < data.Length && (data[segment._start + i] & (byte)Math.Pow(2, i2)) > 0 ? (byte)1 : (byte)0;
                    }
                }

                // Pixel n reads flags from n * 16. A pixel whose 16 flags run past the array comes
                // out black, as in a segment shorter than one row.
                for (int xOffset = 0; xOffset < bitmap.Width; xOffset++)
                {
                    for (int yOffset = 0; yOffset < bitmap.Height; yOffset++)
                    {
                        bitmap.SetPixel(xOffset, yOffset, extractColor(mode, bdata, (yOffset * decimal.ToInt32(bitmapWidth.Value) + xOffset)*bpp, bpp));
                    }
                }

            }
            tabBitmap.Refresh();
        }

        /// <summary>
        /// Flags 0 to 4 are blue, 5 to 9 green and 10 to 14 red, each least significant first; flag
        /// 15 is ignored. Each 5-bit channel (0 to 31) is multiplied by 8, giving 0 to 248.
        /// Example: bytes 1F 00 give blue 248, red 0 and green 0. Any other mode, or too few flags,
        /// gives black.
        /// </summary>
        private Color extractColor(string method, byte[] bdata, int start, int bpp)
        {
            if (start + bpp <= bdata.Length && method == "16bpp - BBBBBGGGGGRRRRRx")
            {
                //Format 16bpp: BBBBBGGGGGRRRRRx

                int b = (bdata[start] * 1) +
                        (bdata[start+1] * 2) +
                        (bdata[start+2] * 4) +
                        (bdata[start+3] * 8) +
                        (bdata[start+4] * 16);

                int g = (bdata[start+5] * 1) +
                        (bdata[start+6] * 2) +
                        (bdata[start+7] * 4) +
                        (bdata[start+8] * 8) +
                        (bdata[start+9] * 16);

                int r = (bdata[start+10] * 1) +
                        (bdata[start+11] * 2) +
                        (bdata[start+12] * 4) +
                        (bdata[start+13] * 8) +
                        (bdata[start+14] * 16);

                return Color.FromArgb(r * 8, g * 8, b * 8);
            }
            else
            {
                return Color.Black;
            }

        }
    }
}
