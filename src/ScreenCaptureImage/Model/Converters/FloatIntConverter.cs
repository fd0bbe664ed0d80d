/*
 * Converts between int and float in both directions, with one lazily created shared instance.
 */
using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    public class FloatIntConverter:AbstractBindingConverter<int, float> {
        private static FloatIntConverter uniqueInstance;

        private FloatIntConverter() {
        }

        protected override float Convert(int o) {
            return o;
        }

        protected override int Convert(float o) {
            // The cast truncates toward zero, so 2.9f gives 2 and -2.9f gives -2; there is no
            // rounding.
            return (int)o;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static FloatIntConverter GetInstance() {
            if (uniqueInstance == null)
                uniqueInstance = new FloatIntConverter();
            return uniqueInstance;
        }
    }
}
