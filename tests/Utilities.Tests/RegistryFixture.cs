using System;
using System.IO;
using Microsoft.Win32;
using Utilities;
using Xunit;

// Sets, in Mono's registry, the values that the add-in's installer writes, before any test
// touches Constants, whose static fields read them once. Mono caches a key per spelling of its
// path until the process ends, so each value is written under the spelling that the code reads.
public class RegistryFixture
{
    public const string MachineKey = @"HKEY_LOCAL_MACHINE\Software\Belvevel Actuaire Inc.";
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "aea-tests-" + Guid.NewGuid().ToString("N")) + "/";
    public static readonly string KeyFile = Folder + "keys.txt";

    public RegistryFixture()
    {
        Directory.CreateDirectory(Folder);
        Registry.CurrentUser.CreateSubKey(RegistryExtractor.gRegPath);
        Registry.LocalMachine.CreateSubKey(RegistryExtractor.gRegPath);
        foreach (string name in new[] { "XLLPath32", "XLLPath64", "InstallDir", "Data", "AppData" })
        {
            RegistryExtractor.SetRegistryValue(0, name, Folder);
        }
        SetKeyFile(KeyFile, null);
    }

    public static void SetKeyFile(string path, string content)
    {
        Registry.SetValue(MachineKey, "KeyFile", path);
        if (content != null)
        {
            File.WriteAllText(path, content);
        }
    }
}

[CollectionDefinition("registry")]
public class RegistryCollection : ICollectionFixture<RegistryFixture> { }
