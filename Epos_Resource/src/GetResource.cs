/*
 * Looks up strings, bitmaps and file objects by key in embedded resource sets of the assembly,
 * choosing the string set from a shared static language setting.
 */
namespace Epos_Resource
{
    public static class GetResource
    {
        private const string Res1Name = "Epos_Resource.Resource-EN";
        private const string Res2Name = "Epos_Resource.Resource-CN";

        /// <summary>
        /// Value 1 selects the Res1Name string set; every other value selects Res2Name.
        /// </summary>
        private static int _languageType = 1;
        public static int LanguageType
        {
            set { _languageType = value; }
            get { return _languageType; }
        }

        public static string GetNamebyKey(string keyName)
        {
            // A new manager is built on each call, so a changed LanguageType applies to the next
            // lookup.
            var myResManager =
                _languageType == 1
                    ? new System.Resources.ResourceManager(Res1Name, System.Reflection.Assembly.GetExecutingAssembly())
                    : new System.Resources.ResourceManager(Res2Name, System.Reflection.Assembly.GetExecutingAssembly());
            return myResManager.GetString(keyName);
        }

        public static System.Drawing.Bitmap GetPic(string picName)
        {
            var myResManager = new System.Resources.ResourceManager("Epos_Resource.Resource-img",
                                                                    typeof(Resource_img).Assembly);
            // A missing name yields null; an object that is not a Bitmap makes the cast throw.
            return (System.Drawing.Bitmap) myResManager.GetObject(picName);
        }

        public static object GetFile(string fileName)
        {
            var myResManager = new System.Resources.ResourceManager("Epos_Resource.Resource-file",
                                                                    typeof(Resource_file).Assembly);
            return myResManager.GetObject(fileName);
        }
    }
}
