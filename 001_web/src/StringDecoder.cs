// Stands behind the pages' hidden strings. By the project's rule nothing is decoded:
// Decode hands back the text it was given.
namespace web
{
    public static class StringDecoder
    {
        public static string Decode(string text)
        {
            return text;
        }
    }
}
