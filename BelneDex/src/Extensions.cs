/*
 * Cuts a string off at its first ".local", returning strings that lack it unchanged.
 */
using System;
namespace BelneDex
{
    public static class Extensions
    {
        public static string RemoveLocal(this string scannerName)
        {
            string str = scannerName;
            int index = scannerName.IndexOf(".local");
            if (index >= 0)
            {
                // For example, "printer.local.lan" becomes "printer".
                str = scannerName.Substring(0, index);
            }
            return str;
        }

    }
}
