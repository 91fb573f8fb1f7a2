using System;

namespace BelneDex
{
    public class IpgScannerLockedEventArgs : EventArgs
    {
        public string ScannerName { get; private set; }

        /// <summary>
        /// The sync domain handle that the scanner library gave for the lock.
        /// </summary>
        public uint SyncDomainHandle { get; private set; }

        public IpgScannerLockedEventArgs(string scannerName, uint syncDomainHandle)
        {
            ScannerName = scannerName;
            SyncDomainHandle = syncDomainHandle;
        }
    }
}
