/*
 * Sound choices numbered 1 to 8, and no member is 0, so default(SoundType) matches none of them.
 */
namespace ZenroVia
{
    public enum SoundType
    {
        CardOk = 1,
        CardError = 2,
        DoorForciblyOpened = 3,
        DoorOpenRemained = 4,
        DoubleOk = 5,
        Error = 6,
        CreditDone = 7,
        Start = 8
    }
}
