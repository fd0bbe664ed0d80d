using System;

namespace Zenvitor.ScreenCaptureImage.Model.Converters {
    /// <summary>
    /// Classic bidirectional binding converter. The implementation handle a bidimensional convertion.
    /// </summary>
    /// <typeparam name="T1">A type to convert</typeparam>
    /// <typeparam name="T2">A type to conver with</typeparam>
    public abstract class AbstractBindingConverter<T1, T2> : IBindingConverter {

        /// <summary>
        /// Convert an object of T1 type to an object of T2 type.
        /// </summary>
        /// <param name="o">The object to convert.</param>
        /// <returns>The converted object.</returns>
        protected abstract T2 Convert(T1 o);

        /// <summary>
        /// Convert an object of T2 type to an object of T1 type.
        /// </summary>
        /// <param name="o">The object to convert.</param>
        /// <returns>The converted object.</returns>
        protected abstract T1 Convert(T2 o);
        /// <summary>
        /// Convert an object of T2 to the object type supported by the implemetation of the method.
        /// </summary>
        /// <param name="o">The object to convert. Can be, of course, null.</param>
        /// <returns>The converted object. Can be null.</returns>
        /// <exception cref="System.ArgumentException">When the object to convert isn't supported by the converter.</exception>
        public object Convert(object o) {
            // Null passes through unconverted, so neither abstract Convert ever receives null.
            if (o == null)
                return null;

            // T1 is tested first, so a value matching both types goes to Convert(T1). For boxed
            // values the type must match exactly: a boxed int given to a converter over float and
            // decimal throws ArgumentException instead of converting.
            if (o is T1)
                return Convert((T1)o);
            else if (o is T2)
                return Convert((T2)o);
            else
                throw new ArgumentException("Cannot handle argument of type " + o.GetType());
        }
    }
}
