/*
 * Drives the segment mapper through its prompt: opening files, scrolling the hex view, and the
 * add, set, remove, goto and help commands. The tests check that segment changes appear in both
 * the mapper's and the viewer's lists. Each test starts a fresh main window, and refused commands
 * are read back from the message box they raise.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Security.Tests
{
    public class MapperTests
    {
        static int Row(frmMain main)
        {
            // The scroll bar's value is the top row shown in the hex view.
            return Ui.Get<VScrollBar>(main.sm, "scroll").Value;
        }

        [Fact]
        public void StartShowsTheThreeViews()
        {
            using (frmMain main = Ui.Start())
            {
                Assert.Equal(new Form[] { main.sv, main.gs, main.sm }.OrderBy(f => f.Name), main.MdiChildren.OrderBy(f => f.Name));
            }
        }

        [Fact]
        public void OpenLoadsAllViewsAndCancelKeepsTheFile()
        {
            using (frmMain main = Ui.Start())
            {
                // A segment is added to a first file so that the later Open can be checked to
                // clear it.
                Ui.Open(main, new byte[300]);
                Ui.Prompt(main, "add a 0 f");
                byte[] data = Ui.Sample();
                string path = Ui.Open(main, data);

                Assert.Equal(data, main.sm.data);
                Assert.True(main.gs.dataValid);
                Assert.Equal(data, main.sv.data);
                Assert.Equal("Current File: " + path, Ui.Get<ToolStripLabel>(main, "menuCurrentFile").Text);
                Assert.Empty(main.sm.segments);
                // Opening the file exclusively checks that loading it did not leave it locked.
                File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

                // Cancelling the Open dialog must leave the loaded data and the file label
                // unchanged.
                Ui.Answer(() => Ui.Call(main, "menuOpen_Click", null, EventArgs.Empty), "Cancel");
                Assert.Equal(data, main.sm.data);
                Assert.Equal("Current File: " + path, Ui.Get<ToolStripLabel>(main, "menuCurrentFile").Text);
            }
        }

        [Fact]
        public void HexViewScrollsByRowsAndShowsSmallFiles()
        {
            using (frmMain main = Ui.Start())
            {
                Assert.Equal(700, Ui.Get<ToolStripTextBox>(main.sm, "menuPrompt").Width);

                Ui.Open(main, Ui.Sample());
                // 4096 bytes make 256 rows of 16, and the expected maximum is 15 rows less, 241.
                Assert.Equal(241, Ui.Get<VScrollBar>(main.sm, "scroll").Maximum);

                Ui.Open(main, new byte[100]);
                // 100 bytes fill only 7 rows, so the maximum and the top row are both 0.
                Assert.Equal(0, Ui.Get<VScrollBar>(main.sm, "scroll").Maximum);
                Assert.Equal(0, Row(main));
                using (Bitmap screen = new Bitmap(660, 420))
                using (Graphics g = Graphics.FromImage(screen))
                {
                    // Painting the short file onto a 660 by 420 bitmap must not throw.
                    Ui.Call(main.sm, "SegmentMapper_Paint", main.sm, new PaintEventArgs(g, new Rectangle(0, 0, 660, 420)));
                }
            }
        }

        [Fact]
        public void GotoScrollsToAnAddressOrSegment()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                Ui.Prompt(main, "goto 100");
                // Address 0x100 is byte 256, which is row 16.
                Assert.Equal(16, Row(main));

                Ui.Prompt(main, "add ff 200 20f");
                Ui.Prompt(main, "goto ff");
                // "ff" names the segment that starts at 0x200, row 32. The name wins over reading
                // it as address 0xff, which would be row 15.
                Assert.Equal(32, Row(main));

                // 0x1000 is one past the last byte of the 4096-byte sample, a bare goto has no
                // target, and the last address is beyond any 32-bit offset. None of them may move
                // the view.
                foreach (string ignored in new[] { "goto 1000", "goto", "goto 100000000" })
                    Ui.Prompt(main, ignored);
                Assert.Equal(32, Row(main));

                Ui.Prompt(main, "goto ff0");
                // 0xff0 is row 255, but the view stops at the scroll maximum of 241.
                Assert.Equal(241, Row(main));
            }
        }

        [Fact]
        public void AddListsANewSegmentAndRefusesBadOnes()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                Ui.Prompt(main, "add Head 0 f");
                // Names are stored in lower case.
                Assert.Equal("head", Ui.Get<string>(main.sm.segments[0], "_name"));
                // One segment yields 4 rows in each view's list.
                Assert.Equal(4, Ui.Get<ListView>(main.sm, "segmentList").Items.Count);
                Assert.Equal(4, Ui.Get<ListView>(main.sv, "segmentList").Items.Count);

                // A range whose start equals its end is refused.
                Assert.Equal("Bad segment range.", Ui.Answer(() => Ui.Prompt(main, "add x 5 5"), "OK"));
                // Names clash regardless of case: "head" matches the "Head" added above.
                Assert.Equal("Segment name already in use.", Ui.Answer(() => Ui.Prompt(main, "add head 20 30"), "OK"));
                foreach (string bad in new[] { "add x 10", "add x 10 zz" })
                    Assert.Equal("Bad syntax. Use the help command.", Ui.Answer(() => Ui.Prompt(main, bad), "OK"));
                Assert.Single(main.sm.segments);
            }
        }

        [Fact]
        public void SetMovesASegmentInPlace()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                Ui.Prompt(main, "add a 0 f");
                Ui.Prompt(main, "add b 10 1f");
                object a = main.sm.segments[0];
                Color color = Ui.Get<Color>(a, "_color");

                Ui.Prompt(main, "set a 20 2f");
                // set changes the existing segment object rather than replacing it, and the
                // segment keeps its color.
                Assert.Same(a, main.sm.segments[0]);
                Assert.Equal(0x20, Ui.Get<int>(a, "_start"));
                Assert.Equal(0x2f, Ui.Get<int>(a, "_end"));
                Assert.Equal(color, Ui.Get<Color>(a, "_color"));

                Assert.Equal("Segment does not exist.", Ui.Answer(() => Ui.Prompt(main, "set c 0 f"), "OK"));
            }
        }

        [Fact]
        public void RemoveAsksFirst()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                Ui.Prompt(main, "add a 0 f");
                // A bare remove must raise no dialog, since this call is not wrapped in Answer and
                // a confirmation box would block the test.
                Ui.Prompt(main, "remove");
                // Answering No keeps the segment. Yes removes it from the mapper and from the
                // viewer's list too.
                Ui.Answer(() => Ui.Prompt(main, "remove a"), "No");
                Assert.Single(main.sm.segments);

                Ui.Answer(() => Ui.Prompt(main, "remove a"), "Yes");
                Assert.Empty(main.sm.segments);
                Assert.Empty(Ui.Get<ListView>(main.sv, "segmentList").Items);
            }
        }

        [Fact]
        public void HelpListsTheCommands()
        {
            using (frmMain main = Ui.Start())
            {
                Ui.Open(main, Ui.Sample());
                string help = Ui.Answer(() => Ui.Prompt(main, "help"), "OK");
                Assert.StartsWith("COMMANDS:", help);
                Assert.Contains("remove <segment>", help);
            }
        }
    }
}
