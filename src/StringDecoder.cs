// Stand-in: the real decoder of the control's hidden strings is not part of this project, and
// none is written. Decode hands its argument back unchanged, so those strings show encoded.
namespace Dundas.Olap.WinClient
{
    /// <summary>
    /// Stand-in for the decoder of the control's encoded string literals; it decodes nothing.
    /// </summary>
    internal static class StringDecoder
    {
        /// <summary>
        /// Returns the given text unchanged.
        /// </summary>
        internal static string Decode(string text)
        {
            return text;
        }
    }
}
