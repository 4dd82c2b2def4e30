using IAStorCommon;
using IaStorIcon.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace IAStorIcon
{
    /// <summary>
    /// Joins the tray icon with the storage system: the icon shows the storage state, and each
    /// storage event goes to the event log and, as the user's settings allow, to a balloon tip.
    /// </summary>
    internal class StorageIcon : IDisposable
    {
        private readonly Popups popups;

        private readonly UserSettingsProvider userSettingsProvider;

        private SystemState? shownState;

        public StorageIcon()
        {
            userSettingsProvider = new UserSettingsProvider();
            IconForm = new IconForm(userSettingsProvider);
            popups = new Popups();
        }

        public IconForm IconForm { get; }

        /// <summary>
        /// Shows the tray icon with the current storage state and starts watching the storage
        /// system and the user's settings. Without the storage service the icon says so.
        /// </summary>
        public void CheckVolumeStatus()
        {
            // Programs that save through a new file replace it rather than change it.
            userSettingsProvider.UserSettingsWatcher.Changed += OnUserSettingsChanged;
            userSettingsProvider.UserSettingsWatcher.Created += OnUserSettingsChanged;
            userSettingsProvider.UserSettingsWatcher.Renamed += OnUserSettingsChanged;
            popups.Poller.StorageEventRaised += OnStorageEvent;
            popups.Poller.Polled += UpdateTrayIcon;
            if(popups.Initialize())
            {
                UpdateTrayIcon();
            }
            else
            {
                IconForm.SetTrayIcon(Resources.TrayNoServiceWarning);
            }
            IconForm.ShowTrayIcon();
        }

        public void Dispose()
        {
            userSettingsProvider.UserSettingsWatcher.Changed -= OnUserSettingsChanged;
            userSettingsProvider.UserSettingsWatcher.Created -= OnUserSettingsChanged;
            userSettingsProvider.UserSettingsWatcher.Renamed -= OnUserSettingsChanged;
            popups.Poller.StorageEventRaised -= OnStorageEvent;
            popups.Poller.Polled -= UpdateTrayIcon;
            popups.Dispose();
            userSettingsProvider.Dispose();
            if(!IconForm.IsDisposed)
            {
                IconForm.HideTrayIcon();
                IconForm.Dispose();
            }
        }

        /// <summary>
        /// Runs on the poller's thread, so the balloon tip's wait for its turn blocks no window.
        /// </summary>
        private void OnStorageEvent(StorageEvent @event)
        {
            @event.WriteEventLogEntry();
            UpdateTrayIcon();

            var settings = userSettingsProvider.IconSettings;
            ToolTipIcon? toolTipIcon = @event.Severity switch
            {
                EventSeverity.information when settings?.ShowInformation == true => ToolTipIcon.Info,
                EventSeverity.warning when settings?.ShowWarning == true => ToolTipIcon.Warning,
                EventSeverity.error when settings?.ShowError == true => ToolTipIcon.Error,
                _ => null
            };
            if(toolTipIcon != null)
            {
                IconForm.ShowBalloonTip(@event, toolTipIcon.Value);
            }
        }

        private void OnUserSettingsChanged(object sender, FileSystemEventArgs e)
        {
            userSettingsProvider.Reload();
            IconForm.RefreshNotificationsState();
        }

        /// <summary>
        /// Called by the poller too, after each poll; the icon is changed on the window's thread,
        /// and only when the state it shows has changed.
        /// </summary>
        private void UpdateTrayIcon()
        {
            if(IconForm.InvokeRequired)
            {
                IconForm.Invoke((MethodInvoker)UpdateTrayIcon);
                return;
            }

            var state = popups.GetCurrentSystemState();
            if(state == shownState)
            {
                return;
            }

            shownState = state;
            IconForm.SetTrayIcon(state switch
            {
                SystemState.Error => Resources.TrayDiskError,
                SystemState.Warning or SystemState.TrialExpired => Resources.TrayDiskWarning,
                _ => Resources.TrayDiskNormal
            });
        }
    }
}
