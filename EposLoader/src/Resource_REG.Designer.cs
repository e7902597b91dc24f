namespace EposLoader
{

    /// <summary>
    ///    强类型资源类，用于查找本地化字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource_EN
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_EN()
        {
        }

        /// <summary>
        ///    返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EposLoader.Resource_EN", typeof(Resource_EN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///    使用此强类型资源类，为所有资源查找
        ///    重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///    查找类似 Check if configuration file is normal, please wait 的本地化字符串。
        /// </summary>
        internal static string CheckConfiguration
        {
            get
            {
                return ResourceManager.GetString("CheckConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Configuration error! If re-setting the database, delete the file configuration customer and restart. 的本地化字符串。
        /// </summary>
        internal static string CheckConfiguration_F
        {
            get
            {
                return ResourceManager.GetString("CheckConfiguration_F", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Configuration file is normal 的本地化字符串。
        /// </summary>
        internal static string CheckConfiguration_S
        {
            get
            {
                return ResourceManager.GetString("CheckConfiguration_S", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Checking configuration file 的本地化字符串。
        /// </summary>
        internal static string CheckingConfiguration
        {
            get
            {
                return ResourceManager.GetString("CheckingConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Checking internet 的本地化字符串。
        /// </summary>
        internal static string CheckingInternet
        {
            get
            {
                return ResourceManager.GetString("CheckingInternet", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Checking connection to database 的本地化字符串。
        /// </summary>
        internal static string CheckingLocal
        {
            get
            {
                return ResourceManager.GetString("CheckingLocal", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Checking if new version is available, please wait 的本地化字符串。
        /// </summary>
        internal static string CheckingUpdates
        {
            get
            {
                return ResourceManager.GetString("CheckingUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Check internet connection, please wait 的本地化字符串。
        /// </summary>
        internal static string CheckInternet
        {
            get
            {
                return ResourceManager.GetString("CheckInternet", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Internet connection error, cannot get updated, please check if the connection is available 的本地化字符串。
        /// </summary>
        internal static string CheckInternet_F
        {
            get
            {
                return ResourceManager.GetString("CheckInternet_F", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Internet is connected 的本地化字符串。
        /// </summary>
        internal static string CheckInternet_S
        {
            get
            {
                return ResourceManager.GetString("CheckInternet_S", resourceCulture);
            }
        }

        /// <summary>
        ///     查找类似 /* epos_client */ select * from LocalLogin If query the database, delete the file configuration customer and restart. 的本地化字符串。
        /// </summary>
        internal static string CheckLocal
        {
            get
            {
                return ResourceManager.GetString("CheckLocal", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Check local sql connection error! Configuration error! If re-setting the database, delete the file configuration customer and restart. 的本地化字符串。
        /// </summary>
        internal static string CheckLocal_F
        {
            get
            {
                return ResourceManager.GetString("CheckLocal_F", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Check local sql server connected 的本地化字符串。
        /// </summary>
        internal static string CheckLocal_S
        {
            get
            {
                return ResourceManager.GetString("CheckLocal_S", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Check print file 的本地化字符串。
        /// </summary>
        internal static string CheckPrint
        {
            get
            {
                return ResourceManager.GetString("CheckPrint", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Check printing service 的本地化字符串。
        /// </summary>
        internal static string CheckPrintService
        {
            get
            {
                return ResourceManager.GetString("CheckPrintService", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Checking if new version is available, please wait 的本地化字符串。
        /// </summary>
        internal static string CheckUpdates
        {
            get
            {
                return ResourceManager.GetString("CheckUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Update failed, please update manually 的本地化字符串。
        /// </summary>
        internal static string CheckUpdates_F
        {
            get
            {
                return ResourceManager.GetString("CheckUpdates_F", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Print service have been done 的本地化字符串。
        /// </summary>
        internal static string DonePrintService
        {
            get
            {
                return ResourceManager.GetString("DonePrintService", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Downloading new version of files 的本地化字符串。
        /// </summary>
        internal static string DownloadingUpdates
        {
            get
            {
                return ResourceManager.GetString("DownloadingUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Downloading files, please wait... 的本地化字符串。
        /// </summary>
        internal static string DownloadPrintFile
        {
            get
            {
                return ResourceManager.GetString("DownloadPrintFile", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 {0}%	 {1}Mb/s	 New version:{2}/{3} Current version:{4} 的本地化字符串。
        /// </summary>
        internal static string DownloadProgress
        {
            get
            {
                return ResourceManager.GetString("DownloadProgress", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Lastest version: 的本地化字符串。
        /// </summary>
        internal static string LatestVer
        {
            get
            {
                return ResourceManager.GetString("LatestVer", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Start print service, please wait 的本地化字符串。
        /// </summary>
        internal static string StartPrintService
        {
            get
            {
                return ResourceManager.GetString("StartPrintService", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Updated failed, please restart this application 的本地化字符串。
        /// </summary>
        internal static string Updated_F
        {
            get
            {
                return ResourceManager.GetString("Updated_F", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Updated sucessful, prepare to restart 的本地化字符串。
        /// </summary>
        internal static string Updated_S
        {
            get
            {
                return ResourceManager.GetString("Updated_S", resourceCulture);
            }
        }

        /// <summary>
        ///    查找类似 Updated {0} files 的本地化字符串。
        /// </summary>
        internal static string UpdatedAndCount
        {
            get
            {
                return ResourceManager.GetString("UpdatedAndCount", resourceCulture);
            }
        }
    }
}
