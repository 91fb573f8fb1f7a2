/*
 * Monitor states numbered 0 to 5 by declaration order, from OFF through MONITORING to ERROR.
 */
namespace ScanPackHelper
{
    public enum MonitorStates
    {
        ECI_SUBCMD_MONITOR_OFF = 0,
        ECI_SUBCMD_MONITOR_SETTING_UP,
        ECI_SUBCMD_MONITOR_SETUP_MONITORING,
        ECI_SUBCMD_MONITOR_PREPARING_MONITORING,
        ECI_SUBCMD_MONITOR_MONITORING,
        ECI_SUBCMD_MONITOR_ERROR
    }
}
