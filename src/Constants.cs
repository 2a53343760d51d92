/*
 * Holds the add-in's shared settings: install, data and temp paths read from the current user's
 * registry, the data workbooks' names with their paths and download URLs, and a help-page URL for
 * each worksheet function. The registry-based fields are filled once, when any member of the class
 * is first used. Later fields are built from earlier ones, so their order matters. The parallel
 * names, paths and urls arrays let callers walk the data workbooks by index.
 */
using Utilities;
using static Constants;
public static class Constants
{
    /// <summary>
    /// A const, so code compiled against it keeps this value until it is rebuilt, while the static
    /// fields below are evaluated at run time.
    /// </summary>
    public const string version_aea = "4.5.8";
    /// <summary>
    /// Type 0 reads HKEY_CURRENT_USER in the 32-bit view under the company subkey. A missing subkey
    /// or value yields an empty string rather than an exception, so any of these paths can come out
    /// empty. Other registry errors propagate and make the whole class fail to initialise.
    /// </summary>
    public static string XLLPATH32 = RegistryExtractor.GetRegistryValue(0, "XLLPath32").ToString();
    public static string XLLPATH64 = RegistryExtractor.GetRegistryValue(0, "XLLPath64").ToString();
    public static string INSTALLPATH = RegistryExtractor.GetRegistryValue(0, "InstallDir").ToString();
    public static string DataPath = RegistryExtractor.GetRegistryValue(0, "Data").ToString();
    /// <summary>
    /// Static fields initialise in textual order, so DocPath must stay below INSTALLPATH; placed
    /// above it, DocPath would see null and hold only the file name. No separator is added, so
    /// InstallDir is expected to end with a backslash.
    /// </summary>
    public static string DocPath =  INSTALLPATH + "ActuarialFunctions-AddIn.chm";
    /// <summary>
    /// Appends \Temp\ to the AppData value, so TempPath ends with a separator and a file name can
    /// be appended directly.
    /// </summary>
    public static string TempPath = RegistryExtractor.GetRegistryValue(0, "AppData").ToString() + "\\Temp\\";

    public static string VERSIONFILENAME =  "versions.txt";
    public static string VERSIONFILEURL = "https://downloads.example/versions.txt";

    //BELVEVEL
    public static string AUBINQXNAME = "Belvevel Qx.xlsm";
    /// <summary>
    /// Each path joins DataPath and the file name with a backslash, e.g. a DataPath of C:\Data
    /// gives C:\Data\Belvevel Qx.xlsm.
    /// </summary>
    public static string AUBINQXPATH = DataPath + "\\" + AUBINQXNAME;
    public static string AUBINQXURL = "https://downloads.example/Belvevel-Qx.xlsm";

    public static string AUBINSTATNAME = "Belvevel Stat.xlsm";
    public static string AUBINSTATPATH = DataPath + "\\" + AUBINSTATNAME;
    public static string AUBINSTATURL = "https://downloads.example/Belvevel-Stat.xlsm";

    public static string AUBINSTOCKSNAME = "Belvevel Stocks.xlsm";
    public static string AUBINSTOCKSPATH = DataPath + "\\" + AUBINSTOCKSNAME;
    public static string AUBINSTOCKSURL = " https://downloads.example/Belvevel-Stocks.xlsm";

    public static string MY_AEA_NAME = "my_aea.xlsm";
    public static string MY_AEA_PATH = DataPath + "\\" + MY_AEA_NAME;

    /// <summary>
    /// The three arrays are parallel, so index i in names, paths and urls refers to the same
    /// workbook. urls has one entry fewer because my_aea.xlsm has no download address, so a loop
    /// over urls must stop before the last name.
    /// </summary>
    public static string[] names = new string[] { AUBINQXNAME, AUBINSTATNAME, AUBINSTOCKSNAME, MY_AEA_NAME };
    public static string[] paths = new string[] { AUBINQXPATH, AUBINSTATPATH, AUBINSTOCKSPATH, MY_AEA_PATH };
    public static string[] urls = new string[] { AUBINQXURL, AUBINSTATURL, AUBINSTOCKSURL };

    /// <summary>
    /// Four names minus one gives 3, which equals urls.Length, the number of workbooks that have a
    /// download address.
    /// </summary>
    public static int filesCount = names.Length - 1;

    //DOCS
    public const string HELP_URL = "https://help.example/assets/help_on_functions/";

