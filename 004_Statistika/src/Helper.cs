/*
 * Static helpers for a grade-statistics form: radio-button defaults from the current month, text
 * formatting of numbers, dates and names, title and grade-type selection, and printing. The
 * methods share no state. Printing first renders the document into preview images, then prints
 * those images through a second document.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Statistika.Classes;

namespace Statistika
{
    class Helper
    {
        /// <summary>
        /// Checks rb1 from September through January and rb2 from February to late August;
        /// mid-October checks rb1.
        /// </summary>
        public static void setHalfTerm(RadioButton rb1, RadioButton rb2)
        {
            DateTime now = DateTime.Now;
            if (now > new DateTime(now.Year, 9, 1) && now < new DateTime(now.Year + 1, 1, 1) || now > new DateTime(now.Year, 1, 1) && now < new DateTime(now.Year, 2, 1))
                rb1.Checked = true;
            else if (now > new DateTime(now.Year, 2, 1) && now < new DateTime(now.Year, 8, 30))
                rb2.Checked = true;
        }

        /// <summary>
        /// May, June and December select concluded grades; any other month selects moment grades.
        /// </summary>
        public static void setConcluded(RadioButton btnConcludedGrades, RadioButton btnMomentGrades)
        {
            DateTime now = DateTime.Now;
            if (now.Month == 5 || now.Month == 6 || now.Month == 12)
            {
                btnConcludedGrades.Checked = true;
            }
            else
            {
                btnMomentGrades.Checked = true;
            }
        }

        /// <summary>
        /// Pads by length: "4,56" stays, "4,5" gives "4,50", "4" gives "4,00", and a lone "0" gives
        /// "/".
        /// </summary>
        public static string addZeros(string avg)
        {
            if (avg.Length == 4)
                return avg;
            else if (avg.Length == 3)
                return avg + "0";
            else if (avg.Length == 1 && avg == "0")
                return "/";
            else
                return avg + ",00";
        }

        /// <summary>
        /// Null gives an empty string instead of calling ToString on null.
        /// </summary>
        public static string checkNull(Object o)
        {
            if (o == null) return "";
            else return o.ToString();
        }

        /// <summary>
        /// When s is length characters or longer, this keeps length - 1 characters plus a period,
        /// so "Matematika" with 5 gives "Mate.".
        /// </summary>
        public static string cutString(string s, int length)
        {
            if (s.Length >= length)
            {
                return s.Substring(0, length - 1) + ".";
            }
            return s;
        }

        /// <summary>
        /// No zero padding: single-digit days and months stay one digit.
        /// </summary>
        public static string toLocalDate(DateTime now)
        {
            return now.Day + "." + now.Month + "." + now.Year;
        }

        public static string toLocalTime(DateTime now)
        {
            return now.Hour + ":" + now.Minute + ":" + now.Second;
        }

        /// <summary>
        /// s must be non-empty; "mATH" gives "Math".
        /// </summary>
        public static string capitalizeFirst(string s)
        {
            return s[0].ToString().ToUpper() + s.ToLowerInvariant().Substring(1);
        }

        /// <summary>
        /// Only the first length entries are scanned.
        /// </summary>
        public static bool ContainsInArray(int num, int[] array, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (array[i] == num)
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetTitle(bool firstTermChecked, bool concludedChecked)
        {
            string title;
            if (firstTermChecked)
            {
                title = "Прво полугодиште" + " - ";
            }
            else
            {
                title = "Друго полугодиште" + " - ";
            }
            if (concludedChecked)
            {
                title += "Закључне оцене";
            }
            else
            {
                title += "Тренутне оцене";
            }
            return title;
        }

        /// <summary>
        /// Moment grades win when several flags are true; when none is true, trimester is returned.
        /// </summary>
        public static GradeType GetGradeType(bool momentGradeChecked, bool btnConcludedGradeChecked, bool btnTrisemesterGradeChecked)
        {
            if (momentGradeChecked)
                return GradeType.MomentGrade;
            else if(btnConcludedGradeChecked)
                return GradeType.ConcludedGrade;
            else
                return GradeType.TrimesterGrade;
        }

        /// <summary>
        /// Prints the document as its preview shows it, on the printer and settings that the print
        /// dialog chose. Under Mono's printing, text lands in points and lines in 1/100 inch, while
        /// the preview draws both right: so the preview's page images are what goes to the printer.
        /// </summary>
        public static void PrintAsPreviewed(PrintDocument document)
        {
            // The preview controller turns each page into an image instead of sending it to a
            // printer.
            var preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
            int page = 0;
            // A second document on the same printer settings prints the collected images.
            var printer = new PrintDocument { PrinterSettings = document.PrinterSettings };
            // Mono's printing turns a landscape page once more; the paper size alone gives the page its shape.
            printer.DefaultPageSettings.PaperSize = document.DefaultPageSettings.PaperSize;
            // Each call stretches the next image over the page bounds and requests another page
            // until the last one.
            printer.PrintPage += (sender, e) =>
            {
                e.Graphics.DrawImage(pages[page].Image, e.PageBounds);
                e.HasMorePages = ++page < pages.Length;
            };
            printer.Print();
        }

        /// <summary>
        /// Rounds x / y to two decimals, so 7 and 3 give 2.33; a y of zero or below returns fixed
        /// text.
        /// </summary>
        public static string Divide(int x, int y)
        {
            if (y > 0)
            {
                return decimal.Round(new decimal(x) / new decimal(y), 2).ToString();
            }
            else return "0,00";
        }
    }
}
