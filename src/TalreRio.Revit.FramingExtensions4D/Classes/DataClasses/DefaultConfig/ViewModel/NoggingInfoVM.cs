/*
 * Carries a nogging's tag, group, stud type, display name and position index. It turns an index
 * into a Roman-numeral suffix by greedy subtraction over two tables of values and numerals.
 */
using TalreRio.Revit.FramingExtensions4D.Classes.Mark;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        /// <summary>
        /// Paired by position with RomanNumerals and sorted from largest down. The subtractive
        /// pairs such as 900 and 4 are included so the greedy loop writes 4 as IV rather than IIII.
        /// </summary>
        private static readonly int[] RomanValues = [1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1];
        private static readonly string[] RomanNumerals = ["M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I"];

        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// " II" for the second nogging (index 1), " III" for the third; nothing for the first.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return "";
            }
            // The index is zero-based, so index 3 becomes 4. The loop skips 1000 down to 5, then
            // takes 4 once, giving " IV". The leading space separates the suffix from the name.
            var number = index + 1;
            var roman = " ";
            for (int i = 0; i < RomanValues.Length; i++)
            {
                while (number >= RomanValues[i])
                {
                    roman += RomanNumerals[i];
                    number -= RomanValues[i];
                }
            }
            return roman;
        }
    }
}
