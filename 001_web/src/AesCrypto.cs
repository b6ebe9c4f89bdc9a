// Stands behind the pages' hidden strings. By the project's rule nothing is decoded:
// Decrypt hands back the text it was given, and Initialize does nothing.
namespace web
{
    public static class AesCrypto
    {
        public static void Initialize()
        {
        }

        public static string Decrypt(string text)
        {
            return text;
        }
    }
}
