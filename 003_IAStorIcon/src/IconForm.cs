using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Components;
using IAStorCommon;

using L10N;

namespace IAStorIcon
{
    /// <summary>
    ///     Form for managing the storage tray icon
    /// </summary>
    public class IconForm : Form
    {
        /// <summary>
        /// The lock and the last-shown time are static, so every IconForm shares one spacing
        /// between balloon tips. The time starts at construction, so a tip within the first 5 s is
        /// delayed too.
        /// </summary>
        private static readonly object BalloonTipLock = new object();

        private static DateTime LastBalloonTipTime = DateTime.Now;

        /// <summary>
        ///     Minimal interval between two balloon tips, in milliseconds
        /// </summary>
        private const int BalloonTipInterval = 5000;

        private readonly NotifyIcon icon;

        private readonly ContextMenuStrip menu;

        private readonly ToolStripMenuItem menuCloseIcon;

        private readonly ToolStripMenuItem menuErrors;

        private readonly ToolStripMenuItem menuInformation;

        private readonly ToolStripMenuItem menuOpenApplication;

        private readonly ToolStripMenuItem menuWarning;

        private readonly UserSettingsProvider userSettingsProvider;

        /// <summary>
        /// The tray icon is created hidden and appears only after ShowTrayIcon. The text and icon
        /// set in the initializer are replaced at the end of the constructor.
        /// </summary>
        public IconForm(UserSettingsProvider userSettings)
        {
            icon = new NotifyIcon {
                Text = IAStorUI.I_3_0_17,
                Visible = false,
                Icon = IaStorIcon.Properties.Resources.TrayNoServiceWarning
            };
            menu = new ContextMenuStrip();
            menuCloseIcon = new ToolStripMenuItem {Text = IAStorUI.I_8_0_0};
            menuErrors = new ToolStripMenuItem {
                Text = IAStorUI.I_1_0_5,
                CheckOnClick = true
            };
            menuInformation = new ToolStripMenuItem {
                Text = IAStorUI.I_1_0_3,
                CheckOnClick = true
            };
            menuOpenApplication = new ToolStripMenuItem {Text = IAStorUI.I_1_0_2};
            menuWarning = new ToolStripMenuItem {
                Text = IAStorUI.I_1_0_4,
                CheckOnClick = true
            };
            Visible = false;

            userSettingsProvider = userSettings;
            CreateMenu();
            icon.Text = IAStorUI.I_1_0_1;
            icon.Icon = IaStorIcon.Properties.Resources.TrayDiskBusy;
        }

        /// <summary>
        ///     Gets a value indicating whether icon visible, or not
        /// </summary>
        /// <value>true if icon visible, false otherwise.</value>
        public bool IsIconVisible => icon.Visible;

        /// <summary>
        ///     Method which hides tray icon
        /// </summary>
        public void HideTrayIcon()
        {
            icon.Visible = false;
        }

        /// <summary>
        ///     Method which refresh state of <see cref="NotifyIcon" /> of debug mode
        /// </summary>
        public void RefreshNotificationsState()
        {
            // Settings refreshes can come from a thread other than the one that created the menu.
            // Invoke runs the update on the owning thread and blocks until it finishes.
            if (menu.InvokeRequired) {
                Invoke((MethodInvoker)RefreshMenuItems);
            } else {
                RefreshMenuItems();
            }
        }

        /// <summary>
        ///     Update icon in tray
        /// </summary>
        public void SetTrayIcon(System.Drawing.Icon newIcon)
        {
            icon.Icon = newIcon;
        }

        /// <summary>
        ///     Show <see cref="NotifyIcon" /> bubble with emergency message
        /// </summary>
        /// <param name="event">
        ///     <see cref="StorageEvent" />
        /// </param>
        /// <param name="toolTipIcon">
        ///     <see cref="ToolTipIcon" />
        /// </param>
        public void ShowBalloonTip(StorageEvent @event, ToolTipIcon toolTipIcon)
        {
            ShowBalloonTip(@event.GetMessage(System.Globalization.CultureInfo.CurrentCulture), toolTipIcon);
        }

        /// <summary>
        ///     Show <see cref="NotifyIcon" /> bubble with emergency message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="toolTipIcon">
        ///     <see cref="ToolTipIcon" />
        /// </param>
        public void ShowBalloonTip(string message, ToolTipIcon toolTipIcon)
        {
            lock (BalloonTipLock) {
                // Example: the last tip was shown 2000 ms ago, so delay is 2000 and the thread
                // sleeps 3000 ms. The sleep holds the lock, so concurrent callers queue behind it
                // and each waits its own turn.
                var delay = (int)(DateTime.Now - LastBalloonTipTime).TotalMilliseconds;
                bool isBalloonTipDisplayed = delay < BalloonTipInterval;

                if (isBalloonTipDisplayed) {
                    Thread.Sleep(BalloonTipInterval - delay);
                }
                // The tip is a window of its own, which belongs to the thread of the form's.
                if (InvokeRequired) {
                    Invoke((MethodInvoker)(() => icon.ShowBalloonTip(200000, this.ProductName, message, toolTipIcon)));
                } else {
                    icon.ShowBalloonTip(200000, this.ProductName, message, toolTipIcon);
                }
                // Taken after the tip is shown, so the next interval is measured from the actual
                // display.
                LastBalloonTipTime = DateTime.Now;
            }
        }

