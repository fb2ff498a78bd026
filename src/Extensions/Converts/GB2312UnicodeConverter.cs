using System.Text.RegularExpressions;
namespace Bravitor.Uilitity.Extensions.Converts;
public static class GB2312UnicodeConverter
{
    /// <summary>
    /// 把中文字符串，转Unicode字符
    /// </summary>
    /// <param name="str">欲转换的字符串</param>
    /// <returns>Unicode编码后的字符串</returns>
    public static string ToUnicode(this string str)
    {
        // UTF-16 little-endian, so each char is two bytes with the low byte first; surrogate pairs
        // become two escapes.
        byte[] bts = System.Text.Encoding.Unicode.GetBytes(str);
        string r = "";

        for (int i = 0; i < bts.Length; i += 2)
        {
            r += "\\u" + bts[i + 1].ToString("x").PadLeft(2, '0') + bts[i].ToString("x").PadLeft(2, '0');
        }

        return r;
    }

    /// <summary>
    /// 把Unicode字符，专中文字符串
    /// </summary>
    /// <param name="str">欲转换的字符串</param>
    /// <returns>乱码被转换后的字符串</returns>
    public static string ToGB2312(this string str)
    {
        string s = "";

        // Text outside the escapes is dropped. \w also matches non-hex characters, and int.Parse
        // throws FormatException on them.
        MatchCollection mc = Regex.Matches(str, @"\\u([\w]{2})([\w]{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        byte[] bts = new byte[2];

        foreach (Match ma in mc)
        {
            // Group 2 holds the low byte, which goes first to match little-endian Unicode.
            bts[0] = (byte)int.Parse(ma.Groups[2].Value, System.Globalization.NumberStyles.HexNumber);
            bts[1] = (byte)int.Parse(ma.Groups[1].Value, System.Globalization.NumberStyles.HexNumber);

            // Appended as a char, so the two halves of a surrogate pair join again.
            s += (char)(bts[1] << 8 | bts[0]);
        }

        return s;
    }
}
