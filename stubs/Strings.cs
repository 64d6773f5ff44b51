// Stand-in for the program's hidden user-interface texts. No text is looked up: every id answers
// the placeholder "S" followed by the id's digits, so captions and messages show that placeholder.
internal static class Strings
{
    public static string Get(int id)
    {
        return "S" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
