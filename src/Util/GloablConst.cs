/*
 * Holds installer-wide settings as static strings. A static constructor fills them once, before
 * any field is first read, from AssemblyMetadata attributes on the executing assembly whose keys
 * begin with "G_". A field whose attribute is missing or empty keeps its starting "".
 */
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace CustomInstaller.Util
{
    public class GloablConst
    {
        /// <summary>
        /// These fields are public and writable, so other code can change them after the static
        /// constructor has set them.
        /// </summary>
        public static string CHANNEL = "";
        public static string ProductId = "";
        public static string DisplayName = "";
        public static string ExeName = "";
        public static string Install_Dir = "";
        public static string PKG_URL = "";
        public static string Install_Banner_Url = "";
        public static string userAgreementUrl = "";


        static GloablConst()
        {
            var metadata = Assembly.GetExecutingAssembly().GetCustomAttributes<AssemblyMetadataAttribute>();
            foreach (var item in metadata)
            {
                // Null or empty metadata values are skipped, so they never overwrite a field.
                if (string.IsNullOrEmpty(item.Value))
                {
                    continue;
                }
                // Keys that match no case are ignored. If a key appears twice, the value read last
                // wins.
                switch (item.Key)
                {
                    case "G_CHANNEL":
                        CHANNEL = item.Value;
                        break;
                    case "G_ProductId":
                        ProductId = item.Value;
                        break;
                    case "G_DisplayName":
                        DisplayName = item.Value;
                        break;
                    case "G_ExeName":
                        ExeName = item.Value;
                        break;
                    case "G_Install_Dir":
                        Install_Dir = item.Value;
                        break;
                    case "G_Install_Banner_Url":
                        Install_Banner_Url = item.Value;
                        break;
                    case "G_userAgreementUrl":
                        userAgreementUrl = item.Value;
                        break;
                    case "G_PKG_URL":
                        PKG_URL = item.Value;
                        break;
                    default:
                        break;
                }

            }
        }


    }
}
