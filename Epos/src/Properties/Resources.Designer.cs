namespace Epos.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCodeAttribute, CompilerGeneratedAttribute]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Epos.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap btnGreenBg_244_44
        {
            get
            {
                object obj = ResourceManager.GetObject("btnGreenBg_244_44", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap btnGreyBg_244_44
        {
            get
            {
                object obj = ResourceManager.GetObject("btnGreyBg_244_44", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap login
        {
            get
            {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap titleBg2
        {
            get
            {
                object obj = ResourceManager.GetObject("titleBg2", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
