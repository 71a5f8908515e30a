namespace Jalvavik.Core.Extensions
{
    /// <summary>Extensions of <see cref="string"/></summary>
    public static class StringExtensions
    {
        /// <summary>True when the string holds more than white space</summary>
        public static bool IsValidStr(this string? value) => !string.IsNullOrWhiteSpace(value);
    }
}