        /// <summary>
        ///     Method which shows icon form with tray icon
        /// </summary>
        public void ShowTrayIcon()
        {
            icon.Visible = true;
        }

        /// <summary>
        ///     Clean up any resources being used
        /// </summary>
        /// <param name="isDisposing"></param>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing) {
                menu.Dispose();
                icon.Dispose();
                menuInformation.Dispose();
                menuWarning.Dispose();
                menuErrors.Dispose();
                menuCloseIcon.Dispose();
                menuOpenApplication.Dispose();
            }
            base.Dispose(isDisposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Hidden before base.OnLoad raises Load, so the form never shows itself or a taskbar
            // button and only the tray icon is visible.
            Visible = false;
            ShowInTaskbar = false;
            base.OnLoad(e);
        }

        /// <summary>
        ///     Method which starts the storage user interface
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event parameter</param>
        private static void MenuOpenApplication(object sender, EventArgs e)
        {
            // Only one IAStorUI per session. A copy running in another session does not block this
            // one.
            if (System.Diagnostics.Process.GetProcessesByName("IAStorUI").Any(process => process.SessionId == System.Diagnostics.Process.GetCurrentProcess().SessionId))
                return;

            string appPath = System.IO.Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                "IAStorUI.exe");
            // The UI is started only from this executable's own directory. If it is absent,
            // nothing happens.
            if (System.IO.File.Exists(appPath)) {
                System.Diagnostics.Process.Start(appPath);
            }
        }

        /// <summary>
        ///     Prepare context menu for tray icon
        /// </summary>
        private void CreateMenu()
        {
            // Sets check marks and attaches handlers before the items are added, so the menu is
            // usable as soon as it is assigned.
            RefreshNotificationsState();

            menu.Items.Add(
                new ToolStripLabel {Text = IAStorUI.I_3_0_16, Font = new System.Drawing.Font(menu.Font, System.Drawing.FontStyle.Bold)});
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(menuInformation);
            menu.Items.Add(menuWarning);
            menu.Items.Add(menuErrors);
            menu.Items.Add(menuOpenApplication);
            menu.Items.Add(menuCloseIcon);
            icon.ContextMenuStrip = menu;
        }

        /// <summary>
        ///     Method which enables / disables Notifications
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event parameter</param>
        private void EnableDisableNotifications(object sender, EventArgs e)
        {
            // With no loaded settings the click is ignored. CheckOnClick has already flipped the
            // mark, so it can differ from the stored value until the next refresh.
            if (sender == null || userSettingsProvider.IconSettings == null)
                return;

            var menuItem = (ToolStripMenuItem)sender;

            // Items are matched by their localized text, so the three label strings must differ in
            // the current culture.
            if (menuItem.Text.Equals(IAStorUI.I_1_0_3, StringComparison.CurrentCulture)) {
                userSettingsProvider.IconSettings.ShowInformation = !userSettingsProvider.IconSettings.ShowInformation;
            } else if (menuItem.Text.Equals(IAStorUI.I_1_0_4, StringComparison.CurrentCulture)) {
                userSettingsProvider.IconSettings.ShowWarning = !userSettingsProvider.IconSettings.ShowWarning;
            } else if (menuItem.Text.Equals(IAStorUI.I_1_0_5, StringComparison.CurrentCulture)) {
                userSettingsProvider.IconSettings.ShowError = !userSettingsProvider.IconSettings.ShowError;
            }

            // The watcher is off during the write so this process's own save is not picked up as
            // an external settings change.
            userSettingsProvider.UserSettingsWatcher.EnableRaisingEvents = false;
            userSettingsProvider.IconSettings.Write();
            userSettingsProvider.UserSettingsWatcher.EnableRaisingEvents = true;
        }

        private void MenuCloseIconClick(object sender, EventArgs e)
        {
            icon.Visible = false;
            Dispose();
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        ///     Method which refreshes menu items and state
        /// </summary>
        private void RefreshMenuItems()
        {
            // Handlers are always removed first and re-added at the end, so repeated refreshes
            // never attach a handler twice. An early return leaves the items without handlers
            // until a refresh finds settings.
            RemoveHandlers();

            if (userSettingsProvider.IconSettings == null) {
                return;
            }

            menuInformation.Checked = userSettingsProvider.IconSettings.ShowInformation;

            menuWarning.Checked = userSettingsProvider.IconSettings.ShowWarning;

            menuErrors.Checked = userSettingsProvider.IconSettings.ShowError;

            SubscribeHandlers();
            menu.Refresh();
        }

        /// <summary>
        ///     Remove all subscribed handlers from
        /// </summary>
        private void RemoveHandlers()
        {
            menuInformation.Click -= EnableDisableNotifications;
            menuWarning.Click -= EnableDisableNotifications;
            menuErrors.Click -= EnableDisableNotifications;
            menuOpenApplication.Click -= MenuOpenApplication;
            menuCloseIcon.Click -= MenuCloseIconClick;
            icon.DoubleClick -= MenuOpenApplication;
        }

        /// <summary>
        ///     Add all event handlers
        /// </summary>
        private void SubscribeHandlers()
        {
            menuInformation.Click += EnableDisableNotifications;
            menuWarning.Click += EnableDisableNotifications;
            menuErrors.Click += EnableDisableNotifications;
            menuOpenApplication.Click += MenuOpenApplication;
            menuCloseIcon.Click += MenuCloseIconClick;
            icon.DoubleClick += MenuOpenApplication;
        }
    }
}
