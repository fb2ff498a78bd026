/*
 * Provides string helpers for null and blank checks, splitting and joining, XML deserialization,
 * reading a file under the application directory, full-width to half-width conversion, BZip2 and
 * GZip compression to Base64 text, and fen/yuan amount conversion. The split helpers share
 * SplitToList. Each compress method pairs with the decompress method of the same format, which
 * reverses its Base64 and UTF-8 steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.BZip2;
using System.Security.Cryptography;
using Bravitor.Uilitity.Extensions.Converts;

namespace Bravitor.Uilitity.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);

        public static bool IsNotNullOrWhiteSpace(this string str) => !string.IsNullOrWhiteSpace(str);

        public static bool IsNullOrEmpty(this string str) => string.IsNullOrEmpty(str);

        public static bool IsNotNullOrEmpty(this string str) => !string.IsNullOrEmpty(str);

        /// <summary>
        /// Null array elements are concatenated as empty strings.
        /// </summary>
        public static string ToConcat(this string[] str) =>string.Concat(str);

        public static long ToLongID(this Guid guid) 
        {
            // Only the first 8 of the 16 Guid bytes are read, so Guids that share those bytes give
            // the same long.
            byte[] bytes = guid.ToByteArray();
            return BitConverter.ToInt64(bytes,0);
        }

        /// <summary>
        /// Uses ordinal comparison; a null str throws, while a null compareStr just returns false.
        /// </summary>
        public static bool EqualsIgnoreCase(this string str, string compareStr) => str.Equals(compareStr, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// 指定分隔符切割
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitStr"></param>
        /// <returns></returns>
        public static List<string> SplitToList(this string str, string splitStr)
        {
            // Null, empty or whitespace-only input yields an empty list rather than a one-item
            // list, and a null splitStr is passed on as an empty separator.
            if (str.IsNullOrWhiteSpace()) return new List<string>();

            return str.Split(splitStr ?? "").ToList();
        }

        /// <summary>
        /// 指定分隔符获取第一个
        /// </summary>
        public static string GetSplitFirst(this string str, string splitStr)
        {
            var strList = str.SplitToList(splitStr);
            // "a/b/c" with "/" gives "a" here and "c" from GetSplitLast; blank input gives null
            // from both.
            return strList.FirstOrDefault();
        }

        /// <summary>
        /// 指定分隔符获取最后一个
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitStr"></param>
        /// <returns></returns>
        public static string GetSplitLast(this string str, string splitStr)
        {
            var strList = str.SplitToList(splitStr);
            return strList.LastOrDefault();
        }

        /// <summary>
        /// 指定分隔符连接
        /// </summary>
        /// <param name="strList"></param>
        /// <param name="joinStr"></param>
        /// <returns></returns>
        public static string Join(this List<string> strList, string joinStr)
        {
            // A null or empty list returns an empty string, and a null joinStr joins the items
            // with nothing between them.
            if (strList.IsEmpty())
            {
                return string.Empty;
            }            
            return string.Join(joinStr ?? "", strList);
        }

        /// <summary>
        /// 从xml字符串转换成bean对象
        /// </summary>
        /// <param name="s">转换的字符串，xml格式</param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static T XmlDeserialize<T>(this string s, Encoding encoding)
        {
            if (string.IsNullOrEmpty(s)) throw new ArgumentNullException("s");
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            // The text is encoded with the given encoding and read back with the same one, so
            // characters survive the round trip before XmlSerializer parses it.
            using (MemoryStream memoryStream = new MemoryStream(encoding.GetBytes(s)))
            {
                using (StreamReader streamReader = new StreamReader(memoryStream, encoding))
                {
                    return (T) xmlSerializer.Deserialize(streamReader);
                }
            }
        }

        /// <summary>
        /// 转换为空
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToStringEmpty(this string str)
        {
            if (str.IsNullOrWhiteSpace())
            {
                return string.Empty;
            }
            // Non-blank text comes back trimmed; blank or null text becomes an empty string.
            return str.Trim();
        }

        /// <summary>
        /// 获取文件内容
        /// </summary>
        public static async Task<string> GetFileContent(this string fileName, bool replaceEmpty = false)
        {
            try
            {
                var content = string.Empty;
                // fileName is resolved against the application's base directory, not the current
                // directory; a missing file throws, and the exception is rethrown.
                string filePath = Path.Combine(AppContext.BaseDirectory, fileName);
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    if (fs != null && fs.CanRead)
                    {
                        // The buffer is sized to the whole file, and the bytes are decoded as
                        // UTF-8.
                        byte[] buffer = new byte[fs.Length];
                        await fs.ReadAsync(buffer, 0, buffer.Length);
                        content = System.Text.Encoding.UTF8.GetString(buffer);

                        //因为读取文件时会有\r\n内容，需要替来，不然会导致数据异常
                        if (replaceEmpty)
                        {
                            if (content.IsNotNullOrWhiteSpace())
                            {
                                // Only CRLF pairs and plain spaces are removed; lone line feeds
                                // and tabs stay.
                                content = content.Replace("\r\n", "").Replace(" ", "");
                            }
                        }
                    }
                }
                return content;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToDBC(this string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // 12288 is the full-width space, which is mapped to an ASCII space.
                if (c[i] == 12288)
                {
                    c[i] = ' ';
                    continue;
                }
                // Full-width characters 65281 to 65374 sit 65248 above their ASCII forms, so
                // full-width 'Ａ' (65313) becomes 'A' (65).
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 使用bzip压缩字符串
        /// </summary>
        public static string BZipCompress(this string text)
        {
            // Null or empty input gives an empty string, and BZipDeCompress maps empty back to
            // empty, so the pair round-trips.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (var originStream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                using (var bz2Stream = new MemoryStream())
                {
                    // Level 5 sets the block size. The true argument makes the library close the
                    // streams, and ToArray still works on a closed MemoryStream.
                    BZip2.Compress(originStream, bz2Stream, true, 5);
                    return Convert.ToBase64String(bz2Stream.ToArray());
                }
            }
        }

        /// <summary>
        ///  使用bzip解压字符串
        /// </summary>
        /// <param name="zipText"></param>
        /// <returns></returns>
        public static string BZipDeCompress(this string zipText)
        {
            if (string.IsNullOrEmpty(zipText))
            {
                return string.Empty;
            }
            // The input must be Base64 text from BZipCompress; other text throws FormatException.
            using (var originStream = new MemoryStream(Convert.FromBase64String(zipText)))
            {
                using (var bz2Stream = new MemoryStream())
                {
                    BZip2.Decompress(originStream, bz2Stream, false);
                    return Encoding.UTF8.GetString(bz2Stream.ToArray());
                }
            }
        }

        /// <summary>
        /// Gzip压缩字符串
        /// </summary>
        public static string GZipCompress(this string text)
        {
            // Null text throws here, unlike in the BZip2 pair.
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen is true so ms stays readable after the GZip stream is disposed. That
                // disposal writes the final compressed block, which is why ToArray comes after the
                // inner using.
                using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 使用GZip解压字符串
        /// </summary>
        /// <returns></returns>
        public static string GZipDecompress(this string compressedText)
        {
            var bytes = Convert.FromBase64String(compressedText);

            using (var mss = new MemoryStream(bytes))
            {
                using (var zip = new GZipStream(mss, CompressionMode.Decompress))
                {
                    // StreamReader decodes as UTF-8 by default, matching the encoding GZipCompress
                    // used.
                    using (var sr = new StreamReader(zip))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// 分转元，金额转换使用
        /// </summary>
        /// <param name="fen"></param>
        /// <returns></returns>
        public static string FenToYuan(this string fen)
        {
            // Parses with the current culture; "1234" becomes 12.34.
            decimal fenAmount = Convert.ToDecimal(fen);
            return (fenAmount / 100).ToString();
        }

        /// <summary>
        /// 元转分
        /// </summary>
        /// <param name="yuanStr"></param>
        /// <returns></returns>
        public static int YuanToFen(this string yuanStr)
        {
            decimal yuan = Convert.ToDecimal(yuanStr);
            // "12.34" becomes 1234. Convert.ToInt32 rounds fractions of a fen to the nearest
            // integer, with halves going to even, so 12.345 gives 1234 and 12.355 gives 1236;
            // amounts beyond the Int32 range throw.
            decimal fen = yuan * 100;
            return Convert.ToInt32(fen);
        }


        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ConvertFullWidthToHalfWidth(this string input)
        {
            // Uses the same mapping as ToDBC but builds the result in a StringBuilder; a null
            // input throws in both methods.
            StringBuilder sb = new StringBuilder(input.Length);

            foreach (char c in input)
            {
                if (c == 12288) // 全角空格
                {
                    sb.Append(' ');
                }
                else if (c >= 65281 && c <= 65374) // 全角区域字符
                {
                    sb.Append((char)(c - 65248));
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
