using System.IO;

namespace CSharpFunctionFinder
{
    internal static class Misc
    {
        #region Methods

        #region Query Methods

        /// <summary>
        /// tries to return visual studio's project folder
        /// </summary>
        /// <returns></returns>
        public static string GetProjectsPath()
        {
            //attempt to find path
            string path = GetVsSearchPath("2012");
            
            // Versions are tried newest first among 2012, 2010 and 2008; the first existing folder
            // wins.
            if (Directory.Exists(path))
            {
                return path;
            }
            
            path = GetVsSearchPath("2010");
            
            if (Directory.Exists(path))
            {
                return path;
            }
            
            path = GetVsSearchPath("2008");
            
            if (Directory.Exists(path))
            {
                return path;
            }

            // Empty means none found, and the caller then adds no path.
            return string.Empty;
        }

        /// <summary>
        /// Gets the visual studio search path for the given version
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        private static string GetVsSearchPath(string version)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Builds a path under My Documents, such as "...\Visual Studio 2010\Projects\".
            path += @"\Visual Studio " + version + @"\Projects\";
            return path;
        }

        #endregion Query Methods

        #endregion Methods
    }
}