    public const string versionAeaHelp = HELP_URL + "versionaea.html";
    public const string certainHelp = HELP_URL + "certain.html";
    public const string getLxHelp = HELP_URL + "getlx.html";
    public const string jsHelp = HELP_URL + "js.html";
    public const string jlHelp = HELP_URL + "jl.html";
    public const string lifeInsHelp = HELP_URL + "lifeins.html";
    public const string lxHelp = HELP_URL + "lx.html";
    public const string LifeExpectancyHelp = HELP_URL + "lifeexpectancy.html";
    public const string tpxHelp = HELP_URL + "tpx.html";
    public const string tqxHelp = HELP_URL + "tqx.html";
    public const string vtHelp = HELP_URL + "vt.html";
    public const string truncVectorHelp = HELP_URL + "truncvector.html";

    public const string yearlyStatHelp = HELP_URL + "yearlystat.html";
    public const string monthlyStatHelp = HELP_URL + "monthlystat.html";
    public const string dailyStatHelp = HELP_URL + "dailystat.html";

    //GOVERNMENT
    public const string annproxyHelp = HELP_URL + "annproxy.html";
    public const string aweHelp = HELP_URL + "awe.html";
    public const string ciaHelp = HELP_URL + "cia.html";
    public const string cpiHelp = HELP_URL + "cpi.html";
    public const string cppHelp = HELP_URL + "cpp.html";
    public const string maxtransferHelp = HELP_URL + "maxtransfer.html";
    public const string oasHelp = HELP_URL + "oas.html";
    public const string qppHelp = HELP_URL + "qpp.html";
    public const string retallowanceHelp = HELP_URL + "retallowance.html";
    public const string taxstatHelp = HELP_URL + "taxstat.html";

    //DATETIME
    public const string addDateHelp = HELP_URL + "adddate.html";
    public const string cleanDateHelp = HELP_URL + "cleandate.html";
    public const string eligDateHelp = HELP_URL + "eligdate.html";
    public const string eligDate2Help = HELP_URL + "eligdate2.html";
    public const string firstDayOfMonthHelp = HELP_URL + "firstdayofmonth.html";
    public const string fmtDateHelp = HELP_URL + "fmtdate.html";
    public const string fmtMonthHelp = HELP_URL + "fmtmonth.html";
    public const string MonthNumHelp = HELP_URL + "monthnum.html";
    public const string fmtQuarterHelp = HELP_URL + "fmtquarter.html";
    public const string LastDayOfMonthHelp = HELP_URL + "lastdayofmonth.html";
    public const string quarterHelp = HELP_URL + "quarter.html";
    public const string zDurHelp = HELP_URL + "zdur.html";

    //FINANCIAL
    public const string marketQuoteHelp = HELP_URL + "marketquote.html";

    //PENSION
    public const string futureAverageEarningsHelp = HELP_URL + "futureaverageearnings.html";
    public const string AverageEarningsHelp = HELP_URL + "averageearnings.html";
    public const string bestAverageEarningsHelp = HELP_URL + "bestaverageearnings.html";
    public const string bestConsecutiveAverageEarningsHelp = HELP_URL + "bestconsecutiveaverageearnings.html";
    public const string fundReturnHelp = HELP_URL + "fundreturn.html";
    public const string pVSalHelp = HELP_URL + "pvsal.html";
    public const string sumContribHelp = HELP_URL + "sumcontrib.html";

    //UTILITIES
    public const string cleanStringHelp = HELP_URL + "cleanstring.html";
    public const string findFirstNameHelp = HELP_URL + "findfirstname.html";
    public const string findLastNameHelp = HELP_URL + "findlastname.html";
    public const string fmtNumHelp = HELP_URL + "fmtnum.html";
    public const string gridHelp = HELP_URL + "grid.html";
    public const string invNameHelp = HELP_URL + "invname.html";
    public const string invStringHelp = HELP_URL + "invstring.html";
    public const string scalAddHelp = HELP_URL + "scaladd.html";
    public const string scalDivHelp = HELP_URL + "scaldiv.html";
    public const string scalMulHelp = HELP_URL + "scalmul.html";
    public const string scalSubHelp = HELP_URL + "scalsub.html";
    public const string vecAddHelp = HELP_URL + "vecadd.html";
    public const string vecSubHelp = HELP_URL + "vecsub.html";
    public const string vecMulHelp = HELP_URL + "vecmul.html";
    public const string vecDivHelp = HELP_URL + "vecdiv.html";
    public const string vecInvHelp = HELP_URL + "vecinv.html";
    public const string vecProductHelp = HELP_URL + "vecproduct.html";
    public const string VecSumHelp = HELP_URL + "vecsum.html";
}
