/*
 * Keeps one shared table of how each character is obtained, and builds per-type character id lists
 * and counts from it. ReadMasterData first lets the base class load the file. It then clears the
 * character lookup and the counters and rebuilds them from masterData, assigning the four arrays
 * last. GetObtainType answers lookups by character id from that rebuilt dictionary. Until a load
 * succeeds, the arrays are null and the counts are 0.
 */
using System.Collections.Generic;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public sealed class CharaObtainMaster : ScmMaster<CharaObtainMasterData>
    {
        /// <summary>
        /// The instance is created once, at type initialization. The private constructor means
        /// every caller shares the lists that ReadMasterData builds.
        /// </summary>
        private static readonly CharaObtainMaster instance = new CharaObtainMaster();

        public override string Filename { get { return "character_obtains.csv"; } }

        public static CharaObtainMaster Instance { get { return instance; } }
        
        //<CharacterID, CharaObtainMasterData>
        private Dictionary<int, CharaObtainMasterData> _charaList = new Dictionary<int, CharaObtainMasterData>();                    

        /// <summary>
        /// initialOrRandomizeの数と、Randomizeの数を足したもの
        /// </summary>
        public int TotalNonShopSellCount { get { return _initialCount + _randomCount; } }

        /// <summary>
        /// InitialOrRandomizeのキャラクターリスト
        /// </summary>
        public int[] InitialCharaList { get { return _initialCharaList; } }

        /// <summary>
        /// Randomizeのキャラクター
        /// </summary>
        public int[] RandomCharaList { get { return _randomCharaList; } }

        /// <summary>
        /// initialOrRandomizeとRandomizeのキャラクターリストを合わせたもの
        /// </summary>
        public int[] InitialOrRandomCharaList { get { return _initialOrRandomCharaList; } }

        /// <summary>
        /// ShopSellのキャラクター
        /// </summary>
        public int[] ShopCharaList { get { return _shopCharaList; } }

        /// <summary>
        /// initialOrRandomizeの数
        /// </summary>
        public int InitialCount { get { return _initialCount; } }
        
        /// <summary>
        /// Randomizeの数
        /// </summary>
        public int RandomCount { get { return _randomCount; } }
        
        /// <summary>
        /// ShopSellの数
        /// </summary>
        public int ShopSellCount { get { return _shopSellCount; } }

        /// <summary>
        /// A successful load replaces each array as a whole. The getters hand out these same
        /// instances, so changing an element changes it for every later reader.
        /// </summary>
        private int[] _initialCharaList;
        private int[] _randomCharaList;
        private int[] _initialOrRandomCharaList;
        private int[] _shopCharaList;

        /// <summary>
        /// After a load, each count equals the length of its matching array; for example,
        /// _initialCount equals _initialCharaList.Length.
        /// </summary>
        private int _initialCount = 0;
        private int _randomCount = 0;
        private int _shopSellCount = 0;

        private CharaObtainMaster()
        {
            
        }

        /// <summary>
        /// キャラクターの入手タイプを持ってくる
        /// </summary>
        /// <param name="characterId">キャラクターのID</param>
        /// <returns>キャラクターの入手タイプ</returns>
        public ObtainType GetObtainType(int characterId)
        {
            CharaObtainMasterData charaInfo;
            if (_charaList.TryGetValue(characterId, out charaInfo))
            {
                return charaInfo.ObtainType;
            }

            // A character with no row falls back to ShopSell. A Disable row returns Disable,
            // because every row is put in _charaList whatever its type.
            return ObtainType.ShopSell;
        }

        protected override Dictionary<int, CharaObtainMasterData> createMasterData()
        {
            return new Dictionary<int, CharaObtainMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // If the base load fails, this returns before touching any derived state, so the
            // earlier lists and counts stay in place.
            if (!base.ReadMasterData(filePath))
            {
                return false;
            }
            
            // The dictionary is cleared so that ids from an earlier load do not remain.
            _charaList.Clear();

            _randomCount = _shopSellCount = _initialCount = 0;

            List<int> initialList = new List<int>();
            List<int> randomList = new List<int>();
            List<int> orList = new List<int>();
            List<int> shopList = new List<int>();

            foreach (var charaInfo in masterData)
            {
                // Dictionary.Add throws ArgumentException when two rows share a CharacterId. That
                // leaves _charaList and the counters partly rebuilt, while the four arrays keep
                // their earlier contents.
                _charaList.Add(charaInfo.Value.CharacterId, charaInfo.Value);

                // Example: characters 101 InitialOrRandomize, 102 Randomize, 103 ShopSell and 104
                // Disable give InitialCount 1, RandomCount 1, ShopSellCount 1,
                // TotalNonShopSellCount 2 and an InitialOrRandomCharaList of [101, 102].
                switch (charaInfo.Value.ObtainType)
                {
                    // Disable rows, and any ObtainType value without a case here, are stored only
                    // in _charaList.
                    case ObtainType.Disable:
                        break;
                    case ObtainType.InitialOrRandomize:
                        ++_initialCount;
                        initialList.Add(charaInfo.Value.CharacterId);
                        // orList interleaves InitialOrRandomize and Randomize ids in the order
                        // masterData yields them.
                        orList.Add(charaInfo.Value.CharacterId);
                        break;
                    case ObtainType.Randomize:
                        ++_randomCount;
                        randomList.Add(charaInfo.Value.CharacterId);
                        orList.Add(charaInfo.Value.CharacterId);
                        break;
                    case ObtainType.ShopSell:
                        ++_shopSellCount;
                        shopList.Add(charaInfo.Value.CharacterId);
                        break;
                }
            }

            // The arrays are assigned only after the whole loop has finished.
            _initialCharaList = initialList.ToArray();
            _randomCharaList = randomList.ToArray();
            _initialOrRandomCharaList = orList.ToArray();
            _shopCharaList = shopList.ToArray();

            return true;
        }
    }
}
