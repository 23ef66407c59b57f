/*
 * Tests CommonConvert against a fresh temporary folder for each case, some with an rtusetup.xml
 * written in, checking version reading, clearing of read-only flags in files and subfolders, and
 * the text sent to standard error.
 */
using System;
using System.IO;
using SAGE1_SFT_S02XY;
using Xunit;

public class CommonConvertTests
{
    /// <summary>
    /// With null xml no rtusetup.xml is written, which the null-version test relies on for its
    /// missing-file case.
    /// </summary>
    static string Folder(string xml = null)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        if (xml != null) File.WriteAllText(Path.Combine(folder, "rtusetup.xml"), xml);
        return folder;
    }

    static string ReadOnlyFile(string folder)
    {
        string file = Path.Combine(folder, "f.bin");
        File.WriteAllText(file, "");
        new FileInfo(file).IsReadOnly = true;
        return file;
    }

    [Fact]
    public void PrevVer() =>
        Assert.Equal("K5", CommonConvert.get_prev_ver(Folder("<RTU_SETUP VER=\"SAGE1-SFT-S02K5\"/>")));

    [Fact]
    public void PrevVerNullWithoutFileAttributeOrLongEnoughValue()
    {
        Assert.Null(CommonConvert.get_prev_ver(Folder()));
        Assert.Null(CommonConvert.get_prev_ver(Folder("<RTU_SETUP/>")));
        Assert.Null(CommonConvert.get_prev_ver(Folder("<RTU_SETUP VER=\"SAGE1-SFT-S02\"/>")));
    }

    [Fact]
    public void DirectoryWritable()
    {
        string folder = Folder();
        string[] files = { ReadOnlyFile(folder), ReadOnlyFile(Directory.CreateDirectory(folder + "/sub").FullName) };
        CommonConvert.directory_writable(folder);
        Assert.All(files, f => Assert.False(new FileInfo(f).IsReadOnly));
    }

    [Fact]
    public void FileWritableSkipsMissingFile()
    {
        string file = ReadOnlyFile(Folder());
        CommonConvert.file_writable(file);
        Assert.False(new FileInfo(file).IsReadOnly);
        // A missing path must not throw; returning normally is the whole check.
        CommonConvert.file_writable(file + ".missing");
    }

    [Fact]
    public void PrintErrorMsg()
    {
        TextWriter error = Console.Error;
        StringWriter writer = new StringWriter();
        Console.SetError(writer);
        new CommonConvert().printErrorMsg("no rtusetup.xml", CommonConvert.CONVERSION_FAIL);
        // Standard error is restored before asserting, so a failed assertion leaves later tests
        // writing to the real stream.
        Console.SetError(error);
        Assert.Contains("1: no rtusetup.xml", writer.ToString());
    }
}
