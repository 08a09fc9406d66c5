/*
 * Runs a WPF setup wizard whose window is loaded from an embedded XAML resource and which installs
 * an embedded backend installer. The constructor finds the named controls and wires their events.
 * ShowStep switches the visible panel and relabels the buttons, and UpdateInstallPermission gates
 * the main button on the install flag and the consent box. BeginInstallAsync runs Preflight on the
 * UI thread, which checks for admin rights, a running tunnel service and open app windows. It then
 * hands InstallCore to a worker thread, which extracts and silently runs the backend, checks the
 * installed executable's version and may create a desktop shortcut. The isInstalling flag is
 * shared by the close, minimize, back and window-closing handlers so the wizard cannot be
 * dismissed mid-install.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

[assembly: AssemblyVersion("0.5.23.0")]

internal sealed class RenviraInstaller {
    [STAThread]
    public static void Main() {
        var app = new Application();
        try {
            var installer = new RenviraInstaller();
            app.Run(installer.window);
        } catch (Exception ex) {
            MessageBox.Show("Помилка запуску LannoLor Setup:\n" + ex.Message, "LannoLor", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// Every control field is assigned once in the constructor through Find, so construction fails
    /// with an exception if the XAML lacks any of these names.
    /// </summary>
    private readonly Window window;
    private readonly StackPanel languagePanel;
    private readonly StackPanel welcomePanel;
    private readonly StackPanel agreementPanel;
    private readonly StackPanel progressPanel;
    private readonly StackPanel donePanel;
    private readonly Button mainButton;
    private readonly Button backButton;
    private readonly Button privacyButton;
    private readonly Button closeButton;
    private readonly Button minimizeButton;
    private readonly CheckBox shortcutCheck;
    private readonly CheckBox launchCheck;
    private readonly CheckBox agreementCheck;
    private readonly TextBlock progressStatus;
    private readonly TextBlock progressNote;
    private readonly TextBlock shortcutStatus;
    private readonly ComboBox languageCombo;
    private readonly TextBox agreementText;
    private readonly ScrollViewer contentScroll;
    /// <summary>
    /// Language key passed to every string lookup; it starts as "en" and the constructor replaces
    /// it with the normalized current UI culture.
    /// </summary>
    private string uiLanguage = "en";
    private enum SetupStep { Language, Welcome, Agreement, Installing, Done }
    /// <summary>
    /// Current wizard step; only ShowStep assigns it, and the button handlers branch on it.
    /// </summary>
    private SetupStep step;
    /// <summary>
    /// True from just before the Installing step is shown until the install task finishes, whether
    /// it succeeds or fails.
    /// </summary>
    private bool isInstalling;
    /// <summary>
    /// Set only after a successful install; from then on the main button finishes the wizard
    /// instead of advancing it.
    /// </summary>
    private bool installed;
    /// <summary>
    /// Executable path returned by InstallCore; StartVpn falls back to the registry lookup when it
    /// is empty.
    /// </summary>
    private string installedExecutable = "";
    private string shortcutDescription = "";

    private RenviraInstaller() {
        using (var xaml = GetResource("RenviraInstaller.xaml")) {
            window = (Window)XamlReader.Load(xaml);
        }
        // Clamps the size to the work area minus a 24-pixel margin, within fixed bounds: a
        // 1366-wide work area gives 1342, capped to 930, and a 500-wide one gives 476, raised to
        // 530.
        window.Width = Math.Min(930, Math.Max(530, SystemParameters.WorkArea.Width - 24));
        window.Height = Math.Min(600, Math.Max(390, SystemParameters.WorkArea.Height - 24));

        languagePanel = Find<StackPanel>("LanguagePanel");
        welcomePanel = Find<StackPanel>("WelcomePanel");
        agreementPanel = Find<StackPanel>("AgreementPanel");
        progressPanel = Find<StackPanel>("ProgressPanel");
        donePanel = Find<StackPanel>("DonePanel");
        mainButton = Find<Button>("MainButton");
        backButton = Find<Button>("BackButton");
        privacyButton = Find<Button>("PrivacyButton");
        closeButton = Find<Button>("CloseButton");
        minimizeButton = Find<Button>("MinimizeButton");
        shortcutCheck = Find<CheckBox>("ShortcutCheck");
        launchCheck = Find<CheckBox>("LaunchCheck");
        agreementCheck = Find<CheckBox>("AgreementCheck");
        languageCombo = Find<ComboBox>("LanguageCombo");
        agreementText = Find<TextBox>("AgreementText");
        contentScroll = Find<ScrollViewer>("ContentScroll");
        progressStatus = Find<TextBlock>("ProgressStatus");
        progressNote = Find<TextBlock>("ProgressNote");
        shortcutStatus = Find<TextBlock>("ShortcutStatus");

        var image = Find<Image>("LogoImage");
        using (var resource = GetResource("RenviraLogo.png")) {
            var logo = new BitmapImage();
            logo.BeginInit();
            logo.StreamSource = resource;
            // OnLoad makes the bitmap read the whole stream during EndInit, so the resource stream
            // can be disposed when the using block ends; Freeze makes the image immutable.
            logo.CacheOption = BitmapCacheOption.OnLoad;
            logo.EndInit();
            logo.Freeze();
            image.Source = logo;
        }

        // The combo item whose Tag equals the normalized culture code is preselected; if none
        // matches, the selection from the XAML stays.
        uiLanguage = RenviraInstallerStrings.Normalize(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
        foreach (ComboBoxItem item in languageCombo.Items) {
            if (string.Equals(item.Tag as string, uiLanguage, StringComparison.Ordinal)) {
                languageCombo.SelectedItem = item;
                break;
            }
        }
        // This handler is attached after the initial selection above, so preselecting the
        // culture's language does not clear consent or redraw the step.
        languageCombo.SelectionChanged += (sender, args) => {
            var item = languageCombo.SelectedItem as ComboBoxItem;
            if (item != null) {
                uiLanguage = RenviraInstallerStrings.Normalize(item.Tag as string);
            }
            // Consent is language-specific; choosing another language requires explicit re-consent.
            agreementCheck.IsChecked = false;
            ApplyLanguage();
            // Re-showing the same step relabels the buttons in the new language and re-evaluates
            // the main button now that consent was cleared.
            ShowStep(step);
        };
        // Both events are needed so the Install button is enabled and disabled as the box is
        // ticked and cleared.
        agreementCheck.Checked += (sender, args) => UpdateInstallPermission();
        agreementCheck.Unchecked += (sender, args) => UpdateInstallPermission();
        // Opens the privacy page through the shell's default handler; a failure is shown as a
        // warning and leaves the wizard unchanged.
        privacyButton.Click += (sender, args) => {
            try {
                Process.Start(new ProcessStartInfo("https://privacy-portal.example/privacy.html") { UseShellExecute = true });
            } catch (Exception ex) {
                MessageBox.Show(window, ex.Message, "LannoLor", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        };
        backButton.Click += (sender, args) => {
            // Back only moves Agreement to Welcome and Welcome to Language, and is ignored during
            // and after installation.
            if (isInstalling || installed) return;
            if (step == SetupStep.Agreement) ShowStep(SetupStep.Welcome);
            else if (step == SetupStep.Welcome) ShowStep(SetupStep.Language);
        };
        mainButton.Click += async (sender, args) => {
            // After success, a failure to launch the app is reported but the window still closes.
            if (installed) { if (launchCheck.IsChecked == true) { try { StartVpn(); } catch (Exception ex) { MessageBox.Show(window, T("errorLaunch") + ex.Message, "LannoLor", MessageBoxButton.OK, MessageBoxImage.Warning); } } window.Close(); return; }
            if (isInstalling) return;
            if (step == SetupStep.Language) { ShowStep(SetupStep.Welcome); return; }
            if (step == SetupStep.Welcome) { ShowStep(SetupStep.Agreement); return; }
            // Clicks on the Installing or Done steps fall through here; after a failed install the
            // step is Agreement again, so the same button retries.
            if (step != SetupStep.Agreement) return;
            // Consent is checked again here even though UpdateInstallPermission already disables
            // the button without it.
            if (agreementCheck.IsChecked != true) { MessageBox.Show(window, T("errorBeforeConsent"), "LannoLor", MessageBoxButton.OK, MessageBoxImage.Information); return; }
            await BeginInstallAsync();
        };
        // Strings are applied before the first ShowStep so the initial button labels come from the
        // selected language.
        ApplyLanguage();
        ShowStep(SetupStep.Language);
        closeButton.Click += (sender, args) => { if (!isInstalling) window.Close(); };
        minimizeButton.Click += (sender, args) => { if (!isInstalling) window.WindowState = WindowState.Minimized; };
        window.MouseLeftButtonDown += (sender, args) => {
            // Only presses in the top 60 pixels drag the window, so clicks on controls below do
            // not start a move.
            if (args.ButtonState == MouseButtonState.Pressed && args.GetPosition(window).Y < 60) window.DragMove();
        };
        window.Closing += (sender, args) => {
            // Cancelling here also blocks keyboard or system close requests while installing, not
            // only the custom close button.
            if (isInstalling) args.Cancel = true;
        };
    }

    /// <summary>
    /// Throws with the missing element's name; during construction this reaches the handler in
    /// Main.
    /// </summary>
    private T Find<T>(string name) where T : FrameworkElement {
        var element = window.FindName(name) as T;
        if (element == null) throw new InvalidOperationException("Missing UI element: " + name);
        return element;
    }

    /// <summary>
    /// Looks up a localized string for the current language; the lookup is shared with
    /// RenviraInstallerStrings.
    /// </summary>
    private string T(string key) { return RenviraInstallerStrings.Get(uiLanguage, key); }
    /// <summary>
    /// The named element must be a TextBlock, otherwise Find throws.
    /// </summary>
    private void SetText(string controlName, string key) { Find<TextBlock>(controlName).Text = T(key); }

    /// <summary>
    /// Rewrites every localized label, including the progress texts that a failed install overwrote
    /// with error details, and loads the agreement text for the language scrolled back to its
    /// start.
    /// </summary>
    private void ApplyLanguage() {
        SetText("InstallerHeading", "installer");
        SetText("SideHeadline", "sideHeadline");
        SetText("SideSubtitle", "sideSubtitle");
        SetText("LanguageStep", "languageStep");
        SetText("LanguageTitle", "languageTitle");
        SetText("LanguageIntro", "languageIntro");
        SetText("LanguageSelectLabel", "languageSelect");
        SetText("LanguageHint", "languageHint");
        SetText("WelcomeStep", "welcomeStep");
        SetText("WelcomeTitle", "welcomeTitle");
        SetText("WelcomeIntro", "welcomeIntro");
        SetText("ComponentsTitle", "componentsTitle");
        SetText("ComponentApp", "componentApp");
        SetText("ComponentWG", "componentWG");
        SetText("ComponentKeep", "componentKeep");
        shortcutCheck.Content = T("shortcut");
        launchCheck.Content = T("launch");
        SetText("AgreementStep", "agreementStep");
        SetText("AgreementTitle", "agreementTitle");
        SetText("AgreementIntro", "agreementIntro");
        Find<TextBlock>("AgreeText").Text = T("agree");
        agreementText.Text = RenviraInstallerStrings.Rules(uiLanguage);
        agreementText.ScrollToHome();
        privacyButton.Content = T("privacy");
        SetText("ProgressStep", "progressStep");
        SetText("ProgressTitle", "progressTitle");
        progressStatus.Text = T("progressStatus");
        progressNote.Text = T("progressNote");
        SetText("DoneTitle", "doneTitle");
        SetText("DoneDescription", "doneDescription");
        SetText("DoneHint", "doneHint");
        Find<TextBlock>("VersionText").Text = T("version");
    }

    /// <summary>
    /// Exactly one panel is visible per step. Back shows only on Welcome and Agreement, and the
    /// main button is hidden while installing. Its label is Finish on Done, Install on Agreement
    /// and Next elsewhere.
    /// </summary>
    private void ShowStep(SetupStep next) {
        step = next;
        languagePanel.Visibility = next == SetupStep.Language ? Visibility.Visible : Visibility.Collapsed;
        welcomePanel.Visibility = next == SetupStep.Welcome ? Visibility.Visible : Visibility.Collapsed;
        agreementPanel.Visibility = next == SetupStep.Agreement ? Visibility.Visible : Visibility.Collapsed;
        progressPanel.Visibility = next == SetupStep.Installing ? Visibility.Visible : Visibility.Collapsed;
        donePanel.Visibility = next == SetupStep.Done ? Visibility.Visible : Visibility.Collapsed;
        backButton.Visibility = next == SetupStep.Welcome || next == SetupStep.Agreement ? Visibility.Visible : Visibility.Collapsed;
        backButton.Content = T("back");
        mainButton.Visibility = next == SetupStep.Installing ? Visibility.Collapsed : Visibility.Visible;
        mainButton.Content = next == SetupStep.Done ? T("finish") : (next == SetupStep.Agreement ? T("install") : T("next"));
        contentScroll.ScrollToTop();
        // Runs last so the button's enabled state matches the step just set.
        UpdateInstallPermission();
    }

    /// <summary>
    /// For example, on Agreement with the box unticked this gives false, while on Welcome it gives
    /// true unless an install is running.
    /// </summary>
    private void UpdateInstallPermission() {
        mainButton.IsEnabled = !isInstalling && (step != SetupStep.Agreement || (agreementCheck.IsChecked == true));
    }

    /// <summary>
    /// The resource name must match the manifest name exactly; a null stream becomes
    /// FileNotFoundException, and the caller owns and disposes the returned stream.
    /// </summary>
    private static Stream GetResource(string name) {
        var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        if (stream == null) throw new FileNotFoundException("Installer resource missing", name);
        return stream;
    }

    /// <summary>
    /// Returns true only when the named tunnel service exists, matched case-insensitively, and is
    /// Running; each controller is disposed as it is visited.
    /// </summary>
    private bool HasActiveTunnel() {
        try {
            foreach (var service in ServiceController.GetServices()) {
                using (service) {
                    if (string.Equals(service.ServiceName, "WireGuardTunnel$LannoLor", StringComparison.OrdinalIgnoreCase) &&
                        service.Status == ServiceControllerStatus.Running) return true;
                }
            }
        } catch (Exception ex) {
            // Any enumeration failure is rethrown with a localized prefix, which BeginInstallAsync
            // shows as an error.
            throw new InvalidOperationException(T("errorComponents") + ex.Message);
        }
        return false;
    }

    /// <summary>
    /// Checks run in order: administrator role, running tunnel, open app processes. Each failure
    /// shows its own message and returns false; true means the install may proceed.
    /// </summary>
    private bool Preflight() {
        var principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
        if (!principal.IsInRole(WindowsBuiltInRole.Administrator)) {
            MessageBox.Show(window, T("errorNoAdmin"), "LannoLor", MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        if (HasActiveTunnel()) {
            MessageBox.Show(window, T("errorTunnel"), "LannoLor", MessageBoxButton.OK, MessageBoxImage.Information);
            return false;
        }

        var processes = new System.Collections.Generic.List<Process>();
        // Collects running processes of both app variants so they can be closed together.
        foreach (var name in new[] { "LannoLor-Classic", "LannoLor-Flat" }) processes.AddRange(Process.GetProcessesByName(name));
        if (processes.Count > 0) {
            var answer = MessageBox.Show(window, T("errorOpenApp"), "LannoLor", MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Declining leaves the apps running and disposes every collected process before
            // returning.
            if (answer != MessageBoxResult.Yes) { foreach (var process in processes) process.Dispose(); return false; }
            foreach (var process in processes) {
                using (process) {
                    try {
                        if (!process.HasExited) {
                            // A graceful close is tried first; if the app has not exited after 1.5
                            // seconds it is killed, and either path then waits up to 3 more
                            // seconds.
                            process.CloseMainWindow();
                            if (!process.WaitForExit(1500)) process.Kill();
                            process.WaitForExit(3000);
                        }
                    } catch (Exception ex) {
                        MessageBox.Show(window, T("errorCloseApp") + ex.Message, "LannoLor", MessageBoxButton.OK, MessageBoxImage.Warning);
                        // The first process that cannot be closed stops the preflight, and the
                        // install does not start.
                        return false;
                    }
                }
            }
        }
        return true;
    }

    private async Task BeginInstallAsync() {
        // Repeats the consent guard so the install cannot start from any step but Agreement or
        // without consent.
        if (step != SetupStep.Agreement || agreementCheck.IsChecked != true) { MessageBox.Show(window, T("errorBeforeConsent"), "LannoLor", MessageBoxButton.OK, MessageBoxImage.Information); return; }

        try {
            // Preflight runs on the UI thread because it shows dialogs; exceptions it lets
            // through, such as the service enumeration error, are shown here.
            if (!Preflight()) return;
        } catch (Exception ex) {
            MessageBox.Show(window, ex.Message, "LannoLor", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // The flag is set and the window buttons are disabled before the await, so their handlers
        // do nothing while the worker runs.
        isInstalling = true;
        ShowStep(SetupStep.Installing);
        closeButton.IsEnabled = false;
        minimizeButton.IsEnabled = false;
        backButton.IsEnabled = false;
        progressStatus.Text = T("progressActive");
        // The checkbox is read here because WPF controls cannot be accessed from the Task.Run
        // worker.
        var wantShortcut = shortcutCheck.IsChecked == true;
        try {
            // Item1 is the installed executable path and Item2 is the shortcut result message.
            var value = await Task.Run(() => InstallCore(wantShortcut));
            installedExecutable = value.Item1;
            shortcutDescription = value.Item2;
            shortcutStatus.Text = shortcutDescription;
            installed = true;
            ShowStep(SetupStep.Done);
        } catch (Exception ex) {
            // On failure the progress texts show the error, the wizard returns to Agreement with
            // consent still ticked, and the main button is relabeled Retry after ShowStep set it
            // to Install.
            progressStatus.Text = T("errorNotFinished");
            progressNote.Text = ex.Message;
            progressNote.TextWrapping = TextWrapping.Wrap;
            MessageBox.Show(window, T("errorNotComplete") + ex.Message, T("errorTitle"), MessageBoxButton.OK, MessageBoxImage.Error);
            ShowStep(SetupStep.Agreement);
            mainButton.Content = T("retry");
        } finally {
            // Reset runs on success and failure alike, and UpdateInstallPermission follows the
            // flag change so the button state is recomputed.
            isInstalling = false;
            closeButton.IsEnabled = true;
            minimizeButton.IsEnabled = true;
            backButton.IsEnabled = true;
            UpdateInstallPermission();
        }
    }

    /// <summary>
    /// Runs on a worker thread and touches no controls; its only UI-side dependency is the string
    /// lookups through T. It returns the executable path and a shortcut message, and throws on any
    /// install failure.
    /// </summary>
    private Tuple<string, string> InstallCore(bool createShortcut) {
        // A fresh folder per run, named with a 32-hex-digit GUID, keeps runs apart; it is deleted
        // in the finally block even on failure, and deletion errors are ignored.
        var temp = Path.Combine(Path.GetTempPath(), "Renvira-Setup-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(temp);
        var backend = Path.Combine(temp, "LannoLor-backend.exe");

        try {
            using (var source = GetResource("RenviraBackend.exe"))
            using (var destination = File.Create(backend))
                source.CopyTo(destination);

            // The backend runs silently without a window and with its own desktop shortcut turned
            // off; the wait has no timeout, and a nonzero exit code is raised as an error that
            // includes the code.
            using (var process = Process.Start(new ProcessStartInfo(backend, "/S /DESKTOPSHORTCUT=0") {
                UseShellExecute = false,
                CreateNoWindow = true
            })) {
                if (process == null) throw new InvalidOperationException(T("errorProcess"));
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(T("errorProcessCode") + process.ExitCode + ".");
            }

            var exe = LocateInstalledExe();
            // The install counts as failed unless the located executable actually exists.
            if (!File.Exists(exe)) throw new FileNotFoundException(T("errorNoExe"), exe);
            var version = FileVersionInfo.GetVersionInfo(exe).FileVersion;
            if (string.IsNullOrWhiteSpace(version) || !version.StartsWith("0.5.23", StringComparison.Ordinal))
                throw new InvalidOperationException(T("errorWrongVersion") + (version ?? T("errorUnknown")));

            // Shortcut problems never fail the install; they only change the message shown on the
            // Done step.
            var shortcutMessage = T("shortcutNo");
            if (createShortcut) shortcutMessage = CreateAndVerifyShortcut(exe);
            return Tuple.Create(exe, shortcutMessage);
        } finally {
            try { Directory.Delete(temp, true); } catch {}
        }
    }

    /// <summary>
    /// Reads InstallDir from the 64-bit view of HKLM; a missing key or blank value falls back to a
    /// fixed folder under Program Files.
    /// </summary>
    private static string LocateInstalledExe() {
        string installDir = null;
        using (var root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        using (var key = root.OpenSubKey(@"Software\LannoLorClassic")) {
            if (key != null) installDir = key.GetValue("InstallDir") as string;
        }
        if (string.IsNullOrWhiteSpace(installDir))
            installDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "LannoLor Classic");
        return Path.Combine(installDir, "LannoLor-Classic.exe");
    }

    /// <summary>
    /// Tries the user desktop first, then the common desktop, and returns on the first verified
    /// shortcut. Otherwise each desktop's error message is collected and all of them are returned
    /// joined by "; ".
    /// </summary>
    private string CreateAndVerifyShortcut(string target) {
        var desktops = new[] {
            Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
            Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory)
        };
        var errors = new System.Collections.Generic.List<string>();

        foreach (var root in desktops) {
            try {
                if (string.IsNullOrWhiteSpace(root)) continue;
                Directory.CreateDirectory(root);
                var link = Path.Combine(root, "LannoLor.lnk");
                // The shortcut is built through the WScript.Shell COM object using late binding,
                // so its members are resolved at run time.
                var shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null) throw new InvalidOperationException(T("errorShell"));
                dynamic shell = Activator.CreateInstance(shellType);
                var shortcut = shell.CreateShortcut(link);
                shortcut.TargetPath = target;
                shortcut.WorkingDirectory = Path.GetDirectoryName(target);
                // ",0" selects the first icon resource inside the executable.
                shortcut.IconLocation = target + ",0";
                shortcut.Description = "LannoLor";
                shortcut.Save();
                // Success requires the saved .lnk to exist and be non-empty.
                if (File.Exists(link) && new FileInfo(link).Length > 0) {
                    // A legacy "LannoLor Classic.lnk" on either desktop is deleted only when its
                    // target resolves to the same executable, compared case-insensitively; an
                    // empty or bad target throws and is caught below.
                    foreach (var legacyRoot in desktops) {
                        if (string.IsNullOrWhiteSpace(legacyRoot)) continue;
                        var legacy = Path.Combine(legacyRoot, "LannoLor Classic.lnk");
                        try {
                            if (!File.Exists(legacy)) continue;
                            var candidate = shell.CreateShortcut(legacy);
                            string candidateTarget = candidate.TargetPath;
                            if (string.Equals(Path.GetFullPath(candidateTarget), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase)) {
                                File.Delete(legacy);
                            }
                        } catch {
                            // The primary shortcut is valid; a locked legacy file is harmless.
                        }
                    }
                    // The message tells whether the shortcut landed on the user's or the common
                    // desktop.
                    return root == desktops[0] ? T("shortcutUser") : T("shortcutCommon");
                }
                // Throwing sends control to the catch, which records the reason and moves on to
                // the next desktop.
                throw new IOException(T("errorShortcutMissing"));
            } catch (Exception ex) {
                errors.Add(ex.Message);
            }
        }
        return T("shortcutFail") + string.Join("; ", errors.ToArray());
    }

    /// <summary>
    /// Prefers the path from this install, otherwise the registry lookup. A missing file throws
    /// FileNotFoundException, which the Finish handler shows as a warning, and the app starts
    /// through the shell in its own folder.
    /// </summary>
    private void StartVpn() {
        var exe = installedExecutable;
        if (string.IsNullOrWhiteSpace(exe)) exe = LocateInstalledExe();
        if (!File.Exists(exe)) throw new FileNotFoundException(T("errorNoExe"), exe);
        Process.Start(new ProcessStartInfo(exe) { WorkingDirectory = Path.GetDirectoryName(exe), UseShellExecute = true });
    }
}
