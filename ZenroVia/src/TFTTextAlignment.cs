/*
 * Eight text-alignment choices, from Left at 0 through LeftCenter at 7 in declaration order.
 */
namespace ZenroVia
{
    public enum TFTTextAlignment
    {
        Left,
        Right,
        LineCenter,
        TopCenter,
        MiddleCenter,
        BottomCenter,
        LeftBottom,
        LeftCenter 
    }
}
