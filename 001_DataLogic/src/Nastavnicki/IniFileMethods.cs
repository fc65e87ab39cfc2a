/*
 * Reads one value from a key=value text file by scanning every line of it.
 */
using System;
using System.IO;

namespace Nastavnicki
{
    public class IniFileMethods
    {
        public static String GetValue(String parametarName, String filePath)
        {
            String linija;
            String vrednost = "";
            try
            {
                // A missing or unreadable file throws an IOException, which the catch rethrows
                // unchanged.
                StreamReader sr = new StreamReader(filePath);
                while ((linija = sr.ReadLine()) != null)
                {
                    if (linija.Contains("="))
                    {
                        // The key is the text before the first '=' with no trimming, so "Server =
                        // x" does not match "Server"; a later matching line overwrites an earlier
                        // one.
                        if (linija.Substring(0, linija.IndexOf("=")).CompareTo(parametarName) == 0)
                        {
                            // Everything after the first '=' is kept, so "a=b=c" yields "b=c".
                            vrednost = linija.Substring((linija.IndexOf("=") + 1));

                        }
                    }
                }
                sr.Close();
            }

            catch (IOException)
            {
                throw;
            }

            return vrednost;
        }

    }
}
