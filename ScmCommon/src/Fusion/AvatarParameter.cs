/*
 * Computes an avatar's HP, ATK, EXT and DEF from master data plus per-avatar levels and bonuses.
 * Each Base method takes the rank's stat from PowerupFusion, raised by the powerup level, and
 * passes it through SynchroFusion for the synchro percentage. It then scales the result by the
 * current battle level's ParameterOffset as a percentage and rounds up. The matching non-Base
 * method adds the flat slot bonus. The constructor selects battle level 1 and SetBattleLevel can
 * switch it later; nothing is cached, so every call recomputes from the stored values.
 */
using Scm.Common.XwMaster;
using System;

namespace Scm.Common.Fusion
{
    /// <summary>
    /// アバターのステータス計算を行う。
    /// 基本的なパラメータはFusionとの連携を行う
    /// </summary>
    public class AvatarParameter
    {
        private PowerupFusion powerup;
        private SynchroFusion synchro;
        private int powerupLevel = 1;
        private int synchroHitPoint = 0;
        private int synchroAttack = 0;
        private int synchroExtra = 0;
        private int synchroDefense = 0;
        private int slotHitPoint = 0;
        private int slotAttack = 0;
        private int slotExtra = 0;
        private int slotDefense = 0;
        /// <summary>
        /// Record for the current battle level; set through SetBattleLevel and read by BattleLevel
        /// and by every Base method.
        /// </summary>
        private XwMaster.BattleLevelMasterData battleLevelMaster = null;

        public int BattleLevel { get { return battleLevelMaster.BattleLevel; } }

        public AvatarParameter(int characterMasterId, int rank,
                int powerupLevel, int synchroHitPoint, int synchroAttack,
                int synchroExtra, int synchroDefense, int slotHitPoint,
                int slotAttack, int slotExtra, int slotDefense)
        {
            // PowerupFusion throws if no rank record exists for this character and rank, so a bad
            // pair fails here rather than at the first stat read.
            this.powerup = new PowerupFusion(characterMasterId, rank);
            this.synchro = new SynchroFusion();
            this.powerupLevel = powerupLevel;
            this.synchroHitPoint = synchroHitPoint;
            this.synchroAttack = synchroAttack;
            this.synchroExtra = synchroExtra;
            this.synchroDefense = synchroDefense;
            this.slotHitPoint = slotHitPoint;
            this.slotAttack = slotAttack;
            this.slotExtra = slotExtra;
            this.slotDefense = slotDefense;
            // Every Base method reads battleLevelMaster, so a level has to be selected before any
            // stat is computed.
            SetBattleLevel(1);
        }

        public void SetBattleLevel( int battleLevel)
        {
            // Replaces the record used by all later stat calls; values returned earlier are not
            // updated.
            XwMaster.BattleLevelMaster.Instance.TryGetMasterDataByBattleLevel(battleLevel, out this.battleLevelMaster);
        }
        

        /**
         * 最大値を求める際のHP
         */
        public int BaseHitPoint()
        {
            var fusion = synchro.GetSynchroParameter(
                powerup.GetPowerupHitPoint(powerupLevel),
                synchroHitPoint);


            // Worked example: base HP 1000 at powerup level 11 gives 1100, synchro 5 gives 1155,
            // and a ParameterOffset of 95 gives 1155 × 0.95 = 1097.25, rounded up to 1098. Casting
            // to decimal before dividing keeps the fraction.
            var mul = (decimal)battleLevelMaster.ParameterOffset / 100;


            return (int)Math.Ceiling(fusion * mul);
        }
        /**
         * 現在値を求める際のHP
         */
        public int HitPoint()
        {
            // The slot bonus is added after battle-level scaling and rounding, so ParameterOffset
            // never multiplies it.
            return BaseHitPoint() + slotHitPoint;
        }
        /**
        * 最大値を求める際のATK
        */
        public int BaseAttack()
        {
            var fusion = synchro.GetSynchroParameter(
                            powerup.GetPowerupAttack(powerupLevel),
                            synchroAttack);

            var mul = (decimal)battleLevelMaster.ParameterOffset / 100;

            return (int)Math.Ceiling(fusion * mul);
        }
        /**
        * 現在値を求める際のATK
        */
        public int Attack()
        {
            return BaseAttack() + slotAttack;
        }
        /**
        * 最大値を求める際のEXT
        */
        public int BaseExtra()
        {
            var fusion = synchro.GetSynchroParameter(
                            powerup.GetPowerupExtra(powerupLevel),
                            synchroExtra);
            var mul = (decimal)battleLevelMaster.ParameterOffset / 100;

            return (int)Math.Ceiling(fusion * mul);
        }
        /**
        * 現在値を求める際のEXT
        */
        public int Extra()
        {
            return BaseExtra() + slotExtra;
        }
        /**
        * 最大値を求める際のDEF
        */
        public int BaseDefense()
        {
            var fusion = synchro.GetSynchroParameter(
                             powerup.GetPowerupDefense(powerupLevel),
                             synchroDefense);
            var mul = (decimal)battleLevelMaster.ParameterOffset / 100;

            return (int)Math.Ceiling(fusion * mul);
        }
        /**
        * 現在値を求める際のDEF
        */
        public int Defense()
        {
            return BaseDefense() + slotDefense;
        }
    }
}
