namespace Zenvitor.ScreenCaptureImage.Model.Validators
{
    /// <summary>
    /// Tells whether a value is acceptable.
    /// </summary>
    public interface IBindingValidator
    {
        bool Validate(object o);
    }
}
