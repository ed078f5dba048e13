/*
 * Names the two response codes, ACK and NACK, each a one-byte value.
 */
namespace RalriDor
{
    public enum STResps
    {
        ACK			= 0x79,
        NACK		= 0x1F
    };
}
