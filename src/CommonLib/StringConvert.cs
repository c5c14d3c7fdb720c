/*
 * Converts Japanese text for ASCII use: HiraToRoman spells hiragana in Latin letters, and
 * ZenkakuToHankaku folds full-width letters, digits and listed symbols to ASCII. HiraToRoman
 * builds each syllable from two lookup strings and a small table of spelling overrides. Both
 * methods walk the input one character at a time and copy any character they do not recognise
 * unchanged. HiraToRoman carries one flag between iterations so that a small っ can double the
 * consonant of the kana after it. It may also consume two characters in one step for contracted
 * sounds. The two methods share no state.
 */
using System;

namespace CommonLib
{
    public static class StringConvert
    {
        const string hiraTable = "あいうえおか" +
            "きくけこさしすせそたちつてとなにぬ" +
            "ねのはひふへほまみむめもやいゆえよ" +
            "らりるれろわいうえをんー\u3000\u3000\u3000がぎ" +
            "ぐげござじずぜぞだぢづでどばびぶべ" +
            "ぼぱぴぷぺぽぁぃぅぇぉゃぃゅぇょっ";
        const string boinTable = "aiueo";
        /// <summary>
        /// Consonant for each table row from 1 upward, indexed by row - 1, from k for row 1 to y
        /// for row 17. The x entry makes the small vowels come out as, for example, ぁ → "xa".
        /// </summary>
        const string siinTable = "kstnhmyrwngzdbpxy";
        public static string HiraToRoman(string str)
        {
            // Spelling overrides indexed [row - 1, vowel] for syllables the plain consonant+vowel
            // rule would spell differently; a null entry means the rule applies. 91 / 5 gives 18
            // rows.
            string[,] replaceTable = new string[hiraTable.Length / 5, 6];
            replaceTable[1, 1] = "shi";
            replaceTable[2, 1] = "chi";
            replaceTable[2, 2] = "tsu";
            // ん and ー fall in the row whose consonant is n, so both need overrides to avoid
            // becoming "na" and "ni".
            replaceTable[9, 0] = "n";
            replaceTable[9, 1] = "-";
            replaceTable[11, 1] = "ji";

            string result = "";
            // Set when a small っ was just read and its output deferred; the next kana doubles its
            // first letter and clears the flag.
            bool xtu = false;
            // Null input throws on str.Length; empty input returns "".
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                bool hasNext = i + 1 < str.Length;
                string cResult = "";

                // -1 for anything not in the table, such as katakana, ASCII or punctuation, which
                // passes through as-is.
                int tableIndex = hiraTable.IndexOf(c);
                if (tableIndex == -1)
                {
                    cResult = c.ToString();
                }
                else
                {
                    // Row minus one, so bare vowels at indices 0-4 give -1 and no consonant.
                    // Example: き at index 6 gives consonant 0 ('k') and vowel 1 ('i').
                    int tableIndexOfSiin = (int)Math.Floor((float)tableIndex / 5) - 1;
                    int tableIndexOfBoin = tableIndex % 5;
                    // Stays -1 at the end of the string, so the branches below never treat a
                    // missing next character as kana.
                    int tableIndexOfNext = -1;
                    char nextChar = '\0';
                    if (hasNext)
                    {
                        nextChar = str[i + 1];
                        tableIndexOfNext = hiraTable.IndexOf(nextChar);
                    }
                    // Contracted sound: only ゃ, ゅ and ょ (85, 87, 89) can match, because IndexOf
                    // finds the row-16 ぃ and ぇ first. Example: きょ gives next 4 and "kyo". This
                    // branch reads the consonant straight from siinTable and not from
                    // replaceTable, so しゃ gives "sya".
                    if (tableIndexOfNext >= hiraTable.IndexOf("ゃ") && tableIndexOfNext <= hiraTable.IndexOf("ょ"))
                    {
                        int next = tableIndexOfNext % 5;
                        cResult = (xtu) ? siinTable[tableIndexOfSiin].ToString() : "";
                        if (siinTable[tableIndexOfSiin] == 'z')
                        {
                            // Heads from the ざ row drop the y, so じゃ gives "ja".
                            cResult += "j" + boinTable[next];
                        }
                        else
                        {
                            cResult += siinTable[tableIndexOfSiin] + "y" + boinTable[next];
                        }
                        // Skips the small kana already spelled here.
                        i++;
                        xtu = false;
                    }
                    else if (c == 'っ')
                    {
                        // Defers only when the next character is a kana past the vowel row and not
                        // another っ. Example: in きって, っ sees て (index 18) and sets the flag, then
                        // て gives "tte", for "kitte". At the end of the string, before a vowel or
                        // before a non-kana, っ is spelled "xtu" on its own.
                        if (tableIndexOfNext >= 5 && nextChar != 'っ')
                        {
                            xtu = true;
                        }
                        else
                        {
                            cResult = "xtu";
                        }
                    }
                    else
                    {
                        if (tableIndexOfSiin > -1 && replaceTable[tableIndexOfSiin, tableIndexOfBoin] != null)
                        {
                            cResult = replaceTable[tableIndexOfSiin, tableIndexOfBoin];
                            if (xtu)
                            {
                                // Doubles the override's first letter: っし gives "sshi" and っち
                                // gives "cchi".
                                cResult = cResult[0] + cResult;
                            }
                        }
                        else
                        {
                            if (tableIndexOfSiin > -1)
                            {
                                // Example: after っ, か gives "kka". A bare vowel skips this step
                                // and yields only its vowel letter.
                                cResult = ((xtu) ? siinTable[tableIndexOfSiin].ToString() : "") + siinTable[tableIndexOfSiin];
                            }
                            cResult += boinTable[tableIndexOfBoin];
                        }
                        xtu = false;
                    }
                }
                result += cResult;
            }
            return result;
        }

