/*
 * Checks IniReader against temporary Big5-encoded files: how it splits tokens, how it finds the
 * name after an id, and that it returns an empty string for a missing file, an empty file or
 * malformed content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IxveTro;
using Xunit;

namespace Tests
{
    public class IniReaderTests
    {
        [Fact]
        public void SplitStringsDropsEmptyTokensOnlyBeforeTheFirstOne()
        {
            // The raw split gives "", "", "a", "", "b", "". Only the leading empties are dropped,
            // and the later ones, including the trailing one, are kept.
            Assert.Equal(new List<string> { "a", "", "b", "" }, IniReader.SplitStrings("||a||b|", '|'));
        }

        [Fact]
        public void ReadIconNameFindsTheNameAfterTheId()
        {
            string path = WriteBig5(string.Join(Environment.NewLine, "|info|2|", "首頁|home.ico|", "設定|setup.ico|"));
            IniReader reader = new IniReader();
            Assert.Equal("home.ico", reader.ReadIconName("首頁", path));
            Assert.Equal("setup.ico", reader.ReadIconName("設定", path));
            Assert.Equal("", reader.ReadIconName("說明", path));
            // The same entries on one line still resolve.
            Assert.Equal("setup.ico", reader.ReadIconName("設定", WriteBig5("|info|2|首頁|home.ico|設定|setup.ico")));
        }

        [Fact]
        public void ReadIconNameReturnsEmptyForAMissingEmptyOrUnmarkedFile()
        {
            IniReader reader = new IniReader();
            Assert.Equal("", reader.ReadIconName("首頁", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
            Assert.Equal("", reader.ReadIconName("首頁", WriteBig5("")));
            // Without a separator before info, no name is found.
            Assert.Equal("", reader.ReadIconName("首頁", WriteBig5("info|2|首頁|home.ico|")));
        }

        [Fact]
        public void ReadIconNameReturnsEmptyWithoutAPositiveWidth()
        {
            IniReader reader = new IniReader();
            Assert.Equal("", reader.ReadIconName("首頁", WriteBig5("|info")));
            // A width that is not a number, or zero below, yields empty.
            Assert.Equal("", reader.ReadIconName("首頁", WriteBig5("|info|x|首頁|home.ico|")));
            Assert.Equal("", reader.ReadIconName("設定", WriteBig5("|info|0|首頁|home.ico|設定|setup.ico|")));
        }

        private static string WriteBig5(string text)
        {
            string path = Path.GetTempFileName();
            // The code-pages provider supplies the Big5 encoding directly.
            File.WriteAllBytes(path, CodePagesEncodingProvider.Instance.GetEncoding("big5").GetBytes(text));
            return path;
        }
    }
}
