/*
 * Ranking periods 1 to 4; MONTH and ALL take 2 and 3 by position after DAY.
 */
namespace Solleren.Griffon.Network
{
    public enum RANKING_TERM
    {
        DAY = 1,
        MONTH,
        ALL,
        SEASON = 4,
    }
}
