/*
 * Checks the entropy calculation directly. It then opens a file through the main window, checks
 * the graphs built from it, and tests how a click on a graph picks an offset that Goto then
 * scrolls the hex view to.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Security.Tests
{
    public class GraphTests
    {
        [Fact]
        public void EntropyCountsBitsPerByte()
        {
            GraphWindow graphs = new GraphWindow();
            // Two values that each fill half the range give 1 bit. A single repeated value gives
            // 0. A range that starts past the end of a two-byte array also gives 0 rather than
            // throwing.
            Assert.Equal(1f, graphs.entropy(new byte[] { 7, 9, 9, 7 }, 0, 4));
            Assert.Equal(0f, graphs.entropy(new byte[] { 7, 7, 7 }, 0, 3));
            Assert.Equal(0f, graphs.entropy(new byte[] { 7, 9 }, 2, 4));
        }

        [Fact]
        public void GraphsShowTextZerosAndRandomBytesAtOnce()
        {
            using (frmMain main = Ui.Start())
            {
                // The whole page is drawn anew, not just the part that the Open dialog covered.
                TabPage page = Ui.Get<TabPage>(main.gs, "tabEntropy");
                int paints = 0;
                // Only repaints of the whole client area made once data is valid are counted, so
                // the partial repaint after the Open dialog closes cannot pass the test.
                page.Paint += (sender, e) => { if (main.gs.dataValid && e.ClipRectangle == page.ClientRectangle) paints++; };
                Ui.Open(main, Ui.Sample());
                Application.DoEvents();

                Assert.True(paints > 0);
                // The indices fit 16 points of 256 bytes each: point 0 lies in the text, point 4
                // in the zeros, and points 8 to 15 in the random bytes.
                Assert.Equal(100f, Ui.Get<float[]>(main.gs, "text_a")[0]);
                Assert.Equal(100f, Ui.Get<float[]>(main.gs, "zero_a")[4]);
                float[] entropy = Ui.Get<float[]>(main.gs, "ent_a");
                Assert.InRange(Array.IndexOf(entropy, entropy.Max()), 8, 15);
            }
        }

        [Fact]
        public void ClickPicksAnOffsetAndGotoShowsIt()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                ToolStripLabel label = Ui.Get<ToolStripLabel>(main.gs, "menuOffset");
                Ui.Call(main.gs, "tabEntropy_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 120, 100, 0));
                // The label must name offset 0x320 for a left click at x 120.
                Assert.Equal("Offset: 0x00000320", label.Text);

                Ui.Call(main.gs, "tabEntropy_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 200, 100, 0));
                Ui.Call(main.gs, "tabEntropy_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 530, 100, 0));
                // Neither the right click nor the left click at x 530 may change the offset
                // already shown.
                Assert.Equal("Offset: 0x00000320", label.Text);

                Ui.Call(main.gs, "menuGoto_Click", null, EventArgs.Empty);
                // 0x320 is 800, and 800 / 16 bytes per row is row 50.
                Assert.Equal(50, Ui.Get<VScrollBar>(main.sm, "scroll").Value);
            }
        }
    }
}
