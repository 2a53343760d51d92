/*
 * Decides whether the add-in is licensed on this machine and watches stored timestamps for clock
 * or registry tampering. Codes from the key file are RC2-decrypted into a dash-separated byte list
 * and matched against local adapter addresses. A matching code supplies an expiry date and feature
 * flags, which VerifyRegistration leaves in this object's fields. Use the singleton Instance, so
 * the flags read later by IsBourseActivated, UseMenus, ValidUntil and ValidateTampering are the
 * ones set during validation.
 */
using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Utilities;
using Utilities.Forms;

using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

public class Registration
{
    static Registration instance;
    /// <summary>
    /// Static, so once any code validates, later VerifyRegistration calls return true without
    /// rereading the key file.
    /// </summary>
    static bool registered;
    DateTime m_dateUntil;
    bool m_bourseFile = false;

    /// <summary>
    /// RC2 IV and key shared by every encrypt and decrypt call. The 8-byte IV matches RC2's 64-bit
    /// block, and the key is 16 bytes.
    /// </summary>
    byte[] iv = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    byte[] ke = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    bool m_menusEnabled = true;
    bool m_checkTampering = true;

    /// <summary>
    /// Encrypted dash-separated strings that LogDate and ValidateTampering decrypt into registry
    /// key paths and value names, so they must stay in step with ke and iv.
    /// </summary>
    string m_key1 = "94-124-84-129-198-5-131-88-155-81-148-135-246-22-13-209-179-232-69-202-40-27-142-139-196-98-159-178-7-163-74-94-206-175-179-206-241-107-11-186";
    string m_key3 = "94-124-84-129-198-5-131-88-155-81-148-135-246-22-13-209-179-232-69-202-40-27-142-139-142-244-9-227-34-159-33-37-116-70-81-3-193-5-81-73";
    string m_key6 = "237-99-65-152-36-21-24-159";
    string m_key8 = "248-62-240-218-246-111-103-108-170-35-12-52-113-111-130-49";
    string m_keyA = "72-26-196-165-194-73-189-225";
    string m_keyB = "94-124-84-129-198-5-131-88-155-81-148-135-246-22-13-209-179-232-69-202-40-27-142-139-147-39-131-44-30-227-195-36-184-64-218-45-64-223-145-146-115-36-150-249-99-7-219-193-234-36-44-99-163-80-62-141";


