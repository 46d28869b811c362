/*
 * Looks up a character's rank record once, at construction, and derives each stat by adding a
 * powerup bonus to the rank's base value. The four Get methods share CalculateBonus, which grows
 * the bonus by 1% of the base for each level above 1.
 */
using System;

namespace Scm.Common.Fusion
{
    public class PowerupFusion
    {
        private XwMaster.CharaRankMasterData rankMaster;

        public PowerupFusion(int characterMasterId, int rank)
        {
            XwMaster.CharaRankMasterData rankMaster;
            // A missing record throws a plain Exception naming the ID and rank, so no instance
            // exists without a rankMaster.
            if (!XwMaster.CharaRankMaster.Instance.TryGetMasterData(characterMasterId, rank, out rankMaster))
            {
                throw new Exception("PowerupFusion> XwMaster.CharaRankMasterData not found. "
                    + "Id=" + characterMasterId + " Rank=" + rank);
            }
            this.rankMaster = rankMaster;
        }

        public int CalculateBonusHitPoint(int powerupLevel)
        {
            return CalculateBonus(powerupLevel, rankMaster.BaseHitPoint);
        }
        public int GetPowerupHitPoint(int powerupLevel)
        {
            return rankMaster.BaseHitPoint + CalculateBonusHitPoint(powerupLevel);
        }
        public int CalculateBonusAttack(int powerupLevel)
        {
            return CalculateBonus(powerupLevel, rankMaster.BaseAttack);
        }
        public int GetPowerupAttack(int powerupLevel)
        {
            return rankMaster.BaseAttack + CalculateBonusAttack(powerupLevel);
        }
        public int CalculateBonusExtra(int powerupLevel)
        {
            return CalculateBonus(powerupLevel, rankMaster.BaseExtra);
        }
        public int GetPowerupExtra(int powerupLevel)
        {
            return rankMaster.BaseExtra + CalculateBonusExtra(powerupLevel);
        }
        public int CalculateBonusDefense(int powerupLevel)
        {
            return CalculateBonus(powerupLevel, rankMaster.BaseDefense);
        }
        public int GetPowerupDefense(int powerupLevel)
        {
            return rankMaster.BaseDefense + CalculateBonusDefense(powerupLevel);
        }

        public int CalculateBonus(int powerupLevel, int baseParameter)
        {
            //LVアップ毎のボーナスは1%固定。
            decimal rate = (powerupLevel - 1) * 0.01m;
            // Level 1 gives a zero bonus. Base 250 at level 4 gives 250 × 0.03 = 7.5, rounded up
            // to 8, so GetPowerup returns 258. A level below 1 makes the rate negative, and
            // Math.Ceiling then rounds toward zero.
            return (int)Math.Ceiling(baseParameter * rate);
        }
    }
}
