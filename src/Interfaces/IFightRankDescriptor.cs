/*
 * Maps an integer rank to a description and to hunting and hiding thresholds, each exposed as a
 * minimum value and a check.
 */
namespace PrideRel.Core.Interfaces {
    public interface IFightRankDescriptor {
        string DescriptionForRank(int rank);

        bool RankHighEnoughToHunt(int rank);
        int MinimumRankForHunting { get; }

        int MinimumRankForHiding { get; }
        bool RankHighEnoughToHide(int rank);
    }
}
