// Stands behind the data layer's hidden strings. By the project's rule nothing is decoded:
// h hands back the text it was given, and i does nothing.
namespace shujuc
{
    internal static class a
    {
        internal static string h(string text)
        {
            return text;
        }

        internal static void i()
        {
        }
    }
}
