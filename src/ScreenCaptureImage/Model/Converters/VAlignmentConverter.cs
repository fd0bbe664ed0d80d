/*
 * Maps the three VAlignment values to StringAlignment and back: TOP with Near, MIDDLE with Center,
 * BOTTOM with Far. The base class's object Convert chooses an overload from the argument's runtime
 * type. Unhandled values throw NotImplementedException. With no constructor declared, the class
 * has a public default one besides GetInstance.
 */
using System;
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Convert a VAlignment to a StringAlignment.
    /// </summary>
    public class VAlignmentConverter: AbstractBindingConverter<VAlignment, StringAlignment> {
        private static VAlignmentConverter uniqueInstance;

        protected override VAlignment Convert(StringAlignment stringAlignment) {
            VAlignment va;
            switch (stringAlignment) {
                case StringAlignment.Near:
                    va = VAlignment.TOP;
                    break;
                case StringAlignment.Center:
                    va = VAlignment.MIDDLE;
                    break;
                case StringAlignment.Far:
                    va = VAlignment.BOTTOM;
                    break;
                default:
                    // Reached by any StringAlignment other than Near, Center or Far.
                    throw new NotImplementedException("Cannot handle: " + stringAlignment);
            }
            return va;
        }

        protected override StringAlignment Convert(VAlignment verticalAligment) {
            StringAlignment sa;
            switch (verticalAligment) {
                case VAlignment.TOP:
                    sa = StringAlignment.Near;
                    break;
                case VAlignment.MIDDLE:
                    sa = StringAlignment.Center;
                    break;
                case VAlignment.BOTTOM:
                    sa = StringAlignment.Far;
                    break;
                default:
                    // Reached by any VAlignment value outside TOP, MIDDLE and BOTTOM.
                    throw new NotImplementedException("Cannot handle: " + verticalAligment);
            }
            return sa;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static VAlignmentConverter GetInstance() {
            if (uniqueInstance == null)
                uniqueInstance = new VAlignmentConverter();
            return uniqueInstance;
        }
    }
}
