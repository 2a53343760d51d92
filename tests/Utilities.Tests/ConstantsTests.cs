/*
 * Checks that Constants builds its paths from the folder RegistryFixture writes, and that Logging
 * appends one timestamped line per call.
 */
using System;
using System.IO;
using Utilities;
using Xunit;

[Collection("registry")]
public class ConstantsTests
{
    [Fact]
    public void PathsComeFromTheRegistry()
    {
        // Folder already ends in "/", so only AUBINQXPATH adds a separator.
        Assert.Equal(RegistryFixture.Folder + "\\" + Constants.AUBINQXNAME, Constants.AUBINQXPATH);
        Assert.Equal(RegistryFixture.Folder + "ActuarialFunctions-AddIn.chm", Constants.DocPath);
    }

    [Fact]
    public void WriteLogAppendsTimeStampedLines()
    {
        Logging log = new Logging("x");
        log.WriteLog("first");
        log.WriteLog("second");

        string[] lines = File.ReadAllLines(RegistryFixture.Folder + "log_x.txt");
        Assert.Equal(2, lines.Length);
        Assert.EndsWith(" second", lines[1]);
        // Parse throws, failing the test, unless the prefix is a date-time.
        DateTime.Parse(lines[1].Substring(0, lines[1].Length - " second".Length));
    }
}
