/*
 * Checks that text entered in a WPF binding is a number within the inclusive range set by MinValue
 * and MaxValue. Validate parses the text, then checks the lower bound before the upper bound, and
 * each failure returns a localized message that includes the range.
 */
namespace RoboTools.View
{

    using RoboTools.Languages;
    using System;
    using System.Windows.Controls;
    using System.Globalization;

    public class DoubleRangeValidationRule : ValidationRule
    {
        private double minValue;
        private double maxValue;

        public double MinValue { get { return minValue; } set { minValue = value; } }
        public double MaxValue { get { return maxValue; } set { maxValue = value; } }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double doubleValue = 0;
            string message = string.Format(Lang.sRange, MinValue, MaxValue);
            try
            {
                // Empty text skips parsing and is checked as 0, so it passes when 0 lies in the
                // range. A null or non-string value throws here and ends up in the catch as "not a
                // number".
                if (((string)value).Length > 0)
                {
                    doubleValue = double.Parse(value.ToString());
                }
            }
            catch (Exception exception)
            {
                return new ValidationResult(false, Lang.sNotNumber + ": " + exception.Message);
            }
            if (doubleValue < MinValue)
            {
                return new ValidationResult(false, Lang.sTooSmall + ": " + message);
            }

            if (doubleValue > MaxValue)
            {
                
                return new ValidationResult(false, Lang.sTooBig + ": " + message);
            }
            return ValidationResult.ValidResult;


        }
    }
}
