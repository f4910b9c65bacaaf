using System;
using System.IO;

namespace Renbevio.IOS
{
    public static class Constants
    {
        /// <summary>
        /// The folder the agency logos are saved in, in the app's documents folder; made when
        /// first asked for.
        /// </summary>
        public static string LocalPath
        {
            get
            {
                return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "Logos")).FullName;
            }
        }
    }
}
