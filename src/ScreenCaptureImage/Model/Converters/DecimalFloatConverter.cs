using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Convert a float to a decimal.
    /// </summary>
    public class DecimalFloatConverter:AbstractBindingConverter<float, decimal> {
        private static DecimalFloatConverter uniqueInstance;

        private DecimalFloatConverter() {
        }

        /// <summary>
        /// The float is rounded to at most seven significant digits, so 0.1f becomes exactly 0.1
        /// rather than its binary value.
        /// </summary>
        protected override decimal Convert(float o) {
            return System.Convert.ToDecimal(o);
        }

        protected override float Convert(decimal o) {
            return System.Convert.ToSingle(o);
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static DecimalFloatConverter GetInstance() {
            // Created on the first call. The private constructor leaves this as the only way to
            // obtain an instance.
            if (uniqueInstance == null)
                uniqueInstance = new DecimalFloatConverter();
            return uniqueInstance;
        }
    }
}
