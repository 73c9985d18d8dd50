using System;
using System.Drawing;
using System.Windows.Forms;
using MathParserDataStructures;

namespace MathParser.v._3
{
    public partial class Parser : Form
    {
        public Parser()
        {
            InitializeComponent();
        }

        private void Parser_Load(object sender, EventArgs e)
        {
            //_imagePanel
            _imagePanel.Location = new Point(this.ClientRectangle.Width / 2, 5);
            //button
            btnDraw.Location = new Point(_imagePanel.Width - (btnDraw.Width + 18), btnDraw.Location.Y);
            _btnClear.Location = new Point(_imagePanel.Width - (btnDraw.Width + 18), btnDraw.Location.Y + btnDraw.Size.Height + 5);
            _btnSave.Location = new Point(_imagePanel.Width - (btnDraw.Width + 18), btnDraw.Location.Y + btnDraw.Size.Height + _btnClear.Height + 10);
            //panel
            _imagePanel.Width = this.ClientRectangle.Width / 2 - 5;
            _imagePanel.Height = this.ClientRectangle.Height - 10;
            _tbFunction.Width = _imagePanel.Width - 8;
        }

        private Bitmap bitmap = null;

        private void Parser_Paint(object sender, PaintEventArgs e)
        {
            DrawCoordinates();
        }

        private void DrawCoordinates()
        {
            int maxX = _imagePanel.Width;
            int maxY = _imagePanel.Height;
            int yStart = maxY / 10;//by default yMax will be equale to max value of y input as 10
            int xStart = maxX / 10;//by default xMax will be equale to max value of x input as 10
            int width = 3;//width of Axis
            Color color = Color.Red;//color of axis    
            // A minimized window gives a zero size, and Bitmap cannot be created with a zero
            // dimension.
            if (maxY == 0 || maxX == 0) return;
            // A new bitmap is built each time so that its size follows the panel after a resize;
            // the previous one is released first.
            if (bitmap != null) bitmap.Dispose();
            bitmap = new Bitmap(maxX, maxY);//create bitmap again because when resize previous bitmap doesn't clear
            Graphics graphics = Graphics.FromImage(bitmap);//drawing graphics onto bitmap
            graphics.Clear(this.BackColor);//fill back ground color
            Pen axisPen = new Pen(color, width);//create pen for drawing Axis
            axisPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;//add arrow at end
            Point yLine0 = new Point(xStart, maxY - yStart);
            Point yLineMax = new Point(xStart, yStart);
            Point xLine0 = yLine0;//x line start at 0(origine) -yStart starting from bottom of panel
            Point xLineMax = new Point(maxX - xStart, maxY - yStart);
            graphics.DrawLine(axisPen, yLine0, yLineMax);//draw y Axis
            graphics.DrawLine(axisPen, xLine0, xLineMax);//draw x Axis
            Font numberFont = new Font(_tbFunction.Font, FontStyle.Italic);
            Brush numberBrush = Brushes.Red;
            // There are eight intervals, so the labels run from 0 to 8 at steps of maxX / 10.
            float numberWidthX = (xLineMax.X - xLine0.X) / 8f;
            float numberWidthY = (yLine0.Y - yLineMax.Y) / 8f;
            for (int i = 0; i <= 8; i++)
            {
                PointF point1 = new PointF(i * numberWidthX + xStart - 5, xLine0.Y + 10);
                PointF point2 = new PointF(yLine0.X - 20, i * numberWidthY + yStart - 5);
                graphics.DrawString(i.ToString(), numberFont, numberBrush, point1);
                // The y labels count down from 8 at the top to 0 at the axis.
                graphics.DrawString((8 - i).ToString(), numberFont, numberBrush, point2);
            }
            numberFont.Dispose();
            axisPen.Dispose();
            graphics.Dispose();
            // Drawing through CreateGraphics is not kept by the form, so every Paint rebuilds the
            // whole picture.
            using (Graphics formGraphics = this.CreateGraphics())
            {
                formGraphics.DrawImage(bitmap, 0, 0);
            }
            // The bitmap was just rebuilt without the curve, so a non-empty expression is plotted
            // again here.
            if (!string.IsNullOrEmpty(_tbFunction.Text)) btnDraw_Click(null, null);
        }

