/*
 * Looks up one setting in a key=value text file and returns its value, or an empty string when no
 * line matches or reading fails.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Statistika.Classes
{
    class IniFileMethods
    {
        public static string getValue(string parametarName, string filePath)
        {
            string inputLine;
            string resultValue = "";
            try
            {
                StreamReader sr = new StreamReader(filePath);
                while ((inputLine = sr.ReadLine()) != null)
                {
                    if (inputLine.Contains("="))
                        if (inputLine.Substring(0, inputLine.IndexOf("=")) == parametarName)
                        {
                            resultValue = inputLine.Substring(inputLine.IndexOf("=") + 1);
                        }
                }
                sr.Close();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Грешка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return resultValue;
        }
    }
}
