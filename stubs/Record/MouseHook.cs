// Stand-in for the maker's mouse-hook library (Zenvitor.Utils.MouseHook). RecBackgroundForm and
// WebcamRecordForm import the namespace but use none of its members, so it holds only this type.

namespace Zenvitor.Utils.MouseHook
{
    public static class MouseHook
    {
    }
}
