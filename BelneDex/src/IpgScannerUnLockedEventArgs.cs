/*
 * Carries the unlocked scanner's name to handlers of the discovery control's unlock event.
 */
using System;

namespace BelneDex
{
    public class IpgScannerUnLockedEventArgs : EventArgs
    {
        public string ScannerName { get; private set; }

        public IpgScannerUnLockedEventArgs(string scannerName)
        {
            ScannerName = scannerName;
        }
    }
}
