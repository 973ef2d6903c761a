/*
 * Seven work-mode choices valued 0 to 6, where None is 0 and so is the default.
 */
namespace ZenroVia
{
    public enum WorkMode
    {
        None,
        Offline,
        Online,
        OnOffline,
        Ticket,
        Log,
        LogRelay
    }
}
