/*
 * Drives Form1 through its numeric boxes, looked up by designer name, and checks the graph by
 * rendering it to a bitmap and testing pixels down the middle of its client area for blue. The
 * tests cover the bar height for a value, one repaint per limit change, no bar when the limits are
 * equal, and the edge width each border style leaves.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PocketHound.Tests
{
    public class Form1Tests
    {
        private static BarGraphControl Graph(Form1 form)
        {
            return (BarGraphControl)form.Controls["barGraph"];
        }

        /// <summary>
        /// Setting NumericUpDown.Value raises ValueChanged, so the form's handler runs as it does
        /// for user edits.
        /// </summary>
        private static void Enter(Form1 form, string box, int value)
        {
            ((NumericUpDown)form.Controls[box]).Value = value;
        }

        // Returns whether the graph's bar column is blue at height y.
        private static bool BlueAt(BarGraphControl graph, int y)
        {
            using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
            {
                graph.DrawToBitmap(bitmap, new Rectangle(Point.Empty, graph.Size));
                Color pixel = bitmap.GetPixel(graph.ClientSize.Width / 2, y);
                // Loose thresholds accept any strongly blue pixel rather than one exact color.
                return pixel.B > 200 && pixel.R < 50 && pixel.G < 50;
            }
        }

        [Fact]
        public void StartOpensTheMainWindowWithItsGraph()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(Graph(form).Visible);
            }
        }

        [Fact]
        public void EnteredValueIsDrawnAsTheBarScaledBetweenTheLimits()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Enter(form, "valueBox", 50);
                BarGraphControl graph = Graph(form);
                int h = graph.ClientSize.Height;
                // With the designer's 240-pixel height and a 4-pixel Fixed3D edge, h is 236, so
                // top = 14, bottom = 236 - 44 = 192, and a value halfway between 0 and 100 puts
                // the bar top at 192 - 178 / 2 = 103.
                int top = h / 16, bottom = h - h * 3 / 16;
                int bartop = bottom - (bottom - top) / 2;
                Assert.Equal(50, graph.Value);
                // Probing two pixels either side of the bar top allows for off-by-one rounding in
                // the drawing.
                Assert.True(BlueAt(graph, bartop + 2));
                Assert.False(BlueAt(graph, bartop - 2));
            }
        }

        [Fact]
        public void EnteredLimitsRepaintAtOnceAndEqualLimitsDrawNoBar()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                BarGraphControl graph = Graph(form);
                int repaints = 0;
                graph.Invalidated += delegate { repaints++; };
                Enter(form, "maxBox", 50);
                Enter(form, "minBox", 20);
                Assert.Equal(2, repaints);
                Enter(form, "valueBox", 20);
                Enter(form, "maxBox", 20);
                int h = graph.ClientSize.Height;
                // With min, max and value all 20, the pixel just above the bottom margin must not
                // be blue.
                Assert.False(BlueAt(graph, h - h * 3 / 16 - 1));
            }
        }

        [Theory]
        [InlineData(BorderStyle.None, 0, BorderStyle.Fixed3D, 4)]
        [InlineData(BorderStyle.FixedSingle, 2, BorderStyle.None, 0)]
        [InlineData(BorderStyle.Fixed3D, 4, BorderStyle.FixedSingle, 2)]
        public void BorderStyleGivesItsEdgeBeforeAndAfterTheWindowExists(BorderStyle before, int beforeEdge, BorderStyle after, int afterEdge)
        {
            using (Form1 form = new Form1())
            {
                BarGraphControl graph = Graph(form);
                graph.BorderStyle = before;
                form.Show();
                // DoEvents processes pending window messages so ClientSize reflects the created
                // handle and the applied style.
                Application.DoEvents();
                Assert.Equal(beforeEdge, graph.Width - graph.ClientSize.Width);
                graph.BorderStyle = after;
                Application.DoEvents();
                Assert.Equal(afterEdge, graph.Width - graph.ClientSize.Width);
            }
        }
    }
}
