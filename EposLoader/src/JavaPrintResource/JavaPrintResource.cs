using System.Resources;

namespace JavaPrintResource
{
    /// <summary>
    /// The Java print service's jar (resource "cydavik_printer"). The jar is the vendor's and is not in this
    /// repository, so no resource is embedded: GetFile throws MissingManifestResourceException and
    /// JavaPrintServiceDownload.ImportJavaPrintJarFile logs it.
    /// </summary>
    public static class GetResource
    {
        private static readonly ResourceManager Rm = new ResourceManager("JavaPrintResource.Resource", typeof(GetResource).Assembly);

        public static byte[] GetFile(string name)
        {
            return (byte[])Rm.GetObject(name);
        }
    }
}
