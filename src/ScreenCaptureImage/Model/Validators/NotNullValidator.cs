namespace Zenvitor.ScreenCaptureImage.Model.Validators {
    /// <summary>
    /// Validate an object if it's null or not.
    /// </summary>
    public class NotNullValidator:IBindingValidator {
        private static NotNullValidator uniqueInstance;

        private NotNullValidator() {
        }

        /// <summary>
        /// Validate an object
        /// </summary>
        /// <param name="o">The object to validate. Can be null.</param>
        /// <returns>True if the object isn't null, false otherwise.</returns>
        public bool Validate(object o) {
            // Only null fails. An empty string or zero passes.
            return o != null;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        /// <returns>An instance of this object.</returns>
        public static NotNullValidator GetInstance() {
            // Created lazily on the first call. The private constructor leaves this as the only
            // way to obtain an instance.
            if (uniqueInstance == null)
                uniqueInstance = new NotNullValidator();
            return uniqueInstance;
        }
    }
}
