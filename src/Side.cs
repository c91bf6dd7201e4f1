/*
 * Names the two book sides, fixing Bid at 0 and Ask at 1.
 */
namespace CysaVio
{
    public enum Side
    {
        Bid = 0,
        Ask = 1,
    };
}
