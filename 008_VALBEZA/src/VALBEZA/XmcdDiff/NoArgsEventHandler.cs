/*
 * Parameterless delegate for plain notification events.
 */
namespace VALBEZA.XmcdDiff
{
    public delegate void NoArgsEventHandler();
}
