// Stand-in for the shipped build's hidden-string table, which is not in this repository and is
// not decoded here: every id comes back as its own decimal text ("510" for 510).
namespace kvmO8p7bnb3sbKwenA
{
    internal static class ResourceLoader
    {
        internal static object HRdI7txZOk(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
