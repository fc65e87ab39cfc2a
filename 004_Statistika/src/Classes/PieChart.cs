/*
 * Draws a fixed-size pie chart of how many students fall into six final-grade bands. All drawing
 * runs once in the constructor through one Graphics object, which is then disposed, so getPieChart
 * only hands back the finished bitmap. The legend step also counts the bands and fills the angles
 * that the slice step reads afterwards.
 */
using System;
using System.Drawing;

namespace Statistika.Classes
{
    class PieChart
    {
        /// <summary>
        /// Every coordinate below fits this 353 by 229 canvas, with the pie on the left and the
        /// percentages and legend to its right.
        /// </summary>
        private Bitmap bmpPie = new Bitmap(353, 229);
        private Graphics pie;
        /// <summary>
        /// Students per band, named by grade: num5 counts averages of 4.5 and up, and num0 counts
        /// those at zero or below.
        /// </summary>
        public float num5, num4, num3, num2, num1, num0;
        /// <summary>
        /// Sweep angles in degrees; when there is at least one student they sum to 360.
        /// </summary>
        private float pieAngle0 = new float(),
            pieAngle1 = new float(),
            pieAngle2 = new float(),
            pieAngle3 = new float(),
            pieAngle4 = new float(),
            pieAngle5 = new float();
        private Decimal procentage0 = new Decimal(),
        procentage1 = new Decimal(),
        procentage2 = new Decimal(),
        procentage3 = new Decimal(),
        procentage4 = new Decimal(),
        procentage5 = new Decimal();
        Font chartFont = new Font("Arial", 8, FontStyle.Bold);
        /// <summary>
        /// A square box, so the pie is a circle 190 pixels across.
        /// </summary>
        Rectangle chartRectangle = new Rectangle(10, 25, 190, 190);
        private string comboString;
        /// <summary>
        /// Replaced by the constructor argument; only the first numberOfStudents entries are read.
        /// </summary>
        private decimal[] finalGrades = new decimal[40];
        private int numberOfStudents;
        private bool forPrinting;

        public PieChart(String comboString, decimal[] finalGrades, int numberOfStudents, bool forPrinting)
        {
            pie = Graphics.FromImage(bmpPie);

            this.comboString = comboString;
            this.finalGrades = finalGrades;
            this.numberOfStudents = numberOfStudents;
            this.forPrinting = forPrinting;

            setPieChart();
            pie.Dispose();
        }

        private void setPieChart()
        {
            // Printing gets an opaque white background; otherwise the bitmap stays transparent.
            if (forPrinting)
                pie.FillRectangle(Brushes.White, 0, 0, 353, 229);
            else
                pie.FillRectangle(Brushes.Transparent, 0, 0, 353, 229);
            // Order matters: setPieLegend runs countAvgs, and setPieDrawing reads the angles it
            // computes. Drawn first, every slice would have zero sweep.
            setPieTitle();
            setPieLegend();
            setPieDrawing();
        }

        public Bitmap getPieChart()
        {
            return bmpPie;
        }

        private void setPieTitle()
        {
            pie.DrawString(comboString, chartFont, Brushes.Black, new PointF(110, 5));
        }

        private void setPieLegend()
        {

            // Rows step 17 pixels from y 55, best band first, and each swatch matches its band's
            // slice colour.
            pie.DrawString("Одличан", chartFont, Brushes.Black, new PointF(270, 55));
            pie.DrawString("Врло добар", chartFont, Brushes.Black, new PointF(270, 72));
            pie.DrawString("Добар", chartFont, Brushes.Black, new PointF(270, 89));
            pie.DrawString("Довољан", chartFont, Brushes.Black, new PointF(270, 106));
            pie.DrawString("Недовољан", chartFont, Brushes.Black, new PointF(270, 123));
            pie.DrawString("Неоцењен", chartFont, Brushes.Black, new PointF(270, 140));

            pie.FillRectangle(Brushes.Blue, new Rectangle(260, 57, 10, 10));
            pie.FillRectangle(Brushes.Green, new Rectangle(260, 74, 10, 10));
            pie.FillRectangle(Brushes.Orange, new Rectangle(260, 91, 10, 10));
            pie.FillRectangle(Brushes.Yellow, new Rectangle(260, 108, 10, 10));
            pie.FillRectangle(Brushes.Red, new Rectangle(260, 125, 10, 10));
            pie.FillRectangle(Brushes.Gray, new Rectangle(260, 142, 10, 10));

            countAvgs();

            // Percentages share the legend rows at x 210.
            pie.DrawString(procentage5 + "%", chartFont, Brushes.Black, new PointF(210, 55));
            pie.DrawString(procentage4 + "%", chartFont, Brushes.Black, new PointF(210, 72));
            pie.DrawString(procentage3 + "%", chartFont, Brushes.Black, new PointF(210, 89));
            pie.DrawString(procentage2 + "%", chartFont, Brushes.Black, new PointF(210, 106));
            pie.DrawString(procentage1 + "%", chartFont, Brushes.Black, new PointF(210, 123));
            pie.DrawString(procentage0 + "%", chartFont, Brushes.Black, new PointF(210, 140));

        }

