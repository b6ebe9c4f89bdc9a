// Stands behind the data layer's hidden strings. By the project's rule nothing is decoded:
// GetString hands back the text it was given, and Initialize does nothing.
namespace shujuc
{
    internal static class Encoding
    {
        internal static string GetString(string text)
        {
            return text;
        }

        internal static void Initialize()
        {
        }
    }
}
