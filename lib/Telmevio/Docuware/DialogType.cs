/*
 * Dialog kinds whose member name GetDialogs sends as the DialogType query value.
 */
namespace Telmevio.Docuware
{
    public enum DialogType
    {
        StoreDialog
    }
}