        /// <summary>
        /// Example: averages 4.6, 3.5 and 0 for three students give num5, num4 and num0 one each,
        /// so three 120-degree sweeps of 33.33 percent each.
        /// </summary>
        private void countAvgs()
        {
            num5 = 0; num4 = 0; num3 = 0; num2 = 0; num1 = 0; num0 = 0;
            pieAngle0 = 0f; pieAngle1 = 0f; pieAngle2 = 0f; pieAngle3 = 0f; pieAngle4 = 0f; pieAngle5 = 0f;
            // Bands: 4.5 and up, 3.5 to below 4.5, 2.5 to below 3.5, 1.5 to below 2.5, above 0 to
            // below 1.5, and zero or negative.
            for (int i = 0; i < numberOfStudents; i++)
                if (finalGrades[i] >= 4.5m)
                    num5++;
                else if (4.5m > finalGrades[i] && finalGrades[i] >= 3.5m)
                    num4++;
                else if (3.5m > finalGrades[i] && finalGrades[i] >= 2.5m)
                    num3++;
                else if (2.5m > finalGrades[i] && finalGrades[i] >= 1.5m)
                    num2++;
                else if (1.5m > finalGrades[i] && finalGrades[i] > 0)
                    num1++;
                else
                    num0++;

            // With no students nothing is divided: band 0 takes the whole circle in grey, and the
            // percentages stay 0.
            if (numberOfStudents != 0)
            {
                pieAngle0 = 360 * num0 / numberOfStudents;
                pieAngle1 = 360 * num1 / numberOfStudents;
                pieAngle2 = 360 * num2 / numberOfStudents;
                pieAngle3 = 360 * num3 / numberOfStudents;
                pieAngle4 = 360 * num4 / numberOfStudents;
                pieAngle5 = 360 * num5 / numberOfStudents;

                procentage0 = decimal.Round((decimal)(100 * num0 / numberOfStudents), 2);
                procentage1 = decimal.Round((decimal)(100 * num1 / numberOfStudents), 2);
                procentage2 = decimal.Round((decimal)(100 * num2 / numberOfStudents), 2);
                procentage3 = decimal.Round((decimal)(100 * num3 / numberOfStudents), 2);
                procentage4 = decimal.Round((decimal)(100 * num4 / numberOfStudents), 2);
                procentage5 = decimal.Round((decimal)(100 * num5 / numberOfStudents), 2);
            }
            else
                pieAngle0 = 360;
        }

        /// <summary>
        /// Slices run clockwise from the positive x axis, each starting where the previous one
        /// ends, with band 1 first and band 0 last. In the three-student example, green covers 0 to
        /// 120, blue 120 to 240 and grey 240 to 360.
        /// </summary>
        private void setPieDrawing()
        {
            pie.FillPie(Brushes.Red, chartRectangle, 0, pieAngle1);
            pie.FillPie(Brushes.Yellow, chartRectangle, 0 + pieAngle1, pieAngle2);
            pie.FillPie(Brushes.Orange, chartRectangle, 0 + pieAngle1 + pieAngle2, pieAngle3);
            pie.FillPie(Brushes.Green, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3, pieAngle4);
            pie.FillPie(Brushes.Blue, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3 + pieAngle4, pieAngle5);
            pie.FillPie(Brushes.Gray, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3 + pieAngle4 + pieAngle5, pieAngle0);
        }
    }
}
