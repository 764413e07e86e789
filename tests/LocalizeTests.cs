using Xunit;

namespace CyroNix.Tests
{
    // clsText / clsLocalize (g_s32Language は static なので 1 クラスにまとめて順に実行)
    public class LocalizeTests
    {
        [Fact]
        public void Text_FollowsLanguage_AndIgnoresOutOfRange()
        {
            // The language setting is static and shared by every test here, so each test sets it
            // before reading any text.
            clsLocalize.g_s32Language = (int)clsLocalize.enmLanguage.eEnglish;
            Assert.Equal(" exit", clsLocalize.g_ocTexts_TaskTray__exit.cStr);
            clsLocalize.g_s32Language = (int)clsLocalize.enmLanguage.eJapaneseOsakaDialect;
            Assert.Equal(" を終了するやで", clsLocalize.g_ocTexts_TaskTray__exit.cStr);

            clsLocalize.g_s32Language = (int)clsLocalize.enmLanguage.eMAX;  // 無視される
            Assert.Equal((int)clsLocalize.enmLanguage.eJapaneseOsakaDialect, clsLocalize.g_s32Language);

            clsLocalize.g_s32Language = clsLocalize.k_Language_Ja;
            Assert.Equal(" を終了する", clsLocalize.g_ocTexts_TaskTray__exit.cStr);
        }

        [Fact]
        public void TextArgs_FillPlaceholders()
        {
            clsLocalize.g_s32Language = clsLocalize.k_Language_Eng;
            // The path fills the one placeholder between the full-width brackets. The English text
            // keeps the Japanese punctuation around it.
            Assert.Equal("：Its full path does not exist：「 C:\\x.exe 」", clsLocalize.g_ocTexts_LauncherEdit__noPath.cStrArgs("C:\\x.exe"));
        }
    }
}