        /// <summary>
        /// Maps each full-width Latin letter, upper or lower case, to lowercase ASCII, each
        /// full-width digit to its ASCII digit, and the listed full-width symbols to ASCII. Any
        /// other character, including ASCII already, is copied unchanged. Example: "ＡＢｃ１" gives
        /// "abc1".
        /// </summary>
        public static string ZenkakuToHankaku(string src)
        {
            string dest = "";
            foreach (char c in src)
            {
                char c2;
                switch (c)
                {
                    // Both cases fold to the same lowercase letter, so case is not preserved.
                    case 'Ａ':
                    case 'ａ':
                        c2 = 'a';
                        break;
                    case 'Ｂ':
                    case 'ｂ':
                        c2 = 'b';
                        break;
                    case 'Ｃ':
                    case 'ｃ':
                        c2 = 'c';
                        break;
                    case 'Ｄ':
                    case 'ｄ':
                        c2 = 'd';
                        break;
                    case 'Ｅ':
                    case 'ｅ':
                        c2 = 'e';
                        break;
                    case 'Ｆ':
                    case 'ｆ':
                        c2 = 'f';
                        break;
                    case 'Ｇ':
                    case 'ｇ':
                        c2 = 'g';
                        break;
                    case 'Ｈ':
                    case 'ｈ':
                        c2 = 'h';
                        break;
                    case 'Ｉ':
                    case 'ｉ':
                        c2 = 'i';
                        break;
                    case 'Ｊ':
                    case 'ｊ':
                        c2 = 'j';
                        break;
                    case 'Ｋ':
                    case 'ｋ':
                        c2 = 'k';
                        break;
                    case 'Ｌ':
                    case 'ｌ':
                        c2 = 'l';
                        break;
                    case 'Ｍ':
                    case 'ｍ':
                        c2 = 'm';
                        break;
                    case 'Ｎ':
                    case 'ｎ':
                        c2 = 'n';
                        break;
                    case 'Ｏ':
                    case 'ｏ':
                        c2 = 'o';
                        break;
                    case 'Ｐ':
                    case 'ｐ':
                        c2 = 'p';
                        break;
                    case 'Ｑ':
                    case 'ｑ':
                        c2 = 'q';
                        break;
                    case 'Ｒ':
                    case 'ｒ':
                        c2 = 'r';
                        break;
                    case 'Ｓ':
                    case 'ｓ':
                        c2 = 's';
                        break;
                    case 'Ｔ':
                    case 'ｔ':
                        c2 = 't';
                        break;
                    case 'Ｕ':
                    case 'ｕ':
                        c2 = 'u';
                        break;
                    case 'Ｖ':
                    case 'ｖ':
                        c2 = 'v';
                        break;
                    case 'Ｗ':
                    case 'ｗ':
                        c2 = 'w';
                        break;
                    case 'Ｘ':
                    case 'ｘ':
                        c2 = 'x';
                        break;
                    case 'Ｙ':
                    case 'ｙ':
                        c2 = 'y';
                        break;
                    case 'Ｚ':
                    case 'ｚ':
                        c2 = 'z';
                        break;
                    case '０':
                        c2 = '0';
                        break;
                    case '１':
                        c2 = '1';
                        break;
                    case '２':
                        c2 = '2';
                        break;
                    case '３':
                        c2 = '3';
                        break;
                    case '４':
                        c2 = '4';
                        break;
                    case '５':
                        c2 = '5';
                        break;
                    case '６':
                        c2 = '6';
                        break;
                    case '７':
                        c2 = '7';
                        break;
                    case '８':
                        c2 = '8';
                        break;
                    case '９':
                        c2 = '9';
                        break;
                    case '！':
                        c2 = '!';
                        break;
                    case '＃':
                        c2 = '#';
                        break;
                    case '＄':
                        c2 = '$';
                        break;
                    case '％':
                        c2 = '%';
                        break;
                    case '＆':
                        c2 = '&';
                        break;
                    case '（':
                        c2 = '(';
                        break;
                    case '）':
                        c2 = ')';
                        break;
                    case '＝':
                        c2 = '=';
                        break;
                    case '～':
                        c2 = '~';
                        break;
                    case '｜':
                        c2 = '|';
                        break;
                    case '｛':
                        c2 = '{';
                        break;
                    case '＋':
                        c2 = '+';
                        break;
                    case '＊':
                        c2 = '*';
                        break;
                    case '｝':
                        c2 = '}';
                        break;
                    case '＜':
                        c2 = '<';
                        break;
                    case '＞':
                        c2 = '>';
                        break;
                    case '？':
                        c2 = '?';
                        break;
                    case '＿':
                        c2 = '_';
                        break;
                    // The full-width yen sign maps to a backslash.
                    case '￥':
                        c2 = '\\';
                        break;
                    case '＾':
                        c2 = '^';
                        break;
                    // Curly quotes map by shape: ‘ to a backtick, ” to a double quote and ’ to an
                    // apostrophe.
                    case '‘':
                        c2 = '`';
                        break;
                    case '＠':
                        c2 = '@';
                        break;
                    case '／':
                        c2 = '/';
                        break;
                    case '”':
                        c2 = '"';
                        break;
                    case '’':
                        c2 = '\'';
                        break;
                    case '－':
                        c2 = '-';
                        break;
                    // Unlisted characters, such as the full-width comma or period, pass through
                    // unchanged.
                    default:
                        c2 = c;
                        break;
                }
                dest += c2;
            }
            return dest;
        }
    }
}
