// Stands behind the pages' hidden strings. By the project's rule nothing is decoded:
// af hands back the text it was given, and ag does nothing.
namespace web
{
    public static class b
    {
        public static string af(string text)
        {
            return text;
        }

        public static void ag()
        {
        }
    }
}
