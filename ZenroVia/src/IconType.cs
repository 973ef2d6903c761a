/*
 * Icon choices with explicit values, where None is 0, so default(IconType) equals None.
 */
namespace ZenroVia
{
    public enum IconType
    {
        None = 0,
        Ok = 1,
        Error = 2,
        Input = 3,
        Output = 4,
        Continue = 5,
        Warning = 6,
        Info = 7,
        CreditDone = 8
    }
}
