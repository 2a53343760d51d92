/*
 * Tests RegistryExtractor against the registry and key file set by RegistryFixture. It reads and
 * writes values under both hive selectors, appends and replaces keys in the file, and removes
 * values selectively.
 */
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Utilities;
using Xunit;

[Collection("registry")]
public class RegistryExtractorTests
{
    [Fact]
    public void RegistryValuesAreSetAndRead()
    {
        foreach (int hive in new[] { 0, 1 })
        {
            Assert.True(RegistryExtractor.SetRegistryValue(hive, "TestValue", "v" + hive));
            Assert.Equal("v" + hive, RegistryExtractor.GetRegistryValue(hive, "TestValue"));
            // A missing value reads as an empty string.
            Assert.Equal("", RegistryExtractor.GetRegistryValue(hive, "NoSuchValue"));
        }
    }

    [Fact]
    public void KeyFileHoldsAddedKeysAndIsReplaced()
    {
        string file = RegistryFixture.Folder + "added.txt";
        RegistryFixture.SetKeyFile(file, null);
        Assert.True(RegistryExtractor.AddKeyValue("key-1"));
        Assert.True(RegistryExtractor.AddKeyValue("key-2"));

        string[] both = { "key-1", "key-2" };
        // GetKeysValue can return empty entries, such as from a trailing newline, so they are
        // filtered out here.
        Assert.Equal(both, RegistryExtractor.GetKeysValue().Where(k => k != ""));
        Assert.Equal(both, RegistryExtractor.GetKeysValueAsListOfString());
        Assert.Equal(both, RegistryExtractor.GetKeysValueAsListOfAKey().Select(k => k.RegistrationKey));

        // SetKeyValue rewrites the whole file, dropping key-1 and key-2.
        Assert.True(RegistryExtractor.SetKeyValue(new[] { "key-3" }));
        Assert.Equal(new[] { "key-3" }, RegistryExtractor.GetKeysValueAsListOfString());

        RegistryFixture.SetKeyFile(RegistryFixture.Folder, null);
        // Pointing KeyFile at a directory makes the write fail, which is reported as false.
        Assert.False(RegistryExtractor.SetKeyValue(new[] { "key-4" }));
    }

    [Fact]
    public void RmvSpecRegValueRemovesOnlyMatchingNameAndValue()
    {
        // CreateSubKey also opens the key when it already exists.
        RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RmvTest");
        key.SetValue("a1", "x");
        key.SetValue("a2", "y");
        key.SetValue("b1", "x");

        // Mono hands back the very object that was stored; a caller's value is another one.
        RegistryExtractor.RmvSpecRegValue(@"Software\RmvTest", "a", new string('x', 1));

        // Only a1 matches both the name "a" and the data "x"; a2 differs in data and b1 in name.
        Assert.Equal(new[] { "a2", "b1" }, key.GetValueNames().OrderBy(n => n));
        // Deleting the key lets a rerun start empty.
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\RmvTest");
    }
}
