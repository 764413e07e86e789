/*
 * Static helpers that search, compare and cut text held in StringBuilder or string, one character
 * at a time with ordinal comparison. Most come in overload families. Versions returning int give
 * the match position or -1. Versions taking a ref cursor move that cursor, so repeated calls can
 * walk through one buffer, and the copy versions collect the characters passed over. "Valid" means
 * a character code of '!' or above, so spaces, tabs and line breaks are skipped or end a token.
 * The folder helpers split paths at the last '\', and only fall back to '/' when the text has no
 * '\' at all. All members except the constructor are static, and the constructor passes false to
 * clskMs.SUPER_ASSERT.
 */
using System;
using System.Text;

namespace kLib
{ // String管理
    public class clskString
    {
        //-------------------------------------------------------------------------------
        // 標準
        //-------------------------------------------------------------------------------
        public clskString() { clskMs.SUPER_ASSERT(false, 1410344520u, "... 生成する意味無いよ"); }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら s32StartIndex を返す
        //-------------------------------------------------------------------------------
        public static int g_indexOf(StringBuilder rcSb, string rcValue, int s32StartIndex)
        {
            // Brute-force scan: at each start position the pattern is compared character by
            // character, and only a run of all rcValue.Length characters counts. For "abcab" with
            // "ab" from 1 the result is 3. An empty pattern returns the start position at once
            // when it is inside rcSb. s32StartIndex must not be negative.
            while (s32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && s32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[s32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length) { return s32StartIndex; }
                s32StartIndex++;
            }
            return -1;
        }
        public static int g_indexOf(StringBuilder rcSb, StringBuilder rcValue, int s32StartIndex)
        {
            // Same scan as the string overload, with the pattern read from a StringBuilder.
            while (s32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && s32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[s32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length) { return s32StartIndex; }
                s32StartIndex++;
            }
            return -1;
        }
        public static int g_indexOf(StringBuilder rcSb, char c8Value, int s32StartIndex)
        {
            while (s32StartIndex < rcSb.Length)
            {
                // Single-character forward search. A start at or past the end returns -1 without
                // reading rcSb.
                if (rcSb[s32StartIndex] == c8Value) { return s32StartIndex; }
                s32StartIndex++;
            }
            return -1;
        }
        public static int g_indexOf(string rcSb, char c8Value, int s32StartIndex = 0)
        {
            while (s32StartIndex < rcSb.Length)
            {
                if (rcSb[s32StartIndex] == c8Value) { return s32StartIndex; }
                s32StartIndex++;
            }
            return -1;
        }

        // 有効文字列を探す
        public static int g_indexOf_Valid(StringBuilder rcSb, int s32StartIndex)
        {
            // '!' is the first printable non-space ASCII character, so anything below it (space,
            // tab, CR, LF and other control codes) is skipped. Any code above it, including
            // non-ASCII, counts as valid. For "  \tab" from 0 the result is 3.
            char l_chBorder = '!';
            while (s32StartIndex < rcSb.Length)
            {
                if (l_chBorder <= rcSb[s32StartIndex]) { return s32StartIndex; }
                s32StartIndex++;
            }
            return -1;
        }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら trueを返し、s32StartIndex を移動させる
        //-------------------------------------------------------------------------------
        public static bool g_indexOf(StringBuilder rcSb, string rcValue, ref int rs32StartIndex)
        {
            while (rs32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && rs32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[rs32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length)
                {
                    // On success the cursor is moved past the match, not onto it. With "key=val"
                    // and "=" from 0, it returns true and the cursor becomes 4. On failure the
                    // cursor ends at rcSb.Length.
                    rs32StartIndex += l_s32Length;
                    return true;
                }
                rs32StartIndex++;
            }
            return false;
        }
        public static bool g_indexOf(StringBuilder rcSb, StringBuilder rcValue, ref int rs32StartIndex)
        {
            while (rs32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && rs32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[rs32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length)
                {
                    rs32StartIndex += l_s32Length;
                    return true;
                }
                rs32StartIndex++;
            }
            return false;
        }
        public static bool g_indexOf(StringBuilder rcSb, char c8Value, ref int rs32StartIndex)
        {
            while (rs32StartIndex < rcSb.Length)
            {
                // Unlike the pattern overloads, the cursor stays on the matching character. A
                // second call without stepping the cursor finds the same character again.
                if (rcSb[rs32StartIndex] == c8Value) { return true; }
                rs32StartIndex++;
            }
            return false;
        }

