/*
 * Checks the segment viewer: picking a segment from its list, showing its bytes as text, parsing
 * them with a field mask, and drawing them as a 16-bit bitmap. Every test uses the same 1024-byte
 * file with three segments and selects list rows by index.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Security.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Opens a file with segments "a" (text with a zero byte), "n" (two 4-byte integers) and
        /// "bmp" (512 bytes starting with the pixel 1F 7C).
        /// </summary>
        static frmMain Start()
        {
            frmMain main = Ui.Start();
            byte[] data = new byte[1024];
            // Bytes 0 to 7 spell Hi, a zero, then there. Bytes 8 to 15 hold the little-endian
            // integers 1 and 0x0102.
            new byte[] { (byte)'H', (byte)'i', 0, (byte)'t', (byte)'h', (byte)'e', (byte)'r', (byte)'e',
                1, 0, 0, 0, 2, 1, 0, 0 }.CopyTo(data, 0);
            data[0x200] = 0x1f;
            data[0x201] = 0x7c;
            Ui.Open(main, data);
            Ui.Prompt(main, "add a 0 7");
            Ui.Prompt(main, "add n 8 f");
            // Each segment becomes 4 list rows, so rows 0, 4 and 8 are a, n and bmp.
            Ui.Prompt(main, "add bmp 200 3ff");
            return main;
        }

        static void Select(frmMain main, int row)
        {
            ListView list = Ui.Get<ListView>(main.sv, "segmentList");
            // Clearing first leaves the new row as the only selection.
            list.SelectedItems.Clear();
            list.Items[row].Selected = true;
        }

        static string[] Rows(Form view)
        {
            return Ui.Get<ListView>(view, "segmentList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static string Text(frmMain main, string box)
        {
            return Ui.Get<TextBox>(main.sv, box).Text;
        }

        [Fact]
        public void ListRowsSelectTheirSegment()
        {
            using (frmMain main = Start())
            {
                Assert.Equal(Rows(main.sm), Rows(main.sv));
                // Rows 4 to 6 all belong to segment n. Selecting row 0 first makes each pass
                // change the segment.
                for (int row = 4; row < 7; row++)
                {
                    Select(main, 0);
                    Select(main, row);
                    Assert.Same(main.sm.segments[1], Ui.Get<object>(main.sv, "segment"));
                }
            }
        }

        [Fact]
        public void ViewShowsTheSelectedSegmentsText()
        {
            using (frmMain main = Start())
            {
                Select(main, 0);
                Ui.Call(main.sv, "cmdViewAscii_Click", null, EventArgs.Empty);
                // The zero byte at offset 2 is left out of the text.
                Assert.Equal("Hithere", Text(main, "viewASCIIText"));

                Select(main, 4);
                // Changing the selection clears the text until View is pressed again.
                Assert.Equal("", Text(main, "viewASCIIText"));
                Ui.Call(main.sv, "cmdViewAscii_Click", null, EventArgs.Empty);
                // Segment n is 01 00 00 00 02 01 00 00; without its zeros, that leaves 1, 2, 1.
                Assert.Equal("\u0001\u0002\u0001", Text(main, "viewASCIIText"));
            }
        }

        [Fact]
        public void ParseReadsTheMask()
        {
            using (frmMain main = Start())
            {
                TextBox mask = Ui.Get<TextBox>(main.sv, "viewIntegersMask");
                string parse = "cmdParse_Click";
                Assert.Equal("Check your mask and make sure you've selected a segment.",
                    Ui.Answer(() => Ui.Call(main.sv, parse, null, EventArgs.Empty), "OK"));

                Select(main, 4);
                Ui.Call(main.sv, parse, null, EventArgs.Empty);
                // The default mask reads n as two 4-byte integers: 01 00 00 00 is 1, and 02 01 00
                // 00 is 0x0102, which is 258.
                Assert.Equal("0x00000008: 1" + Environment.NewLine + "0x0000000C: 258" + Environment.NewLine, Text(main, "viewIntegersData"));

                Select(main, 0);
                // Going by the expected output, the three fields take 2, 1 and 5 bytes of segment
                // a, and the zero byte is printed as the number 0.
                mask.Text = "A,2,1 +,1,1 A,5,9";
                // Editing the mask clears the previous output.
                Assert.Equal("", Text(main, "viewIntegersData"));
                Ui.Call(main.sv, parse, null, EventArgs.Empty);
                Assert.Equal("0x00000000: Hi" + Environment.NewLine + "0x00000002: 0" + Environment.NewLine +
                    "0x00000003: there" + Environment.NewLine, Text(main, "viewIntegersData"));

                mask.Text = "+,4";
                // This mask is refused with the same message as a missing segment.
                Assert.Equal("Check your mask and make sure you've selected a segment.",
                    Ui.Answer(() => Ui.Call(main.sv, parse, null, EventArgs.Empty), "OK"));
            }
        }

        [Fact]
        public void DrawShowsA16BitBitmapAtOnce()
        {
            using (frmMain main = Start())
            {
                TabPage page = Ui.Get<TabPage>(main.sv, "tabBitmap");
                Ui.Get<TabControl>(main.sv, "tabView").SelectedTab = page;
                Select(main, 8);
                Application.DoEvents();
                int paints = 0;
                page.Paint += delegate { paints++; };
                // No DoEvents runs after the click, so any counted paint happened during the click
                // itself.
                Ui.Call(main.sv, "bitmapDraw_Click", null, EventArgs.Empty);
                Assert.True(paints > 0);
                // 512 bytes at 2 bytes per pixel are 256 pixels, or 16 rows of 16.
                Assert.Equal(new Size(16, 16), main.sv.bitmap.Size);
                // Bytes 1F 7C read little-endian as 0x7C1F. As 5-5-5 RGB that is red 31, green 0
                // and blue 31, and 31 shifted left by 3 is 248.
                Assert.Equal(Color.FromArgb(248, 0, 248).ToArgb(), main.sv.bitmap.GetPixel(0, 0).ToArgb());

                Select(main, 0);
                // Selecting another segment discards the bitmap.
                Assert.Null(main.sv.bitmap);

                NumericUpDown width = Ui.Get<NumericUpDown>(main.sv, "bitmapWidth");
                width.Value = 12;
                Select(main, 8);
                Ui.Call(main.sv, "bitmapDraw_Click", null, EventArgs.Empty);
                // 256 pixels at width 12 make 21 full rows, and the 4 pixels left over are
                // dropped.
                Assert.Equal(new Size(12, 21), main.sv.bitmap.Size);

                // Shorter than a row and running past the end of the data: one row.
                width.Value = 16;
                // The file ends at 0x3ff, so only 8 bytes of this segment exist, which is 4
                // pixels.
                Ui.Prompt(main, "add end 3f8 407");
                Select(main, 12);
                Ui.Call(main.sv, "bitmapDraw_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(16, 1), main.sv.bitmap.Size);
            }
        }
    }
}
