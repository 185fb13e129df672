/*
 * Declares an empty Downloader class in CustomInstaller.Util.
 */
using CustomInstaller.Logger;
using System.Net.Http;

namespace CustomInstaller.Util
{
    public class Downloader
    {

    }


}
