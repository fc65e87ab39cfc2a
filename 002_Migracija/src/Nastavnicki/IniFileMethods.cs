/*
 * Reads a key=value file from the application base directory.
 */
using System.IO;

namespace Nastavnicki
{
    public class IniFileMethods
    {
        /// <summary>
        /// Scans every line and compares the text before the first "=" exactly with the key. The
        /// value is everything after that "=", so it may contain further "=" signs. The last
        /// matching line wins; a missing key gives "", and a missing file throws.
        /// </summary>
        public static string GetValue(string parametarName, string filePath)
        {
            string vrednost = "";
            try{
            StreamReader reader = new StreamReader(System.AppDomain.CurrentDomain.BaseDirectory + filePath);
            string s;

            while ((s = reader.ReadLine()) != null)
            {
                if (s.Contains("="))
                    if (s.Substring(0, s.IndexOf("=")).CompareTo(parametarName) == 0)
                    {
                        vrednost = s.Substring(s.IndexOf("=") + 1);
                    }
            }
            reader.Close();
            }
            catch(IOException){
                throw;
            }
            return vrednost;
        }
    }
}
