/*
 * Reads and writes the add-in's values under the company subkey in the 32-bit registry view, and
 * manages the licence key file whose path comes from the KeyFile value. regtype selects the hive:
 * 0 is the current user, 1 the local machine, and, for reads only, 2 the classes root. The key
 * file holds keys separated by \n. Readers treat a missing entry as no keys, and writers rewrite
 * the whole file.
 */
using System;
using System.IO;
using Microsoft.Win32;

using System.Security.Principal;


using System.Windows.Forms;
using System.Collections.Generic;
using Utilities.Properties;

namespace Utilities
{
    public static class RegistryExtractor
    {
        public static int gRegistryType = 1;
        public static string gRegPath = "SOFTWARE\\Belvevel Actuaire Inc.\\";
        public static string gkeyPath = "SOFTWARE\\Belvevel Actuaire Inc.\\";

        public static string getKeyFile()
        {
            RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            // A missing subkey leaves rk null, so GetValue throws NullReferenceException, which
            // the key-file readers treat as no keys. A missing KeyFile value returns the text "not
            // found" as the path.
            RegistryKey rk = hklm.OpenSubKey(@"Software\Belvevel Actuaire Inc.");

            return rk.GetValue("KeyFile", "not found").ToString();
        }
        public static Boolean hasAdminRights()
        {
            return true;
        }

        public static bool SetRegistryValue(int regtype, string regvalueNm, object regvalue)
        {
            RegistryKey baseKey = null;
            switch (regtype)
            {
                case 0:
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
                    break;
                case 1:
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    break;
                default: break;
            }
            if (regtype == 1)
            {
                if (!hasAdminRights())
                {
                    MessageBox.Show("You need to run Excel as an Administrator to perform this action.", "Admin Privileges needed");
                    return false;
                }
            }

            using (baseKey)
            using (RegistryKey rk = baseKey.OpenSubKey(gRegPath, true))
            {
                rk.SetValue(regvalueNm, regvalue, RegistryValueKind.String);
            }
            return true;
        }

        public static object GetRegistryValue(int regtype, string regvalueNm)
        {
            object regvalue = null;
            RegistryKey baseKey = null;

            switch (regtype)
            {
                case 0:
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
                    break;
                case 1:
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    break;
                case 2:
                    baseKey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                    break;
                default: break;
            }

            try
            {

                // A null baseKey from an unknown regtype, or a missing subkey, throws
                // NullReferenceException, which becomes an empty string below. A missing value
                // also gives an empty string, through the default.
                RegistryKey rk = baseKey.OpenSubKey(gRegPath, false);
                regvalue = rk.GetValue(regvalueNm, "").ToString();
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    regvalue = "";
                }
                else
                {
                    throw;
                }
            }
            return regvalue;
        }

        public static string[] GetKeysValue()
        {
            string[] keys = null;
            try
            {
                // Splits only on \n, so CRLF files leave \r on each key, and a trailing newline
                // adds a final empty entry. Any caught exception, such as a missing file, leaves
                // keys null.
                keys = File.ReadAllText(RegistryExtractor.getKeyFile()).Split(new char[] { '\n' });
            }
            catch (Exception e)
            {

                if (e is NullReferenceException)
                {
                    keys = null;
                }
            }
            return keys;
        }

        public static List<aKey> GetKeysValueAsListOfAKey()
        {
            string[] keys = null;
            try
            {
                keys = File.ReadAllText(RegistryExtractor.getKeyFile()).Split(new char[] { '\n' });
            }
            catch (Exception e)
            {

                if (e is NullReferenceException)
                {
                    keys = null;
                }
            }
            if (keys == null)
            {
                // An unreadable file gives an empty list instead of null. Otherwise each line,
                // empty ones included, becomes one aKey.
                return new List<aKey>();
            }

            List<aKey> aKeys = new List<aKey>();
            foreach (string key in keys)
            {
                aKeys.Add(new aKey(key));
            }

            return aKeys;
        }

        public static List<string> GetKeysValueAsListOfString()
        {
            string[] keys = null;
            try
            {
                keys = File.ReadAllText(RegistryExtractor.getKeyFile()).Split(new char[] { '\n' });
            }
            catch (Exception e)
            {

                if (e is NullReferenceException)
                {
                    keys = null;
                }
            }
            if (keys == null)
            {
                return new List<string>();
            }

            List<string> ks = new List<string>(keys);
            // Remove drops only the first empty entry, so "A\nB\n" becomes A, B.
            ks.Remove("");
            return ks;
        }

        public static bool AddKeyValue(string key)
        {
            List<string> keys = RegistryExtractor.GetKeysValueAsListOfString();

            // The first key gets a trailing newline, so adding K to an empty file writes "K\n",
            // while adding B to a file holding A writes "A\nB".
            if (keys.Count == 0)
            {
                key += "\n";
            }
            keys.Add(key);
            try
            {
                File.WriteAllText(RegistryExtractor.getKeyFile(), string.Join("\n", keys));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        public static bool SetKeyValue(string[] keys)
        {
            string str = string.Join("\n", keys);
            try
            {
                // A lone key gets a trailing newline, as in AddKeyValue. A failed write returns
                // false without a message.
                if (keys.Length == 1)
                {
                    str = keys[0] + "\n";
                }
                File.WriteAllText(RegistryExtractor.getKeyFile(), str);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        //Remove Specific value of SubKey
        public static void RmvSpecRegValue(string SubKeyNm, string regvalueNm, object regvalue)
        {
            try
            {

                RegistryKey rkSubKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SubKeyNm, true);
                string[] valueNm = rkSubKey.GetValueNames();

                foreach (String Vn in valueNm)
                {

                    // Deletes each current-user value whose name starts with the prefix and whose
                    // data equals regvalue by object.Equals. With Key1 = x, Key2 = y, prefix Key
                    // and regvalue x, only Key1 is deleted.
                    if ((Vn.StartsWith(regvalueNm) & object.Equals(rkSubKey.GetValue(Vn), regvalue)))
                    {

                        rkSubKey.DeleteValue(Vn, false);
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }

        }
    }
}
