/*
 * Holds a string helper shared across the client; its one test delegates to
 * string.IsNullOrWhiteSpace.
 */
namespace Client.Comm
{
    public static class FunctionEx
    {
        /// <summary>
        /// null、空串或只有空白时为 true
        /// </summary>
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
