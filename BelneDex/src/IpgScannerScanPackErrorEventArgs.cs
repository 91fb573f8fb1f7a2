using System;

namespace BelneDex
{
    public class IpgScannerScanPackErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Empty when the error concerns no single scanner, such as none found.
        /// </summary>
        public string ScannerName { get; private set; }

        /// <summary>
        /// The SPK_RC code that the scanner library returned.
        /// </summary>
        public int ScanPackError { get; private set; }

        public IpgScannerScanPackErrorEventArgs(string scannerName, int scanPackError)
        {
            ScannerName = scannerName;
            ScanPackError = scanPackError;
        }
    }
}
