/*
 * Maps the three HAlignment values to StringAlignment and back: LEFT with Near, CENTER with
 * Center, RIGHT with Far. The base class's object Convert reaches the two overloads by choosing
 * one from the argument's runtime type. Any value outside the three cases throws
 * NotImplementedException, not the base class's ArgumentException. No constructor is declared, so
 * the class has a public default one alongside GetInstance.
 */
using System;
using System.Drawing;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Convert an HAlignment to an generated StringAlignment.
    /// </summary>
    public class HAlignmentConverter: AbstractBindingConverter<HAlignment, StringAlignment> {
        /// <summary>
        /// Created on the first GetInstance call and returned from then on.
        /// </summary>
        private static HAlignmentConverter uniqueInstance;


        protected override HAlignment Convert(StringAlignment stringAlignment) {
            HAlignment ha;
            switch (stringAlignment) {
                case StringAlignment.Near:
                    ha = HAlignment.LEFT;
                    break;
                case StringAlignment.Center:
                    ha = HAlignment.CENTER;
                    break;
                case StringAlignment.Far:
                    ha = HAlignment.RIGHT;
                    break;
                default:
                    // Reached by any StringAlignment other than the three named ones, such as an
                    // integer cast to the enum.
                    throw new NotImplementedException("Cannot handle: " + stringAlignment);
            }
            return ha;
        }

        protected override StringAlignment Convert(HAlignment horizontalAligment) {
            StringAlignment sa;
            switch (horizontalAligment) {
                case HAlignment.LEFT:
                    sa = StringAlignment.Near;
                    break;
                case HAlignment.CENTER:
                    sa = StringAlignment.Center;
                    break;
                case HAlignment.RIGHT:
                    sa = StringAlignment.Far;
                    break;
                default:
                    // Reached by any HAlignment value outside LEFT, CENTER and RIGHT.
                    throw new NotImplementedException("Cannot handle: " + horizontalAligment);
            }
            return sa;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static HAlignmentConverter GetInstance() {
            if (uniqueInstance == null)
                uniqueInstance = new HAlignmentConverter();
            return uniqueInstance;
        }
    }
}
