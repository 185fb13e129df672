/*
 * Declares an empty ImageLoader class in CustomInstaller.Util.
 */
namespace CustomInstaller.Util
{
    public class ImageLoader
    {
    }
}
