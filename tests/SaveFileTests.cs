using System;
using System.IO;
using System.Text;
using kLib;
using Xunit;

namespace CyroNix.Tests
{
    // clsDataMgr のセーブファイル: clskFile で書いて読み、コメントを切り、clskString で値を取り出す
    public class SaveFileTests
    {
        /// <summary>
        /// A value ends only at CRLF, not at a lone CR.
        /// </summary>
        static readonly StringBuilder t_cSb_rn = new StringBuilder("\r\n");

        // clsDataMgr.analyzeData_～ と同じ呼び方: 項目行を探し、次の有効文字から "\r\n" までが値
        static string findValue(StringBuilder rcSb, string rcKey, ref int rs32Index)
        {
            // Both searches advance the shared index, so keys must be looked up in file order. A
            // miss gives null, which ends the scan.
            if (!clskString.g_indexOf(rcSb, rcKey, ref rs32Index) || !clskString.g_indexOf_Valid(rcSb, ref rs32Index)) { return null; }
            return clskString.g_copyFindChar(rcSb, t_cSb_rn, ref rs32Index).ToString();
        }

        [Fact]
        public void SaveFile_WrittenReadBack_ParseFindsValuesNotHeaderCopies()
        {
            string ocDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(ocDir);
            try
            {
                var cFile = new clskFile(Path.Combine(ocDir, "SaveFile 【PC】 【ユーザー】 TorvevoTorvevo.txt"));
                Assert.False(cFile.exist_File());
                cFile.rcBuffer_textFile = new StringBuilder(
                    "// - CyroNix [共通] Save File (UTF-8) -\r\n" +
                    "//開始(固定)                                 [key]\r\n" +
                    "//切り替えキー(下記URL参照)                  15\r\n" +
                    "\r\n" +
                    "[key]\r\n119\r\n\r\n\r\n" +
                    "[language]\r\n2 // 英語\r\n\r\n" +
                    "[log]\r\nhttps:／／example.com/日本語\r\n\r\n");
                cFile.write_textFile();
                Assert.True(cFile.exist_File());

                var cRead = new clskFile(Path.Combine(ocDir, "SaveFile 【PC】 【ユーザー】 TorvevoTorvevo.txt"));
                cRead.read_textFile();
                Assert.Equal(cFile.rcBuffer_textFile.ToString(), cRead.rcBuffer_textFile.ToString());

                // The header lines also contain "[key]". Cutting comments first makes the search
                // land on the real item.
                cRead.cutComment_textFile();
                // Cutting removes text from // to the line end but keeps the CRLF. The four header
                // lines become empty, and "2 " keeps its space.
                Assert.Equal("\r\n\r\n\r\n\r\n[key]\r\n119\r\n\r\n\r\n[language]\r\n2 \r\n\r\n[log]\r\nhttps:／／example.com/日本語\r\n\r\n",
                             cRead.rcBuffer_textFile.ToString());

                int s32Index = 0;
                Assert.Equal("119", findValue(cRead.rcBuffer_textFile, "[key]", ref s32Index));
                // The space left before the cut comment stays in the value.
                Assert.Equal("2 ", findValue(cRead.rcBuffer_textFile, "[language]", ref s32Index));
                // Full-width slashes survive comment cutting, which would strip text after a real
                // //. The reader turns them back into //.
                Assert.Equal("https://example.com/日本語", findValue(cRead.rcBuffer_textFile, "[log]", ref s32Index).Replace("／／", "//"));
                Assert.Null(findValue(cRead.rcBuffer_textFile, "[memo]", ref s32Index));   // 無い項目で探索終了
            }
            finally
            {
                Directory.Delete(ocDir, true);
            }
        }

        [Fact]
        public void Parse_FileWhoseLastLineIsCut_EndsSearchWithoutError()
        {
            int s32Index = 0;
            // The truncated "[me" is no match, so the search ends instead of reading past the
            // text.
            var cSb = new StringBuilder("[key]\r\n119\r\n[me");
            Assert.Equal("119", findValue(cSb, "[key]", ref s32Index));
            Assert.Null(findValue(cSb, "[memo]", ref s32Index));

            s32Index = 0;
            Assert.Equal("", findValue(new StringBuilder("[key]\r\n119\r"), "[key]", ref s32Index));   // "\r\n" が無ければ空
        }

        [Fact]
        public void Memo_ReadToTextEnd_IndexStopsAtTextEnd()
        {
            int s32Index = 0;
            var cSb = new StringBuilder("[key]\r\n119\r\n[memo]\r\nab\r\ncd");
            Assert.True(clskString.g_indexOf(cSb, "[memo]", ref s32Index) && clskString.g_indexOf_Valid(cSb, ref s32Index));
            // The memo is the last item and may span lines, so it runs to the text end rather than
            // to a CRLF.
            Assert.Equal("ab\r\ncd", clskString.g_copyFindEnd(cSb, ref s32Index).ToString());
            Assert.Equal(cSb.Length, s32Index);
        }
    }
}
