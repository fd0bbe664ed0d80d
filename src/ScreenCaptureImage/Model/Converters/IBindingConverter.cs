namespace Zenvitor.ScreenCaptureImage.Model.Converters
{
    /// <summary>
    /// Converts a value in either direction between the two types a converter handles.
    /// </summary>
    public interface IBindingConverter
    {
        object Convert(object o);
    }
}
