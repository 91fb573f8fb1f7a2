using System;
using System.Security.Principal;
using System.Threading;

namespace ScanPackHelper
{
    public static class ScanPackUtilities
    {
        /// <summary>
        /// Calls the given function (such as get_SCANNER_HW_INFO) once and, in each retry, if the function did not return SPK_OPERATION_OK it waits to approximately give
        /// the network enough time to do its thing (so, if that same function gets called in every iteration of a loop, we won't interfere with the marking).
        /// </summary>
        /// <param name="func">A lambda or method group (such as get_SCANNER_HW_INFO) that already has its arguments bound, so that the function call can be made just by invoking 'func' with no args (such as 'func()').</param>
        /// <param name="maxRetries">Maximum retries at which point processing the return val is done.</param>
        /// <param name="delay">Milliseconds to delay between retries.</param>
        /// <returns>SPK_OPERATION_OK if any of the retries returned this, or else return whatever was the last return code.</returns>
        public static SPK_RC RetryScanPack(Func<SPK_RC> func, int maxRetries, int delay)
        {
            // Starting at OK means a null func never runs and the loop ends at once, so null
            // returns OK.
            var rc = SPK_RC.SPK_OPERATION_OK;
            var retries = 0;
            var firstTry = true;

            // do/while runs func at least once, even when maxRetries is zero or negative.
            do
            {
                // Sleep only between calls, never before the first one or after the last.
                if (!firstTry)
                {
                    // delay can be roughly the time between bits or a few bits, so we'd want to pass something like 3-12 ms
                    Thread.Sleep(delay);
                }

                firstTry = false;

                if (func != null)
                {
                    rc = func();
                }
            } while ((SPK_RC.SPK_OPERATION_OK != rc) && (retries++ < maxRetries));

            return rc;
        }
    }
}
