/*
 * Extended erase codes are two-byte values counting down from 0xFFFF.
 */
namespace RalriDor
{
    public enum STExtendedEraseMode
    {
        GLOBAL = 0xFFFF,
        BANK1 = 0xFFFE,
        BANK2 = 0xFFFD
    };
}