        // 有効文字列を探す
        public static bool g_indexOf_Valid(StringBuilder rcSb, ref int rs32StartIndex)
        {
            char l_chBorder = '!';
            while (rs32StartIndex < rcSb.Length)
            {
                // The cursor is left on the first valid character. If none is found, it ends at
                // rcSb.Length.
                if (l_chBorder <= rcSb[rs32StartIndex]) { return true; }
                rs32StartIndex++;
            }
            return false;
        }
        public static bool g_indexOf_Valid(string rcSb, ref int rs32StartIndex)
        {
            char l_chBorder = '!';
            while (rs32StartIndex < rcSb.Length)
            {
                // String form of the same skip, with the same cursor rules.
                if (l_chBorder <= rcSb[rs32StartIndex]) { return true; }
                rs32StartIndex++;
            }
            return false;
        }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら s32StartIndex を返す
        //-------------------------------------------------------------------------------
        public static int g_lastIndexOf(StringBuilder rcSb, string rcValue, int s32StartIndex)
        {
            // Walks the start position backward to 0 and compares forward at each one, so the
            // match begins at or before s32StartIndex. A start past the end just yields no match
            // until it comes back inside the text.
            while (0 <= s32StartIndex)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && s32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[s32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length) { return s32StartIndex; }
                s32StartIndex--;
            }
            return -1;
        }
        public static int g_lastIndexOf(StringBuilder rcSb, StringBuilder rcValue, int s32StartIndex)
        {
            while (0 <= s32StartIndex)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && s32StartIndex + i < rcSb.Length; ++i)
                {
                    if (rcSb[s32StartIndex + i] == rcValue[i]) { l_s32Length++; } else { break; }
                }
                if (l_s32Length == rcValue.Length) { return s32StartIndex; }
                s32StartIndex--;
            }
            return -1;
        }
        public static int g_lastIndexOf(StringBuilder rcSb, char c8Value, int s32StartIndex)
        {
            while (0 <= s32StartIndex)
            {
                // Reads rcSb[s32StartIndex] directly, so the start must be below rcSb.Length. For
                // "a\b\c" with '\' from 4 the result is 3.
                if (rcSb[s32StartIndex] == c8Value) { return s32StartIndex; }
                s32StartIndex--;
            }
            return -1;
        }
        public static int g_lastIndexOf(StringBuilder rcSb, char c8Value)
        {
            int l_s32ValidLength = rcSb.Length;
            while (0 < l_s32ValidLength)
            {
                // Returns the match position plus one, which is the length of the text up to and
                // including the character. For "C:\dir\file" this gives 7, where the '\' sits at
                // 6. The folder helpers below depend on this offset.
                if (rcSb[l_s32ValidLength - 1] == c8Value) { return l_s32ValidLength; }
                l_s32ValidLength--;
            }
            return (-1);
        }
        public static int g_lastIndexOf(string rcSb, char c8Value)
        {
            int l_s32ValidLength = rcSb.Length;
            while (0 < l_s32ValidLength)
            {
                // Same one-past result for a string. An empty string returns -1.
                if (rcSb[l_s32ValidLength - 1] == c8Value) { return l_s32ValidLength; }
                l_s32ValidLength--;
            }
            return (-1);
        }

        //-------------------------------------------------------------------------------
        // ==
        //-------------------------------------------------------------------------------
        public static bool g_equals(StringBuilder rcL, StringBuilder rcR)
        {
            int l_s32Length = rcL.Length;
            // Lengths are checked first, then characters compared ordinally. A null argument
            // throws when its Length is read.
            if (rcR.Length != l_s32Length) { return false; }
            for (int i = 0; i < l_s32Length; ++i)
            {
                if (rcL[i] != rcR[i]) { return false; }
            }
            return true;
        }
        public static bool g_equals(string rcL, string rcR)
        {
            int l_s32Length = rcL.Length;
            if (rcR.Length != l_s32Length) { return false; }
            for (int i = 0; i < l_s32Length; ++i)
            {
                if (rcL[i] != rcR[i]) { return false; }
            }
            return true;
        }
        public static bool g_equalLeft(string rcL, string rcR)
        {
            int l_s32Length = rcL.Length;
            for (int i = 0; i < l_s32Length; ++i)
            {
                // True when rcL is a prefix of rcR. An empty rcL always gives true; ("ab", "abc")
                // gives true and ("abc", "ab") gives false.
                if (rcR.Length <= i) { return false; }// 以上 で判定する
                if (rcL[i] != rcR[i]) { return false; }
            }
            return true;
        }
        public static bool g_equalLeft(string rcL, string rcR, ref int s32EqualLength)
        {
            s32EqualLength = 0;
            int l_s32Length = rcL.Length;
            while (s32EqualLength < l_s32Length)
            {
                // s32EqualLength reports how many leading characters matched even when the result
                // is false. ("abx", "abc") returns false with 2.
                if (rcR.Length <= s32EqualLength) { return false; }// 以上 で判定する
                if (rcL[s32EqualLength] != rcR[s32EqualLength]) { return false; }
                s32EqualLength++;
            }
            return true;
        }
        public static bool g_equalLeftLower(string rcL, string rcR, ref int s32EqualLength)
        {
            // Both sides are lowered with ToLower(), which uses the current culture. The compare
            // and the reported length then refer to the lowered copies.
            string l_cStrL = rcL.ToLower();
            string l_cStrR = rcR.ToLower();

            s32EqualLength = 0;
            int l_s32Length = l_cStrL.Length;
            while (s32EqualLength < l_s32Length)
            {
                if (l_cStrR.Length <= s32EqualLength) { return false; }// 以上 で判定する
                if (l_cStrL[s32EqualLength] != l_cStrR[s32EqualLength]) { return false; }
                s32EqualLength++;
            }
            return true;
        }

        //-------------------------------------------------------------------------------
        // s32s から s32e を 全て '\n' にする
        //-------------------------------------------------------------------------------
        public static void g_clear(StringBuilder rcSb, int s32s, int s32e)
        {
            // Overwrites the range [s32s, s32e) with '\n' instead of removing it, so the length
            // and later indices stay unchanged. If s32s is not below s32e, nothing happens.
            while (s32s < s32e)
            {
                rcSb[s32s] = '\n';
                s32s++;
            }
        }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら s32StartIndex + 1 を返す
        //-------------------------------------------------------------------------------
        public static int g_copyFindChar(out StringBuilder rcOut, StringBuilder rcSb, char c8Value, int s32StartIndex)
        {
            rcOut = new StringBuilder(rcSb.Length);
            while (s32StartIndex < rcSb.Length)
            {
                // The characters before the delimiter go into rcOut, and the return value is the
                // index just after the delimiter, so the caller can continue there. For "a,b" with
                // ',' from 0, rcOut is "a" and 2 is returned. When there is no delimiter the
                // result is -1, but rcOut still holds the copied remainder.
                if (rcSb[s32StartIndex] == c8Value) { return s32StartIndex + 1; }
                rcOut.Append(rcSb[s32StartIndex]);
                s32StartIndex++;
            }
            return -1;
        }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら rcOut を返し、s32StartIndex を移動させる
        //-------------------------------------------------------------------------------
        public static StringBuilder g_copyFindChar(StringBuilder rcSb, char c8Value, ref int rs32StartIndex)
        {
            StringBuilder l_rcOut = new StringBuilder(rcSb.Length);
            while (rs32StartIndex < rcSb.Length)
            {
                // The cursor stops on the delimiter, not past it, so the caller must step over it.
                // If there is no delimiter, the rest is returned and the cursor equals
                // rcSb.Length, which is how the two cases can be told apart.
                if (rcSb[rs32StartIndex] == c8Value)
                {
                    break;
                }
                l_rcOut.Append(rcSb[rs32StartIndex]);
                rs32StartIndex++;
            }
            return l_rcOut;
        }

        public static StringBuilder g_copyFindChar(StringBuilder rcSb, StringBuilder rcValue, ref int rs32StartIndex)
        {
            StringBuilder l_rcOut = new StringBuilder(rcSb.Length);
            while (rs32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && rs32StartIndex + i < rcSb.Length; ++i)
                {
                    // Each start position that fails the pattern check appends exactly one
                    // character, so everything before the match is collected. For "name::val" with
                    // "::" from 0 the result is "name" and the cursor ends at 6, past the match.
                    // If there is no match the result is empty and the cursor is at the end.
                    if (rcSb[rs32StartIndex + i] == rcValue[i])
                    {
                        l_s32Length++;
                    }
                    else
                    {
                        l_rcOut.Append(rcSb[rs32StartIndex]);
                        break;
                    }
                }
                if (l_s32Length == rcValue.Length)
                {
                    rs32StartIndex += l_s32Length;
                    return l_rcOut;
                }
                rs32StartIndex++;
            }
            l_rcOut.Clear();    // 見つからなかったら空を返す
            return l_rcOut;
        }

        public static string g_copyFindChar(string rcSb, char c8Value, ref int rs32StartIndex)
        {
            string l_rcOut = "";
            while (rs32StartIndex < rcSb.Length)
            {
                // String form of the StringBuilder delimiter copy. The cursor rules are the same,
                // and the result is built by concatenation.
                if (rcSb[rs32StartIndex] == c8Value)
                {
                    break;
                }
                l_rcOut += rcSb[rs32StartIndex];
                rs32StartIndex++;
            }
            return l_rcOut;
        }

        public static string g_copyFindChar(string rcSb, string rcValue, ref int rs32StartIndex)
        {
            string l_rcOut = "";
            while (rs32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && rs32StartIndex + i < rcSb.Length; ++i)
                {
                    // String form of the pattern copy. The cursor moves past the match, and an
                    // empty string is returned when there is no match.
                    if (rcSb[rs32StartIndex + i] == rcValue[i])
                    {
                        l_s32Length++;
                    }
                    else
                    {
                        l_rcOut += rcSb[rs32StartIndex];
                        break;
                    }
                }
                if (l_s32Length == rcValue.Length)
                {
                    rs32StartIndex += l_s32Length;
                    return l_rcOut;
                }
                rs32StartIndex++;
            }
            l_rcOut = "";       // 見つからなかったら空を返す
            return l_rcOut;
        }

        //-------------------------------------------------------------------------------
        // s32StartIndex目から探し、見つかったら rcOut を返す
        //-------------------------------------------------------------------------------
        public static string g_copyFindChar(string rcSb, char c8Value, int s32StartIndex = 0)
        {
            string l_rcOut = "";
            while (s32StartIndex < rcSb.Length)
            {
                // Returns the text from the start up to the delimiter, or the whole rest when
                // there is none, so a found and a missing delimiter cannot be told apart here. For
                // "C:\x" with ':' the result is "C".
                if (rcSb[s32StartIndex] == c8Value) { break; }
                l_rcOut += rcSb[s32StartIndex];
                s32StartIndex++;
            }
            return l_rcOut;
        }
        public static string g_copyFindChar(string rcSb, string rcValue, int s32StartIndex)
        {
            string l_rcOut = "";
            while (s32StartIndex < rcSb.Length)
            {
                int l_s32Length = 0;
                for (int i = 0; i < rcValue.Length && s32StartIndex + i < rcSb.Length; ++i)
                {
                    // The start index is a copy, so the caller sees no cursor movement. An empty
                    // result means either no match or a match right at the start.
                    if (rcSb[s32StartIndex + i] == rcValue[i])
                    {
                        l_s32Length++;
                    }
                    else
                    {
                        l_rcOut += rcSb[s32StartIndex];
                        break;
                    }
                }
                if (l_s32Length == rcValue.Length)
                {
                    s32StartIndex += l_s32Length;
                    return l_rcOut;
                }
                s32StartIndex++;
            }
            l_rcOut = "";       // 見つからなかったら空を返す
            return l_rcOut;
        }

        public static StringBuilder g_copyFindEnd(StringBuilder rcSb, ref int rs32StartIndex)
        {
            StringBuilder l_rcOut = new StringBuilder(rcSb.Length);
            // Copies everything from the cursor to the end and parks the cursor at rcSb.Length.
            // Append throws ArgumentOutOfRangeException unless 0 <= cursor <= Length.
            l_rcOut.Append(rcSb.ToString(), rs32StartIndex, rcSb.Length - rs32StartIndex);
            rs32StartIndex = rcSb.Length;
            return l_rcOut;
        }

        public static StringBuilder g_copyFindChar_Valid(StringBuilder rcSb, ref int rs32StartIndex)
        {
            char l_chBorder = '!';
            StringBuilder l_rcOut = new StringBuilder(rcSb.Length);
            while (rs32StartIndex < rcSb.Length)
            {
                // Reads one token: characters are copied while they are valid, and the first space
                // or control code stops the copy with the cursor left on it. With g_indexOf_Valid
                // skipping blanks first, " ab cd" gives "ab" with the cursor at 3.
                if (rcSb[rs32StartIndex] < l_chBorder) { break; }
                l_rcOut.Append(rcSb[rs32StartIndex]);
                rs32StartIndex++;
            }
            return l_rcOut;
        }

        //-------------------------------------------------------------------------------
        // フォルダ名とファイル名に分離する(1フォルダ分左へ返す)
        //-------------------------------------------------------------------------------
        public static int g_copyFolderName(out StringBuilder rcOut, StringBuilder rcSb)
        {
            rcOut = new StringBuilder(rcSb.Length);
            // Because g_lastIndexOf returns one past the separator, the copy keeps the separator.
            // "C:\dir\file.txt" yields "C:\dir\", and 7 is returned, which is also where the file
            // name begins. In "a\b/c" the '\' wins, giving "a\".
            int l_s32Index = g_lastIndexOf(rcSb, '\\');
            if (l_s32Index < 0)
            {
                l_s32Index = g_lastIndexOf(rcSb, '/');
                if (l_s32Index < 0) { return -1; }
            }
            for (int i = 0; i < l_s32Index; ++i)
            {
                rcOut.Append(rcSb[i]);
            }
            return l_s32Index;
        }
        public static int g_copyFolderName(out string rcOut, string rcSb)
        {
            rcOut = "";
            int l_s32Index = g_lastIndexOf(rcSb, '\\');
            if (l_s32Index < 0)
            {
                l_s32Index = g_lastIndexOf(rcSb, '/');
                if (l_s32Index < 0) { return -1; }
            }
            for (int i = 0; i < l_s32Index; ++i)
            {
                rcOut += rcSb[i];
            }
            return l_s32Index;
        }
        /// <summary>
        /// Same split, but a text with no separator gives null, while the other overloads return -1
        /// with an empty output.
        /// </summary>
        public static string g_copyFolderName(string rcSb)
        {
            string l_rcOut = "";
            int l_s32Index = g_lastIndexOf(rcSb, '\\');
            if (l_s32Index < 0)
            {
                l_s32Index = g_lastIndexOf(rcSb, '/');
                if (l_s32Index < 0) { return null; }
            }
            for (int i = 0; i < l_s32Index; ++i)
            {
                l_rcOut += rcSb[i];
            }
            return l_rcOut;
        }

        // フォルダン名の -1個
        public static string g_copyFolderName_m1(string rcSb)
        {
            // Drops a single trailing '\' or '/' if present. rcSb must not be empty, since its
            // last character is read.
            if (rcSb[rcSb.Length - 1] != '\\' && rcSb[rcSb.Length - 1] != '/') { return rcSb; }
            return rcSb.Substring(0, rcSb.Length - 1);
        }
        // 最後の右のフォルダ名
        public static string g_copyLastRightFolderName(string rcSb)
        {
            string l_rcSb = g_copyFolderName_m1(rcSb);
            // When no separator remains, LastIndexOfAny gives -1 and the +1 makes it 0, so the
            // whole text is returned. "C:\a\b\" yields "b", and "name" stays "name".
            return l_rcSb.Substring(l_rcSb.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        //-------------------------------------------------------------------------------
        // 1つの sla( 'スラッシュ' か '\') を削除
        //-------------------------------------------------------------------------------
        public static string g_cutLastFolderSlash(string rcSb)
        {
            string l_rcOut = "";
            int l_s32Index = g_lastIndexOf(rcSb, '\\');
            if (l_s32Index < 0)
            {
                l_s32Index = g_lastIndexOf(rcSb, '/');
                if (l_s32Index < 0) { return rcSb; }
            }
            // With the one-past index, equality with the length means the separator is the last
            // character. Any other case returns the text unchanged. A trailing '/' is only checked
            // when the text has no '\', so "a\b/" is returned as is.
            if (rcSb.Length != l_s32Index) { return rcSb; }
            // Step back from the one-past index to the separator itself, so the loop copies
            // everything before it. "C:\dir\" (length 7) becomes "C:\dir".
            l_s32Index--;
            for (int i = 0; i < l_s32Index; ++i)
            {
                l_rcOut += rcSb[i];
            }

            return l_rcOut;
        }

        // 2byte文字か調べる
        public static bool g_isZenkaku(string rcString)
        {
            int l_s32Len = rcString.Length;
            // True as soon as one character has a code above '~' (0x7E). That covers every
            // non-ASCII character and also DEL. An empty string gives false.
            for (int i = 0; i < l_s32Len; ++i) { if ('~' < rcString[i]) { return true; } }
            return false;
        }
    }
}
