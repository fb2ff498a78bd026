/*
 * Maps a bool to caller-given text or to fixed Chinese enable/disable labels.
 */
namespace Bravitor.Uilitity.Extensions
{
    public static class BoolExtensions
    {
        public static string ToString(this bool bl, string trueText, string falseText) => bl ? trueText : falseText;

        public static string ToEnableString(this bool bl) => bl ? "启用" : "禁用";
    }
}
