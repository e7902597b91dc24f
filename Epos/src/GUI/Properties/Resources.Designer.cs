namespace GUI.Properties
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
                    ResourceManager temp = new ResourceManager("GUI.Properties.Resources", typeof(Resources).Assembly);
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

        internal static Bitmap backpng
        {
            get
            {
                object obj = ResourceManager.GetObject("backpng", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap btnGreyBg_168_44
        {
            get
            {
                object obj = ResourceManager.GetObject("btnGreyBg_168_44", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap check_detail__no_text
        {
            get
            {
                object obj = ResourceManager.GetObject("check_detail__no_text", resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap Pay_grreen
        {
            get
            {
                object obj = ResourceManager.GetObject("Pay_grreen", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
