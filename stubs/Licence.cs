// Stand-in for the obfuscator's virtual machine (AppResources, ScriptEngine) that ran the bodies of
// the licence checks, and for the licence server, its record and the USB dongle (JALBETIX types).
// None of them shipped. Every licence call is refused: false for each check, an empty list for
// LoadDeviceList; Run has nothing to prepare. No key, setting or date passes it.
using System.IO;

internal static class AppResources
{
    private static readonly ScriptEngine engine = new ScriptEngine();

    internal static ScriptEngine GetScriptEngine()
    {
        return engine;
    }

    internal static Stream GetScriptStream()
    {
        return Stream.Null;
    }
}

internal sealed class ScriptEngine
{
    // LicenseChecker.LoadDeviceList's body.
    private const string LoadDeviceListBody = "Er<hm`Pom<";

    internal object Evaluate(Stream script, string body, object[] args)
    {
        if (body == LoadDeviceListBody)
        {
            return new string[0];
        }
        return false;
    }

    internal void Run(Stream script, string body, object[] args)
    {
    }
}

namespace JALBETIX.Cryptography
{
    internal sealed class RSAsvr
    {
    }
}

namespace JALBETIX.Register
{
    internal sealed class LicenseInfo
    {
    }
}

namespace JALBETIX.IO.USB
{
    public sealed class ProUSB
    {
    }
}
