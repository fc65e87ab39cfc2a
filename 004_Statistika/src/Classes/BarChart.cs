using System;
using System.Drawing;

namespace Statistika.Classes
{
    /// <summary>
    /// Draws a 722x229 bar chart of averages on the grade scale 0 to 5, one bar per label; the
    /// whole image is drawn once in the constructor, so the arrays may be reused afterwards.
    /// </summary>
    class BarChart
    {
        private Bitmap bmpBar = new Bitmap(722, 229);
        private Graphics bar;
        Font chartFont = new Font("Arial", 8, FontStyle.Bold);
        private string title;
        private string[] labels;
        private decimal[] values;
        private int count;
        private bool forPrinting;

        /// <summary>
        /// Only the first count entries of labels and values are read.
        /// </summary>
        public BarChart(string title, string[] labels, decimal[] values, int count, bool forPrinting)
        {
            bar = Graphics.FromImage(bmpBar);

            this.title = title;
            this.labels = labels;
            this.values = values;
            this.count = count;
            this.forPrinting = forPrinting;

            setBarChart();
            bar.Dispose();
        }

        private void setBarChart()
        {
            // Printing needs an opaque white background; on screen the transparent fill lets the
            // form show through.
            if (forPrinting)
                bar.FillRectangle(Brushes.White, 0, 0, 722, 229);
            else
                bar.FillRectangle(Brushes.Transparent, 0, 0, 722, 229);
            setBarTitle();
            setBarAxes();
            setBarDrawing();
        }

        public Bitmap getBarChart()
        {
            return bmpBar;
        }

        private void setBarTitle()
        {
            bar.DrawString(title, chartFont, Brushes.Black, new PointF(40, 5));
        }

        /// <summary>
        /// The value axis runs from 0 to 5, 30 pixels per grade, with its zero at y = 199.
        /// </summary>
        private void setBarAxes()
        {
            for (int i = 0; i <= 5; i++)
            {
                bar.DrawLine(Pens.LightGray, 40, 199 - 30 * i, 712, 199 - 30 * i);
                bar.DrawString(i.ToString(), chartFont, Brushes.Black, new PointF(25, 192 - 30 * i));
            }
            bar.DrawLine(Pens.Black, 40, 49, 40, 199);
            bar.DrawLine(Pens.Black, 40, 199, 712, 199);
        }

        /// <summary>
        /// Each entry gets an equal slot of the axis; its bar takes two thirds of the slot, with
        /// the average above it and the label below.
        /// </summary>
        private void setBarDrawing()
        {
            if (count == 0)
                return;
            float slot = 672f / count;
            for (int i = 0; i < count; i++)
            {
                float height = (float)values[i] * 30;
                float x = 40 + slot * i + slot / 6;
                bar.FillRectangle(Brushes.Blue, x, 199 - height, slot * 2 / 3, height);
                bar.DrawString(Helper.addZeros(values[i].ToString()), chartFont, Brushes.Black, new PointF(x, 186 - height));
                bar.DrawString(labels[i], chartFont, Brushes.Black, new PointF(x, 203));
            }
        }
    }
}
