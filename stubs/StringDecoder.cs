// Stand-in for the program's hidden-string decoder. The real texts are hidden from a reader and are
// not decoded here: every id answers the same kind of placeholder, "s" followed by the id's digits,
// which is distinct per id, ASCII, at most 16 characters and a valid XML element name.
internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return "s" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
