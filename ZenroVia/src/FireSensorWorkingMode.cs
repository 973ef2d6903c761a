/*
 * Two working-mode choices, with fswmContinuousTrigger at 0 and fswmTriggerWithSignal at 1.
 */
namespace ZenroVia
{
    public enum FireSensorWorkingMode
    {
        fswmContinuousTrigger,
        fswmTriggerWithSignal 
    }
}
