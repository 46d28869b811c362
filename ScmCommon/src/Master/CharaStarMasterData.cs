/*
 * Holds one row of the character star table. For each star and level it records the experience
 * needed and the experience given, gold costs for level-up and star-up, and base HP, attack,
 * defence and speed. It also records the star and count of characters a star-up uses, and an
 * astrolabe capacity. The constructor parses 14 cells by Column index into readonly fields,
 * integers and floats alike with a fallback of 0. CanLevelUp and CanStarUp are derived from
 * NextExp and StarUpCharacterStar, so a value of 0 or below in those cells makes them false.
 */
namespace Scm.Common.Master
{
    /// <summary>
    /// キャラクター星マスタ
    /// </summary>
    public class CharaStarMasterData : IScmMasterData
    {
        /// <summary>
        /// Protected rather than private, so derived classes can index the same cells; the members
        /// map to cell positions 0 to 13 in order.
        /// </summary>
        protected enum Column : byte
        {
            /// <summary>Column Id</summary>
            Id = 0,
            /// <summary>Column Star</summary>
            Star,
            /// <summary>Column Level</summary>
            Level,
            /// <summary>Column NextExp</summary>
            NextExp,
            /// <summary>Column ProvideExp</summary>
            ProvideExp,
            /// <summary>Column LevelUpCostGold</summary>
            LevelUpCostGold,
            /// <summary>Column StarUpCostGold</summary>
            StarUpCostGold,
            /// <summary>Column HpBase</summary>
            HpBase,
            /// <summary>Column AtkBase</summary>
            AtkBase,
            /// <summary>Column DefBase</summary>
            DefBase,
            /// <summary>Column SpdBase</summary>
            SpdBase,
            /// <summary>Column StarupCharacterStar</summary>
            StarupCharacterStar,
            /// <summary>Column StarupCharacterCount</summary>
            StarupCharacterCount,
            /// <summary>Column AstrolabeCapacity</summary>
            AstrolabeCapacity,
        }

        /// <summary>mDataCharaStar.id</summary>
        private readonly int id;
        /// <summary>mDataCharaStar.star</summary>
        private readonly int star;
        /// <summary>mDataCharaStar.level</summary>
        private readonly int level;
        /// <summary>mDataCharaStar.nextExp</summary>
        private readonly int nextExp;
        /// <summary>mDataCharaStar.provideExp</summary>
        private readonly int provideExp;
        /// <summary>mDataCharaStar.levelUpCostGold</summary>
        private readonly int levelUpCostGold;
        /// <summary>mDataCharaStar.starUpCostGold</summary>
        private readonly int starUpCostGold;

        /// <summary>mDataCharaStar.hpBase</summary>
        private readonly float hpBase;
        /// <summary>mDataCharaStar.atkBase</summary>
        private readonly float atkBase;
        /// <summary>mDataCharaStar.defBase</summary>
        private readonly float defBase;
        /// <summary>mDataCharaStar.spdBase</summary>
        private readonly float spdBase;

        /// <summary>mDataCharaStar.starupCharacterStar</summary>
        private readonly int starUpCharacterStar;
        /// <summary>mDataCharaStar.starupCharacterCount</summary>
        private readonly int starUpCharacterCount;
        /// <summary>mDataCharaStar.astrolabeCapacity</summary>
        private readonly int astrolabeCapacity;

        public int ID { get { return this.id; } }

        public int Star { get { return this.star; } }

        public int Level { get { return this.level; } }

        public int NextExp { get { return this.nextExp; } }

        public int ProvideExp { get { return this.provideExp; } }

        public int LevelUpCostGold { get { return this.levelUpCostGold; } }

        public int StarUpCostGold { get { return this.starUpCostGold; } }

        public float HPBase { get { return this.hpBase; } }

        public float ATKBase { get { return this.atkBase; } }

        public float DEFBase { get { return this.defBase; } }

        public float SPDBase { get { return this.spdBase; } }

        public int StarUpCharacterStar { get { return this.starUpCharacterStar; } }

        public int StarUpCharacterCount { get { return this.starUpCharacterCount; } }

        public int AstrolabeCapacity { get { return this.astrolabeCapacity; } }

        /// <summary>
        /// True only when NextExp is above 0. For example, NextExp 120 gives true, while 0 or any
        /// negative value gives false, including a cell that was read as 0.
        /// </summary>
        public bool CanLevelUp { get { return 0 < this.NextExp; } }

        /// <summary>
        /// Depends on StarUpCharacterStar alone. A row needing star 3 gives true even if
        /// StarUpCharacterCount or StarUpCostGold is 0, and a row with 0 gives false whatever its
        /// cost.
        /// </summary>
        public bool CanStarUp { get { return 0 < this.StarUpCharacterStar; } }

        /// <summary>
        /// CharaStarMasterData の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="masterData">マスターデータのレコード</param>
        public CharaStarMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)(Column.Id)], 0);
                this.star = Utility.TryParseInt(masterData[(byte)(Column.Star)], 0);
                this.level = Utility.TryParseInt(masterData[(byte)(Column.Level)], 0);
                this.nextExp = Utility.TryParseInt(masterData[(byte)(Column.NextExp)], 0);
                this.provideExp = Utility.TryParseInt(masterData[(byte)(Column.ProvideExp)], 0);
                this.levelUpCostGold = Utility.TryParseInt(masterData[(byte)(Column.LevelUpCostGold)], 0);
                this.starUpCostGold = Utility.TryParseInt(masterData[(byte)(Column.StarUpCostGold)], 0);

                // The four base stats are floats, unlike the integer costs and experience values
                // read around them; their cells use the same 0 fallback.
                this.hpBase = Utility.TryParseFloat(masterData[(byte)(Column.HpBase)], 0.0f);
                this.atkBase = Utility.TryParseFloat(masterData[(byte)(Column.AtkBase)], 0.0f);
                this.defBase = Utility.TryParseFloat(masterData[(byte)(Column.DefBase)], 0.0f);
                this.spdBase = Utility.TryParseFloat(masterData[(byte)(Column.SpdBase)], 0.0f);
                this.starUpCharacterStar = Utility.TryParseInt(masterData[(byte)(Column.StarupCharacterStar)], 0);
                this.starUpCharacterCount = Utility.TryParseInt(masterData[(byte)(Column.StarupCharacterCount)], 0);
                // Index 13 is the last cell read, so a row needs at least 14 cells. A 13-cell row
                // throws here, and the catch reports it with the ID cell.
                this.astrolabeCapacity = Utility.TryParseInt(masterData[(byte)(Column.AstrolabeCapacity)], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.IndexOutOfRangeException(" CharaStarMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" CharaStarMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (System.FormatException e)
            {
                if (0 < masterData.Length)
                {
                    throw new System.FormatException(" CharaStarMasterData : " + masterData[0], e);
                }
                else
                {
                    throw new System.FormatException(" CharaStarMasterData : Empty", e);
                }
            }
        }
    }
}
