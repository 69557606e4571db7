/*
 * Application entry routine that permits only one running copy, guarded by a named mutex that uses
 * the entry assembly's name. The first instance applies Windows Forms visual settings and sets the
 * registration language from saved settings. It then initializes the registration server and opens
 * the main form or the registration form, or shows a message. A second instance only shows a
 * warning and returns.
 */
using BFDX.Register;
using BFDX.DP015.Properties;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

internal static class Startup
{
    [STAThread]
    internal static void RunSingleInstance()
    {
        bool createdNew;
        // Passing initiallyOwned as true makes the creating process own the mutex at once.
        // createdNew reports whether this process created it, so a later copy sees false.
        Mutex mutex = new Mutex(true, Assembly.GetEntryAssembly().GetName().Name, out createdNew);
        if (createdNew)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RegisterServer.Language = Settings.Default.Language;
            if (RegisterServer.Initialize(StringResources.GetString(100408639), StringResources.GetString(100409301), StringResources.GetString(100409112), true))
            {
                // Installs without a license go to the registration form instead of the main form.
                if (LicenseChecker.IsLicensed())
                {
                    // Without a loaded serial number record, the main form never opens. Which
                    // message appears depends on whether the installed UI culture matches a
                    // culture name held in resources.
                    if (SerialNumberFile.Load(0) != null)
                    {
                        Application.Run(new MainForm());
                    }
                    else if (CultureInfo.InstalledUICulture.Name == StringResources.GetString(100417728))
                    {
                        PromptBox.Show(null, StringResources.GetString(100409127));
                    }
                    else
                    {
                        PromptBox.Show(null, StringResources.GetString(100409172));
                    }
                }
                else
                {
                    Application.Run(new BFDX.Register.frmRegister());
                }
            }
            else if (CultureInfo.InstalledUICulture.Name == StringResources.GetString(100417728))
            {
                PromptBox.Show(null, StringResources.GetString(100405394), StringResources.GetString(100405433), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PromptBox.Show(null, StringResources.GetString(100405448), StringResources.GetString(100405457), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The mutex is released only on the path that created it. Application.Run blocks until
            // its form closes, so the mutex stays held for as long as the application runs.
            mutex.ReleaseMutex();
        }
        else
        {
            // Another instance already holds the mutex. This copy picks a message pair by
            // installed UI culture, shows the warning and does not start.
            if (CultureInfo.InstalledUICulture.Name == StringResources.GetString(100417728))
            {
                PromptBox.Show(null, StringResources.GetString(100405485), StringResources.GetString(100405433), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PromptBox.Show(null, StringResources.GetString(100405258), StringResources.GetString(100405457), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
