/*
 * Four byte-order and bit-order choices, valued 0 to 3 in declaration order.
 */
namespace ZenroVia
{
    public enum CardByteDirection
    { 
        cbdLittleEndian,
        cbdBigEndian, 
        cbdLittleEndianBits, 
        cbdBigEndianBits
    }
}
