/*
 * Drives the Parser window through its named controls. Each test shows the form, sets the function
 * text, clicks buttons and pumps messages with Application.DoEvents. It then reads the private
 * "bitmap" field by reflection to inspect pixels, with red taken as the axes and blue as the
 * curve. Expected curve positions are recomputed from F, so a change to the plotting mapping fails
 * these tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MathParser.v._3.Tests
{
    // The window as Program starts it, driven through its own controls.
    public class ParserTests
    {
        /// <summary>
        /// Expression and F must describe the same function, because F supplies the expected y
        /// values in C#.
        /// </summary>
        private const string Expression = "-x^2/10 + 2*sin(x) + 5";

        private static double F(double x)
        {
            return -x * x / 10 + 2 * Math.Sin(x) + 5;
        }

        private static Parser Open()
        {
            Parser form = new Parser();
            form.Show();
            // Pumping messages lets the show and the first paint finish before any assertion reads
            // the bitmap.
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when a name matches no control or several, so a renamed control fails
            // here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static Bitmap Picture(Parser form)
        {
            // If the field is renamed, GetField returns null and GetValue then throws.
            return (Bitmap)typeof(Parser).GetField("bitmap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Draw(Parser form, string expr)
        {
            Find<TextBox>(form, "_tbFunction").Text = expr;
            Find<Button>(form, "btnDraw").PerformClick();
            Application.DoEvents();
        }

        private static bool IsBlue(Color c)
        {
            // Loose thresholds let antialiased shades of blue count.
            return c.B > 128 && c.R < 128 && c.G < 128;
        }

        // Whether a blue pixel lies within one pixel of where btnDraw_Click places point i.
        private static bool CurveHasPoint(Parser form, int i)
        {
            Panel panel = Find<Panel>(form, "_imagePanel");
            int maxX = panel.Width, maxY = panel.Height;
            // Integer division happens first: with maxX 345, maxX / 10 is 34, so point 100 lies at
            // 34 + 0.69 * 101 = 103.69. Point i is taken at x = i * 0.02.
            float x = maxX / 10 + maxX / 500f * (i + 1);
            float y = maxY - maxY / 10 - maxY / 10 * (float)F(i * 0.02);
            Bitmap bitmap = Picture(form);
            // The 3x3 neighbourhood tolerates rounding differences between this mapping and the
            // drawn line.
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if (IsBlue(bitmap.GetPixel((int)Math.Round(x) + dx, (int)Math.Round(y) + dy))) return true;
                }
            }
            return false;
        }

        private static bool HasBlue(Bitmap bitmap)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    if (IsBlue(bitmap.GetPixel(x, y))) return true;
                }
            }
            return false;
        }

        [Fact]
        public void StartDrawsAxesAtPanelSize()
        {
            using (Parser form = Open())
            {
                Panel panel = Find<Panel>(form, "_imagePanel");
                Bitmap bitmap = Picture(form);
                Assert.Equal(panel.Size, bitmap.Size);
                // With a one-tenth margin, the vertical axis is at xStart and the horizontal axis
                // is at Height - yStart.
                int xStart = panel.Width / 10, yStart = panel.Height / 10;
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(xStart, panel.Height / 2).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(panel.Width / 2, panel.Height - yStart).ToArgb());
                Assert.False(HasBlue(bitmap));
            }
        }

        [Fact]
        public void DrawPlotsTheCurve()
        {
            using (Parser form = Open())
            {
                Draw(form, Expression);
                Assert.True(CurveHasPoint(form, 100));
                Assert.True(CurveHasPoint(form, 200));
            }
        }

        [Fact]
        public void ClearEmptiesTheBoxAndTheCurve()
        {
            using (Parser form = Open())
            {
                Draw(form, Expression);
                Find<Button>(form, "_btnClear").PerformClick();
                Application.DoEvents();
                Assert.Equal("", Find<TextBox>(form, "_tbFunction").Text);
                Assert.False(HasBlue(Picture(form)));
            }
        }

        [Fact]
        public void ResizeRedrawsAtTheNewSize()
        {
            using (Parser form = Open())
            {
                Draw(form, Expression);
                // 345 is the panel width the form's layout gives a 700-pixel client width. The
                // curve must then be replotted into a bitmap of that new size.
                form.ClientSize = new Size(700, 500);
                Application.DoEvents();
                Panel panel = Find<Panel>(form, "_imagePanel");
                Assert.Equal(345, panel.Width);
                Assert.Equal(panel.Size, Picture(form).Size);
                Assert.True(CurveHasPoint(form, 100));
                Assert.True(CurveHasPoint(form, 200));
            }
        }

        [Fact]
        public void BadExpressionShowsOneMessageForDrawAndNoneOnRepaint()
        {
            using (Parser form = Open())
            using (Timer timer = new Timer { Interval = 50 })
            {
                TextBox box = Find<TextBox>(form, "_tbFunction");
                int shown = 0;
                // The message box blocks Draw in its own modal loop, where the timer still ticks.
                // Each tick counts and closes every open form other than the main window.
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        // A second box means a repaint shows it again: empty the box so that it stops.
                        if (++shown > 1) box.Text = "";
                        open.Close();
                    }
                };
                timer.Start();
                Draw(form, "y*2");
                Assert.Equal(1, shown);
                // Refresh paints at once, and the count staying at 1 shows a repaint does not
                // raise the error again.
                form.Refresh();
                Application.DoEvents();
                Assert.Equal(1, shown);
            }
        }
    }
}
