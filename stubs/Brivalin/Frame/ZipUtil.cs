// Stand-in for the platform's zip helper
namespace Brivalin.Frame.Utils
{
    /// <summary>Stand-in for the platform's zip helper: GZip text carried as base64.</summary>
    public static partial class ZipUtil
    {
        public static string UnzipFromBase64(string base64)
        {
            using (var input = new System.IO.MemoryStream(System.Convert.FromBase64String(base64)))
            using (var gz = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new System.IO.StreamReader(gz, System.Text.Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
