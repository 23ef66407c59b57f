/*
 * Provides integer result codes and fixed part-number strings, reads a version suffix from an
 * rtusetup.xml file in a folder, clears read-only flags on files, and prints error text. The
 * methods share no state and need no call order.
 */
using System.IO;
using System.Xml;

namespace SAGE1_SFT_S02XY
{
    class CommonConvert
    {
        //important define
        public const int CONVERSION_SUCCESS = 0;
        public const int CONVERSION_FAIL = 1;

        public const string CFWNum = "C3414-500-S02K5";
        public const string CPartNum = "SAGE1-SFT-S02K5";        
        public const string shortFWNum = "K5";

        public static string get_prev_ver(string sPath)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Loads rtusetup.xml from sPath, then reads the VER attribute of the RTU_SETUP
                // root element through an XPath query.
                doc.Load(Path.Combine(sPath, "rtusetup.xml"));
                XmlNode ver = doc.SelectSingleNode("/RTU_SETUP/@VER");

                // The VER attribute value must be longer than 13 characters; the version is
                // whatever follows them. A missing file or attribute (caught below) or a value of
                // 13 characters or fewer gives null.
                return ver.Value.Length > 13 ? ver.Value.Substring(13) : null;
            }
            catch
            {
                return null;
            }
        }

        public static void directory_writable(string directory)
        {
            // Searches every subdirectory, so all files beneath directory lose their read-only
            // flag; a missing directory throws, since nothing here catches it.
            string[] filenames = Directory.GetFiles(directory, "*.*", System.IO.SearchOption.AllDirectories);
            foreach (string filename in filenames)
            {
                FileInfo info = new FileInfo(filename);
                info.IsReadOnly = false;
            }
        }

        public static void file_writable(string file)
        {
            FileInfo info = new FileInfo(file);
            // A missing file is skipped quietly, unlike directory_writable, which throws on a
            // missing directory.
            if (info.Exists)
            {
                info.IsReadOnly = false;
            }
        }

      

        /// <summary>
        /// This is an instance method, unlike the others; for example, type 1 and msg "x" print
        /// "Error 1: x" to standard error.
        /// </summary>
        public void printErrorMsg(string msg, int type)
        {
            System.Console.Error.WriteLine("Error " + type + ": " + msg);
        }
    }
}
