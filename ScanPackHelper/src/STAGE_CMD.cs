/*
 * Stage commands numbered 0 (OFF) to 7 (ERR) by declaration order.
 */
namespace ScanPackHelper
{
    public enum STAGE_CMD
    {
        OFF,
        SETPOS,
        HOME,
        JOG,
        MOVE,
        ATRACK,
        PTRACK,
        ERR
    }
}
