/*
 * Card format choices: cfDefault is 0 and the bit-length options take 1 to 11, so cf26bits has
 * value 2, not 26.
 */
namespace ZenroVia
{
    public enum CardFormat
    {
        cfDefault,
        cf24bits,
        cf26bits,
        cf32bits,
        cf34bits,
        cf37bits,
        cf40bits,
        cf42bits,
        cf48bits,
        cf50bits, 
        cf56bits, 
        cf58bits
    }
}
