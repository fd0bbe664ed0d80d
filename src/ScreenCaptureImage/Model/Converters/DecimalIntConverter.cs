using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Convert an int to a decimal.
    /// </summary>
    public class DecimalIntConverter:AbstractBindingConverter<int, decimal> {

        private static DecimalIntConverter uniqueInstance;

        private DecimalIntConverter() {
        }

        /// <summary>
        /// Every int fits in a decimal exactly, so this direction never loses precision or throws.
        /// </summary>
        protected override decimal Convert(int o) {
            return System.Convert.ToDecimal(o);
        }

        protected override int Convert(decimal o) {
            return System.Convert.ToInt32(o);
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static DecimalIntConverter GetInstance() {
            // Created on the first call. The private constructor leaves this as the only way to
            // obtain an instance.
            if (uniqueInstance == null)
                uniqueInstance = new DecimalIntConverter();
            return uniqueInstance;
        }
    }
}
