/*
 * Supported scale models; Sm500 selects alternate field encodings, such as for the weighing item
 * receipt code.
 */
namespace Fentetor.Tws
{
    public enum ScaleType
    {
        Sm5100,
        Sm500,
        Dp90,
        Dp5000,
        Sm5500,
        Sm5600,
        Sm120
    }
}
