namespace ScanPackConfigTests
{
    /// <summary>
    /// Picks the colour of a line in the events log.
    /// </summary>
    public enum EventsMsgType
    {
        Title,
        Info,
        Warning,
        Fatal
    }
}
