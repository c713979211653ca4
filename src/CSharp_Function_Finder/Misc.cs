/*
 * Picks a default folder to scan. It builds the Visual Studio Projects path under the user's
 * Documents folder for three versions and returns the newest one that exists, or an empty string
 * if none does.
 */
using System;
using System.IO;

namespace CSharp_Function_Finder
{
    static class Misc
    {
        public static string GetProjectsPath()
        {
            string path2008 = GetVSSearchPath("2008");
            string path2010 = GetVSSearchPath("2010");
            string path2012 = GetVSSearchPath("2012");

            // choose the highest VS instance you have installed
            if (Directory.Exists(path2012))
            {
                return path2012;
            }
            else if (Directory.Exists(path2010))
            {
                return path2010;
            }
            else if (Directory.Exists(path2008))
            {
                return path2008;
            }
            else
                return string.Empty;
        }

        private static string GetVSSearchPath(string version)
        {
            string dataDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // For example, version "2010" gives the Documents folder followed by \Visual Studio
            // 2010\Projects\.
            dataDir += "\\Visual Studio " + version + "\\Projects\\";

            return dataDir;
        }
    }
}