    public static Registration Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Registration();
            }
            return instance;
        }
    }

    public bool IsBourseActivated
    {
        get { return m_bourseFile; }
    }

    public string GetMAC(string name = "")
    {
        byte[] myMac = null;
        try
        {
            NetworkInterface[] interfaceAll =
            NetworkInterface.GetAllNetworkInterfaces();
            // By default the first non-loopback adapter is used. A given name selects the last
            // Ethernet adapter with exactly that name, and a name that matches nothing keeps the
            // default.
            NetworkInterface intfMine = Array.Find(interfaceAll, i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            if (!name.Equals(""))
            {
                foreach (NetworkInterface item in interfaceAll)
                {
                    if ((item != null) &&
((item.NetworkInterfaceType == NetworkInterfaceType.Ethernet)) &&
(item.Name.Equals(name)))
                    {
                        intfMine = item;
                    }
                }
            }
            if (intfMine != null)
            {
                myMac = intfMine.GetPhysicalAddress().GetAddressBytes();
            }
            // Returns decimal bytes joined by dashes, e.g. {0, 26, 43, 60, 77, 94} gives
            // 0-26-43-60-77-94.
            return this.TransformToString(myMac);
        }
        catch (Exception)
        {
            throw;
        }

    }

    public string[] GetMacList()
    {
        string[] mList = null;
        byte[] macAddress = new byte[1];
        NetworkInterface[] interfaceAll =
        NetworkInterface.GetAllNetworkInterfaces();
        // Has one slot per adapter plus one. Only Ethernet and Wi-Fi adapters get their name, at
        // their own index, so null gaps and a null last slot are expected and callers skip them.
        mList = new string[interfaceAll.Length + 1];

        for (int i = 0; i <= interfaceAll.Length - 1; i++)
        {
            NetworkInterface currentInterface = interfaceAll[i];
            if ((currentInterface != null) &&
((currentInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
|
(currentInterface.NetworkInterfaceType ==
NetworkInterfaceType.Wireless80211)))
            {
                mList[i] = currentInterface.Name;
            }
        }
        return mList;
    }

    public string Encrypt(string PlainText)
    {
        byte[] toBytes = Encoding.ASCII.GetBytes(PlainText);
        return this.EncryptBytes(toBytes);
    }

    public string EncryptBytes(byte[] bt)
    {
        // Uses the provider's default CBC mode with PKCS7 padding, so 13 input bytes become 16
        // bytes of ciphertext.
        RC2CryptoServiceProvider r = new RC2CryptoServiceProvider();
        ICryptoTransform ct = r.CreateEncryptor(ke, iv);

        MemoryStream ms = new MemoryStream();
        CryptoStream csRemote = new CryptoStream(ms, ct, CryptoStreamMode.Write);

        csRemote.Write(bt, 0, bt.Length);
        csRemote.FlushFinalBlock();

        return this.TransformToString(ms.ToArray());
    }

    public string Decrypt(string toDescrypt)
    {
        return Encoding.ASCII.GetString(DecryptBytes(toDescrypt));
    }

    public byte[] DecryptBytes(string toDecrypt)
    {
        RC2CryptoServiceProvider r = new RC2CryptoServiceProvider();
        ICryptoTransform ct = r.CreateDecryptor(ke, iv);
        CryptoStream csRemote = new CryptoStream(new MemoryStream(this.TransformToByte(toDecrypt)), ct, CryptoStreamMode.Read);

        // A single Read of up to 100 bytes is made into a 101-byte buffer. Unused trailing bytes
        // stay zero, and any plaintext past 100 bytes is cut off.
        byte[] b = new byte[101];

        try
        {
            csRemote.Read(b, 0, 100);
        }
        catch (Exception e)
        {
            // A bad key or bad padding yields one zero byte instead of an exception. Other
            // exceptions are ignored, and the buffer is returned as far as it was filled.
            if (e is CryptographicException)
            {
                return new byte[1];
            }
        }

        return b;
    }


    public string TransformToString(byte[] bytes)
    {
        string outString = "";

        try
        {
            byte b = 0;
            foreach (byte byt in bytes)
            {
                b = byt;
                outString += (Convert.ToString(b) + "-");
            }
            return outString.Substring(0, outString.Length - 1);
        }
        catch (Exception)
        {
            throw;
        }
    }

    public byte[] TransformToByte(string str)
    {
        string[] strArray = str.Split(new char[] { '-' });
        byte[] bytArray = new byte[strArray.Length];
        try
        {
            int i = 0;
            for (i = 0; i <= strArray.Length - 1; i++)
            {
                // Reverses TransformToString, so "0-26-43" gives {0, 26, 43}. A non-numeric piece
                // returns a single zero byte. Other errors, such as a piece above 255, return the
                // partly filled array.
                bytArray[i] = Convert.ToByte(strArray[i]);
            }
        }
        catch (Exception e)
        {
            if (e is FormatException)
            {
                return new byte[1];
            }
        }

        return bytArray;
    }

    public DialogResult ShowRegistrationForm()
    {
        Key key = new Key();
        key.Registration = this;
        key.ShowDialog();
        return key.DialogResult;
    }

    public bool VerifyRegistration()
    {
        if (registered)
            return true;

        string[] keys = RegistryExtractor.GetKeysValue();
        if (keys == null)
            return false;
        bool isRegistered = false;
        // Tries each key-file line in turn and stops at the first code that validates. The flags
        // left behind come from the last code whose adapter test passed.
        foreach (string strCode in keys)
        {
            try
            {
                if (strCode != null)
                {
                    isRegistered = this.ValidateUserCode(strCode);
                }

                if (isRegistered)
                {
                    break;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        Registration.registered = isRegistered;
        return isRegistered;

    }

    public bool UseMenus()
    {
        return m_menusEnabled;
    }
    public bool ValidateUserCode(string code)
    {
        bool valid = false;
        try
        {
            bool result = false;

            string str = this.Decrypt(code);
            byte[] byt = this.TransformToByte(str);
            byte[] byt2 = this.TransformToByte(this.GetMAC());

            // The code must decode to more bytes than the default adapter address. A code that
            // failed to decrypt or parse comes back as one byte and is rejected here.
            if (byt.Length <= byt2.Length)
            {
                return false;
            }

            foreach (string item in this.GetMacList())
            {
                if (item != null)
                {
                    byt2 = this.TransformToByte(this.GetMAC(item));
                    // Each of the first six code bytes must contain every bit set in the adapter's
                    // byte. For adapter byte 26, code byte 62 passes because 26 & 62 = 26, while
                    // code byte 16 fails. Any listed Ethernet or Wi-Fi adapter can satisfy this
                    // test.
                    if ((((byt2[0] & byt[0]) == byt2[0] && (byt2[1] & byt[1]) == byt2[1]) && ((byt2[2] & byt[2]) == byt2[2] && (byt2[3] & byt[3]) == byt2[3])) && ((byt2[4] & byt[4]) == byt2[4] && (byt2[5] & byt[5]) == byt2[5]))
                    {
                        result = true;
                        break;
                    }
                }
            }

            if (result)
            {
                // Bytes 6 to 9 hold the expiry date, with the year stored high byte first: {7,
                // 232, 12, 31} gives 7 * 256 + 232 = 2024, month 12, day 31.
                byte[] byt3 = new byte[] { byt[6], byt[7], byt[8], byt[9] };

                if (byt.Length > 10)
                {
                    if (byt[10] == 1)
                    {
                        m_bourseFile = true;
                    }
                }
                // Each flag is on only when its byte is 1. Bytes 11 to 13 are indexed directly, so
                // a code that reaches this point needs at least 14 bytes, or
                // IndexOutOfRangeException propagates.
                m_menusEnabled = (byt[11] == 1);
                m_checkTampering = (byt[12] == 1);

                int year = byt3[0] * 256 + byt3[1];
                int month = byt3[2];
                int day = byt3[3];
                int num5 = byt[13];
                DateTime time = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
                // Adding one day keeps the code valid through the whole expiry day. An expiry of
                // 2024-12-31 holds until midnight at the start of 2025-01-01, and that midnight is
                // what m_dateUntil stores.
                time = time.AddDays(1);
                if (time >= DateTime.Now)
                {
                    valid = true;
                    m_dateUntil = time;
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        return valid;
    }

    public DateTime ValidUntil()
    {
        // Runs the check first so m_dateUntil is filled. With no accepted code it stays
        // DateTime.MinValue.
        this.VerifyRegistration();
        return m_dateUntil;
    }

    public void LogDate(DateTime dt)
    {
        byte[] near_date = new byte[8];
        // Stores the current time as an encrypted 8-byte Windows file time in two registry
        // locations, then sets a marker showing that timestamps were written.
        Buffer.BlockCopy(BitConverter.GetBytes(DateTime.Now.ToFileTime()), 0, near_date, 0, 8);
        string str = EncryptBytes(near_date);
        Registry.SetValue(Decrypt(m_key1), Decrypt(m_key6), str);
        Registry.SetValue(Decrypt(m_keyB), Decrypt(m_key8), str);
        Registry.SetValue(Decrypt(m_key3), Decrypt(m_keyA), "True");
    }

    public bool ValidateTampering()
    {
        // Depends on byte 12 of the accepted code, so VerifyRegistration must run first. Until it
        // does, the check stays enabled.
        if (!m_checkTampering)
            return true;
        string str = Registry.GetValue(Decrypt(m_key1), Decrypt(m_key6), "").ToString();
        string str2 = Registry.GetValue(Decrypt(m_keyB), Decrypt(m_key8), "").ToString();
        // If either timestamp is missing, the marker decides. True means timestamps were written
        // and are now gone, which fails the check; any other value means nothing has been logged
        // yet, which passes.
        if ((((str == null) || str.Equals("")) || str2 == null) || str2.Equals(""))
        {
            string tampered = Registry.GetValue(Decrypt(m_key3), Decrypt(m_keyA), "").ToString();
            if (tampered != null)
            {
                if (tampered.Equals("True"))
                    return false;
                else
                    return true;
            }
        }
        if (str != null && str2 != null &&  !str.Equals(str2))
        {
            return false;
        }
        // Passes only while the logged time is earlier than now. A time logged at 10:00 with the
        // clock now at 09:00 fails.
        if (  DateTime.FromFileTime(BitConverter.ToInt64(DecryptBytes(str), 0)) < DateTime.Now )
        {
            return true;
        }
        return false;
    }

}