        private void Parser_Resize(object sender, EventArgs e)
        {
            _imagePanel.Location = new Point(this.ClientRectangle.Width / 2, 5);
            _imagePanel.Width = this.ClientRectangle.Width / 2 - 5;
            _imagePanel.Height = this.ClientRectangle.Height - 10;

            btnDraw.Location = new Point(_imagePanel.Width - (btnDraw.Width + 5), btnDraw.Location.Y);
            _btnClear.Location = new Point(_imagePanel.Width - (btnDraw.Width + 5), btnDraw.Location.Y + btnDraw.Size.Height + 5);
            _btnSave.Location = new Point(_imagePanel.Width - (btnDraw.Width + 5), btnDraw.Location.Y + btnDraw.Size.Height + _btnClear.Height + 10);
            _tbFunction.Width = _imagePanel.Width - 8;
        }

        /// <summary>
        /// This is also called from DrawCoordinates with null arguments.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            int maxSeries = 500;
            string expr = _tbFunction.Text;//get math expresion from text box that oser input
            if (string.IsNullOrEmpty(expr)) return;
            MathObj math = new MathObj();
            PointF[] grPoints = new PointF[maxSeries];
            int maxX = _imagePanel.Width;//get max width for drawing
            int maxY = _imagePanel.Height;//get max height
            int yStart = maxY / 10;
            int xStart = maxX / 10;
            // With maxX 251 this gives 0.502 pixels per step.
            float xScale = (float)maxX / maxSeries;//split width of graph into 500 points based on displace xScale
            int minimumValue = 0;//by default 0
            int maximumValue = 10;//by default 10
            // With the range 0 to 10 and 500 steps this is 0.02.
            double xIncrement = (maximumValue - minimumValue) / (double)maxSeries;//xIncrement of each step
            double xValue = 0;//current x value passed to the expression

            //create char array using to evaluating expression
            char[] paras = { 'x' };
            double[] values = new double[1];
            for (int i = 0; i < maxSeries; i++)
            {
                // One x unit is maxX / 10 pixels, matching the axis labels, so point i stands for
                // x = i * 0.02 but is placed at step i + 1.
                grPoints[i].X = xStart + xScale * (i + 1);//+1 because start with one, first point
                try
                {
                    values[0] = xValue;
                    // One y unit is yStart pixels above the x axis, so with maxY 321 (yStart 32)
                    // f(x) = 2 lands at 321 - 32 - 64 = 225.
                    grPoints[i].Y = maxY - yStart - yStart * (float)math.Evaluate(expr, paras, values);
                }
                catch (Exception ex)
                {
                    // Evaluation stops at the first failing point, and nothing is drawn for this
                    // expression.
                    // A repaint (null sender) shows no message; only a press of Draw does.
                    if (sender == null) return;
                    MessageBox.Show(ex.Message);
                    return;//stop drawing
                }
                // Points past the right edge or below the panel bottom repeat the previous point.
                // The first point is never replaced because it has no predecessor.
                if (i > 0 && (grPoints[i].X > maxX || grPoints[i].Y > maxY))//if over we get value from privous point
                {
                    grPoints[i].X = grPoints[i - 1].X;
                    grPoints[i].Y = grPoints[i - 1].Y;
                }
                xValue += xIncrement;//move to next x value
            }
            try
            {
                //create graphics of bitmap
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Pen curvePen = new Pen(Color.Blue))
                using (Graphics formGraphics = this.CreateGraphics())
                {
                    //draw curve based on grPoints
                    graphics.DrawLines(curvePen, grPoints);
                    formGraphics.DrawImage(bitmap, 0, 0);//redraw 
                }
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Could not draw the graph: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _btnClear_Click(object sender, EventArgs e)
        {
            _tbFunction.Text = "";
            // The text is emptied first so that DrawCoordinates does not plot the old curve again.
            DrawCoordinates();
        }

        private void _btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.FileName = "sample.jpg";
                saveDialog.Filter = "*.jpg|*.jpg";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveDialog.FileName;
                    bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }
    }
}
