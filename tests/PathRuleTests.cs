using System;
using System.IO;
using System.Text;
using kLib;
using Xunit;

namespace CyroNix.Tests
{
    // ランチャー・履歴・オートコンプリートが使うパスの規則
    public class PathRuleTests
    {
        [Theory]
        [InlineData(@"C:\Windows\System32\calc.exe", @"C:\Windows\System32\", "calc.exe")]
        [InlineData("https://copilot.microsoft.com", "https://", "copilot.microsoft.com")]
        public void FolderNameAndFileName_SplitAtLastSeparator(string ocPath, string ocFolder, string ocFile)
        {
            Assert.Equal(ocFolder, clskString.g_copyFolderName(ocPath));    // 末尾の \ は残る
            Assert.Equal(ocFile, clskFile.g_getOnlyFileName(ocPath));
            // The two parts join back into the full path, so nothing is lost or doubled at the
            // separator.
            Assert.Equal(ocPath, clskString.g_copyFolderName(ocPath) + clskFile.g_getOnlyFileName(ocPath));

            string ocOut;
            Assert.Equal(ocFile, ocPath.Substring(clskString.g_copyFolderName(out ocOut, ocPath)));  // 戻り値はファイル名の開始位置
            StringBuilder cSbOut;
            // The StringBuilder overload must return the same offset as the string overload.
            Assert.Equal(ocFile, ocPath.Substring(clskString.g_copyFolderName(out cSbOut, new StringBuilder(ocPath))));
        }

        [Fact]
        public void FileNameWithoutExt_DropsOnlyTheLastExtension()
        {
            Assert.Equal("my.tool", clskFile.g_getOnlyFileNameWithoutExt(@"C:\bin\my.tool.exe"));
        }

        [Fact]
        public void LastRightFolderName_And_CutLastFolderSlash()
        {
            Assert.Equal("Documents", clskString.g_copyLastRightFolderName(@"C:\Users\me\Documents\"));
            Assert.Equal("Documents", clskString.g_copyLastRightFolderName(@"C:\Users\me\Documents"));
            // The trailing separator is optional, and forward slashes count as separators too.
            Assert.Equal("Documents", clskString.g_copyLastRightFolderName("C:/Users/me/Documents/"));
            Assert.Equal(@"C:\Users\me", clskString.g_cutLastFolderSlash(@"C:\Users\me\"));
            Assert.Equal(@"C:\Users\me", clskString.g_cutLastFolderSlash(@"C:\Users\me"));
        }

        [Fact]
        public void EqualLeft_GivesMatchedLength_ForRanking()
        {
            int s32Length = -1;
            Assert.True(clskString.g_equalLeft("do", "doc", ref s32Length));
            Assert.Equal(2, s32Length);
            // The length is written even on failure: it is 1 for "dx", and 3 when the candidate
            // ends before the key.
            Assert.False(clskString.g_equalLeft("dx", "doc", ref s32Length));
            Assert.Equal(1, s32Length);
            Assert.False(clskString.g_equalLeft("docs", "doc", ref s32Length));
            Assert.Equal(3, s32Length);
        }

        [Fact]
        public void StartIndexDefaultsToZero_ForWildcardAndDriveName()
        {
            // Without a start index, the search begins at 0.
            Assert.Equal(3, clskString.g_indexOf("rep?.txt", '?'));
            Assert.Equal(-1, clskString.g_indexOf("report.txt", '?'));
            Assert.Equal("C:", clskString.g_copyFindChar(@"C:\", '\\'));
        }

        [Fact]
        public void IsURL_OnlyHttpAndHttps()
        {
            Assert.True(clskFile.g_isURL("https://copilot.microsoft.com"));
            Assert.True(clskFile.g_isURL("http://example.com"));
            Assert.False(clskFile.g_isURL(@"C:\Windows"));
            // Any scheme other than http or https is not a URL here.
            Assert.False(clskFile.g_isURL("shell:AppsFolder"));
        }

        [Fact]
        public void IsFolder_ReportsWhyAPathCannotBeRead()
        {
            // A unique temp folder keeps runs apart, and finally removes it even when an assert
            // fails.
            string ocDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(ocDir);
            string ocFile = Path.Combine(ocDir, "calc.exe");
            File.WriteAllText(ocFile, "");
            try
            {
                Exception cException;
                Assert.True(clskFile.g_isFolder(ocDir, out cException));
                Assert.Null(cException);
                Assert.False(clskFile.g_isFolder(ocFile, out cException));  // ファイルは起動できるのでエラーではない
                Assert.Null(cException);
                // A missing path gives false and sets the exception, so the caller can show why it
                // failed.
                Assert.False(clskFile.g_isFolder(Path.Combine(ocDir, "none"), out cException));
                Assert.NotNull(cException);
            }
            finally
            {
                Directory.Delete(ocDir, true);
            }
        }
    }
}
