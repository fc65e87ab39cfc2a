/*
 * Checks the text, number and term helpers of Helper and the key lookup of IniFileMethods, with no
 * database involved. Only the INI test touches disk, through a temporary file that it deletes
 * before its last assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Nastavnicki;
using Nastavnicki.Classes;
using Xunit;

namespace Tests
{
    /// <summary>Job D2: the rules of DataLogic's Helper and IniFileMethods.</summary>
    public class HelperTests
    {
        [Fact]
        public void IniValueTakesLastExactKeyAndMissingKeyIsEmpty()
        {
            string path = Path.GetTempFileName();
            // Each line exercises one rule: a value that itself holds '=', a key with a leading
            // space, and one key repeated twice.
            File.WriteAllText(path, "[s]\nServer=a=b\n Jezik=9\nJezik=1\nJezik=2\n");
            // Only the first '=' splits key from value, so the rest, "a=b", is kept whole.
            Assert.Equal("a=b", IniFileMethods.GetValue("Server", path));
            // " Jezik=9" does not match because of its leading space. Of the two exact matches the
            // last one wins, giving "2".
            Assert.Equal("2", IniFileMethods.GetValue("Jezik", path));
            Assert.Equal("", IniFileMethods.GetValue("Port", path));
            File.Delete(path);
            // Once the file is gone, the read fails with an IOException or a subclass of it,
            // rather than returning an empty string.
            Assert.ThrowsAny<IOException>(() => IniFileMethods.GetValue("Server", path));
        }

        [Fact]
        public void TextRules()
        {
            // A letter after a dot is capitalised just as one after a space is, and the other
            // letters are lowered.
            Assert.Equal("Ana Marija.P", Helper.ProperCase("aNA MARIJA.p"));
            Assert.Equal("", Helper.ProperCase(null));
            // Five characters plus a dot; a string no longer than the limit comes back unchanged.
            Assert.Equal("Mate.", Helper.CutString("Matematika", 5));
            Assert.Equal("Mat", Helper.CutString("Mat", 5));
            // Month and day carry no leading zero.
            Assert.Equal("2014-3-5", Helper.ToMyDate(new DateTime(2014, 3, 5)));
            // Pads to two decimals after the comma. A bare "0" becomes empty rather than "0,00".
            Assert.Equal("4,50", Helper.AddZeros("4,5"));
            Assert.Equal("4,50", Helper.AddZeros("4,50"));
            Assert.Equal("", Helper.AddZeros("0"));
            Assert.Equal("4,00", Helper.AddZeros("4"));
            Assert.Equal("", Helper.IntToString(0));
        }

        [Fact]
        public void AveragesRoundToTwoPlacesAndEmptyIsZero()
        {
            // 11 / 3 = 3.666…, rounded to 3.67. An empty list gives 0 instead of dividing by zero.
            Assert.Equal(3.67m, Helper.CalculateAvg(new List<int> { 3, 4, 4 }));
            Assert.Equal(0m, Helper.CalculateAvg(new List<int>()));
            // 2.125 becomes 2.12: the midpoint goes to the even digit, not up.
            Assert.Equal(2.12m, Helper.CalculateAvg(new List<decimal> { 2.125m }));
        }

        [Fact]
        public void TermAndSemesterMaps()
        {
            // Term 1 maps to semester 2 and term 0 to semester 4. GetFirstSemester turns 2 into 1
            // and 4 into 3. SemesterToTerm sends 2 to term 1 and 3 to term 2.
            Assert.Equal(2, Helper.TermToSemester(1));
            Assert.Equal(4, Helper.TermToSemester(0));
            Assert.Equal(1, Helper.GetFirstSemester(2));
            Assert.Equal(3, Helper.GetFirstSemester(4));
            Assert.Equal(1, Helper.SemesterToTerm(2));
            Assert.Equal(2, Helper.SemesterToTerm(3));
        }
    }
}
