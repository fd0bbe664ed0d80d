/*
 * Converts between a float and its text form in both directions. The class is internal to its
 * assembly.
 */
using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    class StringFloatConverter:AbstractBindingConverter<float, string> {
        private static StringFloatConverter uniqueInstance;

        private StringFloatConverter() {
        }

        protected override float Convert(string o) {
            // If TryParse fails, as on null, empty or non-numeric text, v stays 0, so bad input
            // yields 0 instead of an exception.
            float v = 0;
            Single.TryParse(o, out v);
            return v;
        }

        protected override string Convert(float o) {
            // The float is truncated before formatting, so 3.7f shows as "3" and any fraction is
            // dropped.
            return ((int)o).ToString();
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static StringFloatConverter GetInstance() {
            if (uniqueInstance == null)
                uniqueInstance = new StringFloatConverter();
            return uniqueInstance;
        }
    }
}
