/*
 * Checks that bound text is a whole number within the inclusive MinValue to MaxValue range, and
 * returns a localized reason on failure.
 */
namespace RoboTools.View
{
    using RoboTools.Languages;
    using System.Windows.Controls;
    using System.Globalization;
   
    public class IntRangeValidationRule : ValidationRule
    {
        private int minValue;
        private int maxValue;

        public int MinValue { get { return minValue; } set { minValue = value; } }
        public int MaxValue { get { return maxValue; } set { maxValue = value; } }

        public  override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int iValue;
            string message = string.Format(Lang.sRange, MinValue, MaxValue);

            // Unlike the double rule, empty text fails here, and the message carries no parse
            // detail. With a range of 1 to 5, "7" parses but fails the upper bound.
            if (!int.TryParse(value.ToString(), out iValue))
            {
                return new ValidationResult(false, Lang.sNotNumber);
            }
            if (iValue < MinValue)
            {
                return new ValidationResult(false, Lang.sTooSmall + ": " + message);
            }

            if (iValue > MaxValue)
            {
                return new ValidationResult(false, Lang.sTooBig + ": " + message);
            }
            return ValidationResult.ValidResult;


        }
    }
}
