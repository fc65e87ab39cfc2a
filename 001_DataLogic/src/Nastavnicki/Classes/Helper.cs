/*
 * Provides static utilities. It sets the UI culture and picks per-language strings from the Jezik
 * setting read through IniFileMethods from IniSkola.ini. It formats text, dates and averages,
 * computes two-decimal averages, and converts between term numbers 1 and 2 and semester numbers 1
 * to 4. DBInsert uses ToMyDate to build the date literals in its SQL. The language methods read
 * the setting again on every call and in every branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataLogic.DBQueries;
using System.Threading;
using System.Drawing.Printing;

namespace Nastavnicki.Classes
{
    public static class Helper
    {
        public static void SetLanguage()
        {
            // "0" selects the invariant culture (empty name), "1" selects sr and "2" selects
            // mn-MN. Any other value leaves the current culture as it is. Only the calling
            // thread's UI culture changes.
            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "0")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                    new System.Globalization.CultureInfo("");
            }
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "1")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                    new System.Globalization.CultureInfo("sr");
            }
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "2")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                   new System.Globalization.CultureInfo("mn-MN");
            }
        }

        /// <summary>
        /// Uses the same setting values as SetLanguage to pick one of the three strings. An
        /// unrecognised setting returns an empty string.
        /// </summary>
        public static String SetStringValue(String cyrilicString, String latinString, String mnString)
        {
            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "0")
            {
                return cyrilicString;
            }
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "1")
            {
                return latinString;
            }
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "2")
            {
                return mnString;
            }
            
            return "";
        }

        public static String ProperCase(String stringIn)
        {
            // Null and empty input both return an empty string.
            if (stringIn != String.Empty && stringIn != null)
            {
                // The first character is upper-cased and the rest is lower-cased. A character
                // after a space, tab, newline or period is then raised again, so "jOHN smith.jr"
                // becomes "John Smith.Jr".
                string stringOut = stringIn.Substring(0, 1).ToUpper();

                stringIn = stringIn.Substring(1).ToLower();

                string prevChar = "";

                for (int i = 0; i < stringIn.Length; i++)
                {
                    if (i > 0)
                        prevChar = stringIn.Substring(i - 1, 1);

                    if (prevChar.Equals(" ") || prevChar.Equals("\t") || prevChar.Equals("\n") || prevChar.Equals("."))
                        stringOut += stringIn.Substring(i, 1).ToUpper();
                    else
                        stringOut += stringIn.Substring(i, 1);
                }

                return stringOut;
            }
            else
            {
                return string.Empty;
            }
        }

        public static String CutString(String s, int length)
        {
            // Text at least length characters long keeps length - 1 characters plus a period, so
            // ("Mathematics", 5) gives "Math." and ("Hello", 5) gives "Hell.". length must be at
            // least 1.
            if (s.Length >= length)
                return s.Substring(0, length - 1) + ".";
            else
                return s;
        } 
        
        public static String ToMyDate(DateTime date)
        {
            // Produces year-month-day without zero padding, for example 2021-3-5.
            return date.Year + "-" + date.Month + "-" + date.Day;
        }

        public static String AddZeros(String avg)
        {
            // Pads an average's text to two decimals: "4,50" is kept as is and "4,5" becomes
            // "4,50".
            if (avg.Length == 4)
                return avg;
            else if (avg.Length == 3)
                return avg + "0";
            // A lone "0" becomes empty, so a zero average shows blank. Shorter texts such as "5"
            // or "10" get ",00" appended.
            if (avg.Length == 1 && avg == "0")
                return string.Empty;
            else
                return avg + ",00";
        }

        public static decimal CalculateAvg(List<int> grades)
        {
            decimal avg = 0;
            decimal sum = 0;

            foreach (int g in grades)
            {
                sum = sum + g;
            }

            if (grades.Count != 0)
            {
                // Divides the sum by the count and rounds to two places with decimal.Round's
                // default to-even rounding, so 5, 4, 4 gives 13 / 3 = 4.33. An empty list skips
                // the division and returns 0.
                avg = decimal.Round(sum / grades.Count, 2);
            }

            return avg;
        }

        public static decimal CalculateAvg(List<decimal> grades)
        {
            decimal avg = 0;
            decimal sum = 0;

            foreach (decimal g in grades)
            {
                sum = sum + g;
            }

            if (grades.Count != 0)
            {
                // Same steps as the int overload; for example 4.5 and 3.75 give 4.125, and to-even
                // rounding makes that 4.12.
                avg = decimal.Round(sum / grades.Count, 2);
            }

            return avg;
        }

        public static string IntToString(int number)
        {
            // Zero becomes an empty string, so zero counts display blank.
            if (number == 0)
            {
                return string.Empty;
            }
            else
            {
                return number.ToString();
            }
        }

        public static int TermToSemester(int term)
        {
            // Term 1 gives semester 2 and any other term gives 4.
            if (term == 1)
                return 2;
            else
                return 4;

        }

        public static int GetFirstSemester(int semester)
        {
            // Semester 2 gives 1 and any other value gives 3.
            if (semester == 2) {
                return 1;
            }
            else {
                return 3;
            }
        }

        public static int SemesterToTerm(int semester)
        {
            // Semesters 1 and 2 belong to term 1 and every other value to term 2, so
            // SemesterToTerm(TermToSemester(t)) returns t for t = 1 or 2.
            if (semester == 1 || semester == 2)
            {
                return 1;
            }
            else
                return 2;
        }

    }
}
