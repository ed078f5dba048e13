/*
 * Lists the device models as numbered values, zero meaning the model is unknown.
 */
namespace RalriDor
{
    public enum EModel
    {
        eModelUnkown    = 0,
        eModel900S      = 1,
        eModel900M      = 2,
        eModel900L      = 3
    }
}
