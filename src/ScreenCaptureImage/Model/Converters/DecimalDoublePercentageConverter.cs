/*
 * Scales between a double fraction and a decimal percentage, so 0.25 becomes 25m and 25m becomes
 * 0.25; the base class's object Convert picks the direction by the argument's type. The private
 * constructor leaves GetInstance as the only source of the shared instance.
 */
using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Convert a decimal number to a 0-100 percentage.
    /// </summary>
    public class DecimalDoublePercentageConverter:AbstractBindingConverter<double, decimal> {
        private static DecimalDoublePercentageConverter uniqueInstance;

        private DecimalDoublePercentageConverter() {
        }

        protected override decimal Convert(double o) {
            return System.Convert.ToDecimal(o) * 100;
        }

        protected override double Convert(decimal o) {
            return System.Convert.ToDouble(o) / 100;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static DecimalDoublePercentageConverter GetInstance() {
            if (uniqueInstance == null)
                uniqueInstance = new DecimalDoublePercentageConverter();
            return uniqueInstance;
        }
    }
}
