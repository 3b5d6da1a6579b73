/*
 * Names four integer-valued platforms; NONE is zero, the default for unset fields.
 */
namespace BelneTo
{
    public enum ItiPlatform
    {
        NONE = 0,
        WEB = 1,
        APP = 2,
        APPSEC = 3
    }
}
