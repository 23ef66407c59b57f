/*
 * Takes a folder from the first argument, prints its previous version or an error, then clears
 * read-only flags in it.
 */
#:project src
using System.IO;
using SAGE1_SFT_S02XY;

string folder = args[0];
string ver = CommonConvert.get_prev_ver(folder);
if (ver == null)
    new CommonConvert().printErrorMsg("no previous version in " + folder, CommonConvert.CONVERSION_FAIL);
else
    System.Console.WriteLine("previous version: " + ver);
CommonConvert.directory_writable(folder);
CommonConvert.file_writable(Path.Combine(folder, "rtusetup.xml"));
