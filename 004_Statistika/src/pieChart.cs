/*
 * Renders a grade-distribution pie with legend into a 353 by 229 bitmap entirely inside the
 * constructor and exposes it through getPieChart. setPieChart paints background, title and legend;
 * the legend step calls countAvgs, which buckets each average and sets the percentages and slice
 * angles that setPieDrawing needs afterwards. The Graphics is disposed right after, so nothing
 * more can be drawn on the bitmap.
 */
using System.Drawing;

namespace Statistika
{
    class pieChart
    {

        private string comboString;
        private int numberOfStudents;

        /// <summary>
        /// Band counts, stored as float so the percentage and angle divisions are floating point;
        /// countAvgs resets them before counting.
        /// </summary>
        public float num5;
        public float num4;
        public float num3;
        public float num2;
        public float num1;
        public float num0;

        private decimal[] finalGrades = new decimal[40];

        private float pieAngle0;
        private float pieAngle1;
        private float pieAngle2;
        private float pieAngle3;
        private float pieAngle4;
        private float pieAngle5;

        private decimal procentage0;
        private decimal procentage1;        
        private decimal procentage2;
        private decimal procentage3;
        private decimal procentage4;
        private decimal procentage5;

        private Font chartFont = new Font("Arial", 8, FontStyle.Bold);

        private Bitmap bmpPie;
        private Graphics pie;

        private Rectangle chartRectangle = new Rectangle(10, 25, 190, 190);

        private bool forPrinting;

        /// <summary>
        /// finalGrades must hold at least numberOfStudents entries because countAvgs reads that
        /// many; the passed array replaces the 40-slot default.
        /// </summary>
        public pieChart(string comboString, decimal[] finalGrades, int numberOfStudents, bool forPrinting)
        {
            bmpPie = new Bitmap(353, 229);
            pie = Graphics.FromImage(bmpPie);
            this.comboString = comboString;
            this.finalGrades = finalGrades;
            this.numberOfStudents =  numberOfStudents;
            this.forPrinting = forPrinting;
            setPieChart();
            pie.Dispose();
        }

        private void setPieChart()
        {
            // White gives an opaque background for printing; the transparent fill leaves the new
            // bitmap's transparent pixels as they are.
            if (forPrinting)
                pie.FillRectangle(Brushes.White, 0, 0, 353, 229);
            else
                pie.FillRectangle(Brushes.Transparent, 0, 0, 353, 229);

            setPieTitle();
            setPieLegend();
            setPieDrawing();
        }

        public Bitmap getPieChart()
        {
            return bmpPie;
        }

        //chart title drawing
        private void setPieTitle()
        {
            pie.DrawString(comboString, chartFont, Brushes.Black, new PointF(110, 5));
        }

        //chart legend drawing
        private void setPieLegend()
        {
            //title drawing
            pie.DrawString("Одличан", chartFont, Brushes.Black, new PointF(270, 55));
            pie.DrawString("Врло добар", chartFont, Brushes.Black, new PointF(270, 72));
            pie.DrawString("Добар", chartFont, Brushes.Black, new PointF(270, 89));
            pie.DrawString("Довољан", chartFont, Brushes.Black, new PointF(270, 106));
            pie.DrawString("Недовољан", chartFont, Brushes.Black, new PointF(270, 123));
            pie.DrawString("Неоцењен", chartFont, Brushes.Black, new PointF(270, 140));

             //color drawing
            pie.FillRectangle(Brushes.Blue, new Rectangle(260, 57, 10, 10));
            // Square colors follow the label rows, blue for band 5 down to gray for band 0,
            // matching the slice colors in setPieDrawing.
            pie.FillRectangle(Brushes.Green, new Rectangle(260, 74, 10, 10));
            pie.FillRectangle(Brushes.Orange, new Rectangle(260, 91, 10, 10));
            pie.FillRectangle(Brushes.Yellow, new Rectangle(260, 108, 10, 10));
            pie.FillRectangle(Brushes.Red, new Rectangle(260, 125, 10, 10));
            pie.FillRectangle(Brushes.Gray, new Rectangle(260, 142, 10, 10));

            //avg grades drawing
            countAvgs();
            pie.DrawString(procentage5.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 55));
            pie.DrawString(procentage4.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 72));
            pie.DrawString(procentage3.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 89));
            pie.DrawString(procentage2.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 106));
            pie.DrawString(procentage1.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 123));
            pie.DrawString(procentage0.ToString() + "%", chartFont, Brushes.Black, new PointF(210, 140)); 
        }

        /// <summary>
        /// Buckets each average by rounding half up to a band: 4.5 and above is 5, 3.5 up to 4.5 is
        /// 4, and so on, while anything not above 0 lands in band 0. Example with 4 students
        /// averaging 4.6, 3.5, 1.2 and 0: one each in bands 5, 4, 1 and 0, so each gets 25% and a
        /// 90 degree slice.
        /// </summary>
        private void countAvgs()
        {
            
            num5 = 0; num4 = 0; num3 = 0; num2 = 0; num1 = 0; num0 = 0;

            pieAngle0 = 0; pieAngle1 = 0; pieAngle2 = 0; pieAngle3 = 0; pieAngle4 = 0; pieAngle5 = 0;

            for (int i = 0; i < numberOfStudents; i++)
            {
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
            }
            // With no students every count is 0, so the whole circle goes to band 0 and all
            // percentages stay 0.
            if (numberOfStudents != 0)
            {
                pieAngle0 = (360 * num0) / numberOfStudents;
                pieAngle1 = (360 * num1) / numberOfStudents;
                pieAngle2 = (360 * (num2)) / numberOfStudents;
                pieAngle3 = (360 * (num3)) / numberOfStudents;
                pieAngle4 = (360 * (num4)) / numberOfStudents;
                pieAngle5 = (360 * (num5)) / numberOfStudents;

                // The float quotient is converted to decimal before rounding to two places; 1 of 3
                // students gives 33.333 and shows as 33.33.
                procentage0 = decimal.Round((decimal)((100 * num0) / numberOfStudents),2);
                procentage1 = decimal.Round((decimal)((100 * num1) / numberOfStudents),2);
                procentage2 = decimal.Round((decimal)((100 * num2) / numberOfStudents),2);
                procentage3 = decimal.Round((decimal)((100 * num3) / numberOfStudents),2);
                procentage4 = decimal.Round((decimal)((100 * num4) / numberOfStudents),2);
                procentage5 = decimal.Round((decimal)((100 * num5) / numberOfStudents),2);
            }
            else
            {
                pieAngle0 = 360.0F;
            }
        }

        //chart drawing
        private void setPieDrawing()
        {
            // Slices are chained from 0 degrees, each starting where the previous sweep ended, in
            // band order 1, 2, 3, 4, 5, then 0, so together they fill the circle whenever there is
            // at least one student.
            pie.FillPie(Brushes.Red, chartRectangle, 0, pieAngle1);
            pie.FillPie(Brushes.Yellow, chartRectangle, 0 + pieAngle1, pieAngle2);
            pie.FillPie(Brushes.Orange, chartRectangle, 0 + pieAngle1 + pieAngle2, pieAngle3);
            pie.FillPie(Brushes.Green, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3, pieAngle4);
            pie.FillPie(Brushes.Blue, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3 + pieAngle4, pieAngle5);
            pie.FillPie(Brushes.Gray, chartRectangle, 0 + pieAngle1 + pieAngle2 + pieAngle3 + pieAngle4 + pieAngle5, pieAngle0);
        }
    }
}
