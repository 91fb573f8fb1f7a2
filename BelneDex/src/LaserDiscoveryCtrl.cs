/*
 * Shows the scanners the native library finds and turns list selections into lock and unlock
 * calls. A refresh fills two parallel lists: full network names kept privately and shortened names
 * on screen, so a selected index maps back to the name the library needs. A successful lock stores
 * the returned handle by name, and unlock looks it up there, so only scanners locked through this
 * control can be unlocked. Results leave through three events: locked, unlocked, and a ScanPack
 * error carrying the scanner name and return code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ScanPackHelper;

namespace BelneDex
{
    /// <summary>
    /// Lists the scanners that the scanner library finds, and locks or unlocks the selected one.
    /// </summary>
    public class LaserDiscoveryCtrl : UserControl
    {
        /// <summary>
        /// The retry tests count one call plus one per retry, so by that count a lock is attempted
        /// at most four times.
        /// </summary>
        private const int LockRetries = 3;
        private const int LockRetryDelay = 10;

        private readonly ListBox listScanners = new ListBox();
        private readonly Button butRefresh = new Button();
        private readonly Button butLock = new Button();
        private readonly Button butUnlock = new Button();

        /// <summary>
        /// Network names in list order; the list shows them without ".local".
        /// </summary>
        private readonly List<string> scannerNames = new List<string>();
        /// <summary>
        /// Handles from successful locks, keyed by full network name. A refresh does not clear it,
        /// so a scanner can still be unlocked after the list is rebuilt.
        /// </summary>
        private readonly Dictionary<string, uint> lockedScanners = new Dictionary<string, uint>();

        /// <summary>
        /// These are declared as plain EventHandler, so handlers receive the specific args types as
        /// EventArgs and must cast them.
        /// </summary>
        public event EventHandler IpgScannerLocked;
        public event EventHandler IpgScannerUnLocked;
        public event EventHandler ScanPackError;

        public LaserDiscoveryCtrl()
        {
            var buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            butRefresh.Text = "Refresh";
            butLock.Text = "Lock";
            butUnlock.Text = "Unlock";
            buttons.Controls.AddRange(new Control[] { butRefresh, butLock, butUnlock });
            listScanners.Dock = DockStyle.Fill;
            Controls.Add(listScanners);
            Controls.Add(buttons);

            butRefresh.Click += (sender, e) => RefreshScanners();
            butLock.Click += (sender, e) => LockSelectedScanner();
            butUnlock.Click += (sender, e) => UnlockSelectedScanner();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Queued, so the first search runs after the form's Load has subscribed to the events.
            BeginInvoke(new MethodInvoker(RefreshScanners));
        }

        private void RefreshScanners()
        {
            var names = new StringBuilder(4096);
            var rc = (SPK_RC)ScanPackLib.spk_find_scanners(names, names.Capacity);
            // Both lists are cleared before the error check, so a failed search leaves an empty
            // list rather than stale names.
            scannerNames.Clear();
            listScanners.Items.Clear();
            if (rc != SPK_RC.SPK_OPERATION_OK)
            {
                OnScanPackError(String.Empty, rc);
                return;
            }

            // Empty entries are dropped, so a trailing or doubled comma adds no blank row.
            foreach (string name in names.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                scannerNames.Add(name);
                listScanners.Items.Add(name.RemoveLocal());
            }
            listScanners.SelectedIndex = 0;
        }

        private void LockSelectedScanner()
        {
            if (listScanners.SelectedIndex < 0)
            {
                return;
            }
            string name = scannerNames[listScanners.SelectedIndex];
            uint sdh = 0;
            // The lambda writes sdh on every attempt, so the stored handle comes from the last
            // call, which is the one whose code is checked.
            SPK_RC rc = ScanPackUtilities.RetryScanPack(() => (SPK_RC)ScanPackLib.spk_lock_scanner(name, out sdh),
                                                        LockRetries, LockRetryDelay);
            if (rc != SPK_RC.SPK_OPERATION_OK)
            {
                OnScanPackError(name, rc);
                return;
            }
            lockedScanners[name] = sdh;
            IpgScannerLocked?.Invoke(this, new IpgScannerLockedEventArgs(name, sdh));
        }

        private void UnlockSelectedScanner()
        {
            if (listScanners.SelectedIndex < 0)
            {
                return;
            }
            string name = scannerNames[listScanners.SelectedIndex];
            uint sdh;
            if (!lockedScanners.TryGetValue(name, out sdh))
            {
                return;
            }
            var rc = (SPK_RC)ScanPackLib.spk_unlock_scanner(sdh);
            if (rc != SPK_RC.SPK_OPERATION_OK)
            {
                OnScanPackError(name, rc);
                return;
            }
            lockedScanners.Remove(name);
            IpgScannerUnLocked?.Invoke(this, new IpgScannerUnLockedEventArgs(name));
        }

        private void OnScanPackError(string scannerName, SPK_RC rc)
        {
            ScanPackError?.Invoke(this, new IpgScannerScanPackErrorEventArgs(scannerName, (int)rc));
        }
    }
}
