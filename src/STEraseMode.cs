/*
 * Holds the one erase-mode code, GLOBAL, the largest one-byte value.
 */
namespace RalriDor
{
    public enum STEraseMode
    {
        GLOBAL = 0xFF
    };
}
