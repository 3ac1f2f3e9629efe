/*
 * Checks CSystemConfig: settings written by one instance are read by a new one, the
 * comma-separated MaterialShow value is parsed, the static ReadValue and Write handle sections,
 * keys and comments, and WriteLog appends lines. Each settings test sets a new temporary directory
 * as current, because the file is created under Config relative to it.
 */
using System;
using System.IO;
using System.Linq;
using DataEntity;
using Xunit;

public class SettingsTests
{
    private static string Dir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "carparking-settings-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void SettingsWrittenInOneRunAreReadInTheNext()
    {
        // A new directory means no file exists yet, so the defaults apply.
        Directory.SetCurrentDirectory(Dir());
        CSystemConfig first = new CSystemConfig("a.ini");
        first.InitParam();
        // With no file, every MaterialShow value takes the default 0x20e7.
        Assert.Equal(0x20e7u, first.MaterialShow2);
        // The file is created under Config on the first read.
        Assert.True(File.Exists(Path.Combine("Config", "a.ini")));
        first.MaterialShow1 = 5;
        first.WriteMaterialShow();
        first.WriteStock("2");
        first.WriteCom("COM3");
        first.CallMode = 1;
        first.WriteCallSet();

        CSystemConfig next = new CSystemConfig("a.ini");
        next.InitParam();
        Assert.Equal(5u, next.MaterialShow1);
        Assert.Equal(0x20e7u, next.MaterialShow0);
        Assert.Equal("2", next.StockIndex);
        Assert.Equal("COM3", next.ComName);
        Assert.Equal(1, next.CallMode);
        // CallMinutes was never written and reads back as 0.
        Assert.Equal(0, next.CallMinutes);
    }

    [Fact]
    public void MaterialShowParseStopsAtTheFirstBadPart()
    {
        Directory.SetCurrentDirectory(Dir());
        CSystemConfig config = new CSystemConfig("b.ini");
        config.InitParam();
        // Three parts, the third not a number.
        config.WriteIniString(CSystemConfig.IniParam_Session, CSystemConfig.InitParm_MaterialShow, "1,2,x");
        config.InitParam();
        // Parts before the bad one are used; the bad one and all after it keep the default.
        Assert.Equal(new uint[] { 1, 2, 0x20e7, 0x20e7 }, new[] { config.MaterialShow0, config.MaterialShow1, config.MaterialShow2, config.MaterialShow3 });
    }

    [Fact]
    public void ReadValueAndWriteKeepSectionsKeysAndComments()
    {
        string file = Path.Combine(Dir(), "c.ini");
        File.WriteAllText(file, "[A]\r\nk=1;one\r\nj=2\r\n[B]\r\nk=3\r\n");
        string comments = "";
        // Keys and sections match regardless of case: K in b finds 3 under [B].
        Assert.Equal("3", CSystemConfig.ReadValue(file, "K", "b", ref comments));
        Assert.Equal("1", CSystemConfig.ReadValue(file, "k", "A", ref comments));
        // Text after ; on the value line comes back through comments.
        Assert.Equal("one", comments);
        // A missing key gives an empty string.
        Assert.Equal("", CSystemConfig.ReadValue(file, "x", "A", ref comments));

        // Replaces the value and the comment in place.
        CSystemConfig.Write(file, "A", "k", "9", "nine");
        // Adds the missing section [C] with its key.
        CSystemConfig.Write(file, "C", "n", "4", null);
        Assert.Equal("9", CSystemConfig.ReadValue(file, "k", "A", ref comments));
        Assert.Equal("nine", comments);
        // The other keys and sections are left unchanged.
        Assert.Equal("2", CSystemConfig.ReadValue(file, "j", "A", ref comments));
        Assert.Equal("3", CSystemConfig.ReadValue(file, "k", "B", ref comments));
        Assert.Equal("4", CSystemConfig.ReadValue(file, "n", "C", ref comments));

        // Without a section: keys of a file with no header are kept, and a blank line before
        // the first header is the only text replaced.
        File.WriteAllText(file, "a=1\r\nb=2\r\n");
        CSystemConfig.Write(file, "", "c", "3", null);
        Assert.Equal(new[] { "1", "2", "3" }, new[] { "a", "b", "c" }.Select(k => CSystemConfig.ReadValue(file, k, "", ref comments)));
        File.WriteAllText(file, "\r\n[S]\r\nx=1\r\n");
        CSystemConfig.Write(file, null, "k", "v", null);
        Assert.Equal("1", CSystemConfig.ReadValue(file, "x", "S", ref comments));
        // A null section reads the key written before the first header.
        Assert.Equal("v", CSystemConfig.ReadValue(file, "k", null, ref comments));
    }

    [Fact]
    public void WriteLogAppendsLines()
    {
        // The log is kept in the application base directory.
        string log = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\logfile.txt";
        string mark = Guid.NewGuid().ToString("N");
        CSystemConfig.WriteLog(mark + "-1");
        CSystemConfig.WriteLog(mark + "-2");
        string text = File.ReadAllText(log);
        // Lines are appended in call order.
        Assert.True(text.IndexOf(mark + "-1") < text.IndexOf(mark + "-2"));
        // Each line ends with a colon and a space, then the text.
        Assert.EndsWith(": " + mark + "-2", text.TrimEnd());
    }
}
