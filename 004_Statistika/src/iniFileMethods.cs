/*
 * Scans a key=value text file and returns the text after the first '=' on the last line whose
 * prefix equals parametarName exactly, untrimmed; a missing key yields an empty string.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Statistika
{
    class iniFileMethods
    {
        public static string getValue(string parametarName, string filePath)
        {
            string value="";
            try
            {
                StreamReader sr = new StreamReader(filePath);
                string temp;
                while ((temp = sr.ReadLine()) != null)
                {
                    if (temp.Contains("="))
                    {
                        if (temp.Substring(0, temp.IndexOf("=")) == parametarName)
                        {
                            value = temp.Substring(temp.IndexOf("=") + 1);
                        }
                    }
                    
                }
                sr.Close();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Грешка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return value;
        }
    }
}
