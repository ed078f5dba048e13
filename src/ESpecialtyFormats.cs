/*
 * Names the specialty tag formats, with zero for none; the members after it take the values one
 * through eight in the order listed.
 */
namespace RalriDor
{
    public enum ESpecialtyFormats
    {
        eSpecialtyFormatNone = 0,
        eSpecialtyFormatPeachPass,
        eSpecialtyFormatAlabama,
        eSpecialtyFormatNedap,
        eSpecialtyFormatLiftMaster,
        eSpecialtyFormatInfinity,
        eSpecialtyFormatAWID,
        eSpecialtyFormatRosslare,
        eSpecialtyFormatTagMaster,
    }
}
