/*
 * Two card-read choices, with Auto at 0 and RandomID_Only at 1.
 */
namespace ZenroVia
{
    public enum DESFireRandomIdCardReadType
    {
        Auto,
        RandomID_Only
    }
}
