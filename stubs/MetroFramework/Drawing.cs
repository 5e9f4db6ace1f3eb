// Stand-in for MetroFramework's drawing enums, which no registry serves: the values that the
// project's forms use.
namespace MetroFramework.Drawing
{
    public enum MetroFontSize
    {
        Tall
    }

    public enum MetroBorderStyle
    {
        FixedSingle
    }
}
