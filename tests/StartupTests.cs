using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StartupTests
{
    // Runs the program's start in a domain of its own, as Program.Main runs it, closing each window
    // it opens; returns the first window's type and title.
    private static string RunStart()
    {
        AppDomain domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            StartProbe probe = (StartProbe)domain.CreateInstanceAndUnwrap(typeof(StartProbe).Assembly.FullName, typeof(StartProbe).FullName);
            return probe.Run(typeof(Startup).Assembly.Location);
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    public sealed class StartProbe : MarshalByRefObject
    {
        public string Run(string program)
        {
            string shown = null;
            Application.Idle += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    shown = shown ?? form.GetType().Name + ": " + form.Text;
                    form.Close();
                    return;
                }
            };
            AppDomain.CurrentDomain.ExecuteAssembly(program);
            return shown;
        }
    }

    [Fact]
    public void LicenceRefused_OpensRegistrationForm()
    {
        Assert.False(LicenseChecker.IsLicensed());
        Assert.StartsWith("frmRegister", RunStart());
    }

    [Fact]
    public void AlreadyRunning_SaysSoAndOpensNothingElse()
    {
        using (Mutex other = new Mutex(true, "ZENDETIA-DH500"))
        {
            string caption = StringResources.GetString(System.Globalization.CultureInfo.InstalledUICulture.Name == "zh-CN" ? 100405433 : 100405457);
            Assert.EndsWith(": " + caption, RunStart());
            other.ReleaseMutex();
        }
    }
}
