// Replaces SubSonic 2's SubSonic.Sugar.Strings: ToWords and ToProper.
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SubSonic.Sugar
{
    public static class Strings
    {
        /// <summary>Splits a name such as "AiredOn" or "Aired_On" into its words.</summary>
        public static string[] ToWords(string sourceString) =>
            Regex.Matches(sourceString ?? "", @"[A-Z]+(?![a-z])|[A-Z]?[a-z]+|\d+").Cast<Match>().Select(m => m.Value).ToArray();

        /// <summary>Capitalises the first letter of each word.</summary>
        public static string ToProper(string sourceString) =>
            CultureInfo.CurrentCulture.TextInfo.ToTitleCase((sourceString ?? "").ToLower());
    }
}
