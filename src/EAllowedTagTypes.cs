namespace RalriDor
{
    /// <summary>
    /// Tag acceptance levels. Each step accepts more than the one before it, and the numbers are
    /// fixed.
    /// </summary>
    public enum EAllowedTagTypes
    {
        eBaseWiegandFormats = 0,        // base wiegand formats
        eBasePlusSpecialtyTags = 1,     // base +  special tags like peachpass
        eAllGEN2Tags = 2,               // all GEN2 tags.
    }
}
