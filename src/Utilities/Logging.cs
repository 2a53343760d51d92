/*
 * aKey wraps one registration key string. Logging appends lines prefixed with the local date and
 * time to a text file built from DataPath, creating the file empty on construction.
 */
using System;
using System.IO;

namespace Utilities
{
    public class aKey
    {
        public string RegistrationKey { get; set; }
        public aKey(string number)
        {
            this.RegistrationKey = number;
        }

    }

    public class Logging
    {
        string fileName_;
        public Logging(string fileName)
        {
            // No separator is added after DataPath.
            this.fileName_ = Constants.DataPath+"log_" + fileName + ".txt";
            if (!File.Exists(this.fileName_))
            {
                using (File.Create(this.fileName_)) { };
            }
        }
        public void WriteLog(string message)
        {
            using (StreamWriter writer = new StreamWriter(this.fileName_, true))
            {
                writer.WriteLine(DateTime.Now.ToString() + " " + message);
            }
        }
    }
}
