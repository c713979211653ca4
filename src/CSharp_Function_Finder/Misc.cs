using System;
using System.IO;

namespace CSharp_Function_Finder
{
    static class Misc
    {
        /// <summary>
        /// Checks the newest version first and returns an empty string when none exists.
        /// </summary>
        public static string GetProjectsPath()
        {
            string pathFrameVS = GetVSSearchPath("2008");
            string pathFourVS = GetVSSearchPath("2010");
            string pathFiveVS = GetVSSearchPath("2012");

            // choose the highest VS instance you have installed
            if (Directory.Exists(pathFiveVS))
            {
                return pathFiveVS;
            }
            else if (Directory.Exists(pathFourVS))
            {
                return pathFourVS;
            }
            else if (Directory.Exists(pathFrameVS))
            {
                return pathFrameVS;
            }
            else
                return string.Empty;
        }

        private static string GetVSSearchPath(string version)
        {
            Environment.SpecialFolder specialFolder = Environment.SpecialFolder.Personal;
            string dataDir = Environment.GetFolderPath(specialFolder);
            // Only builds the path; whether it exists is checked by the caller.
            dataDir += "\\Visual Studio " + version + "\\Projects\\";

            return dataDir;
        }
    }
}
