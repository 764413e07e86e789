using System.Text;
using kLib;
using Xunit;

namespace CyroNix.Tests
{
    // clskString の探索・比較の規則
    public class StringRuleTests
    {
        [Fact]
        public void Search_TextEndingWithStartOfPattern_NotFound()
        {
            // The text ends partway through the pattern. The search must not read past the end or
            // count the partial match.
            var cSb = new StringBuilder("memo [me");
            Assert.Equal(-1, clskString.g_indexOf(cSb, "[memo]", 0));
            Assert.Equal(-1, clskString.g_indexOf(cSb, new StringBuilder("[memo]"), 0));
            int s32Index = 0;
            Assert.False(clskString.g_indexOf(cSb, new StringBuilder("[memo]"), ref s32Index));
            s32Index = 0;
            // A trailing CR without LF is not the terminator, so nothing is copied.
            Assert.Equal("", clskString.g_copyFindChar("abc\r", "\r\n", ref s32Index));
            Assert.Equal("", clskString.g_copyFindChar("abc\r", "\r\n", 0));
        }

        [Fact]
        public void LastIndexOf_FindsMatchAtStartAndNearEnd()
        {
            var cSb = new StringBuilder("[a]b[");
            // The backward search starts at the last index and must still reach a match at 0.
            Assert.Equal(0, clskString.g_lastIndexOf(cSb, new StringBuilder("[a"), cSb.Length - 1));
            Assert.Equal(0, clskString.g_lastIndexOf(cSb, '[', 2));
            Assert.Equal(0, clskString.g_lastIndexOf(cSb, "[a", cSb.Length - 1));
        }

        [Fact]
        public void Equals_FalseWhenOneIsPrefixOfTheOther()
        {
            Assert.False(clskString.g_equals("doc", "docs"));
            Assert.False(clskString.g_equals(new StringBuilder("docs"), new StringBuilder("doc")));
            Assert.True(clskString.g_equals("doc", "doc"));
        }
    }
}
