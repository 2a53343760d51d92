using System;
using Utilities;

// What the add-in does when it loads: check the licence, and ask for a key when there is none.
public static class Program
{
    [STAThread]
    public static void Main()
    {
        Logging log = new Logging("example");
        bool registered = Registration.Instance.VerifyRegistration();
        log.WriteLog("VerifyRegistration: " + registered);
        if (!registered)
        {
            log.WriteLog("Registration dialog: " + Registration.Instance.ShowRegistrationForm());
        }
    }
}
