/*
 * Loads bot name rows from bot_names.csv and, after each successful read, copies all of them into
 * an array that is passed to Shuffle and exposed through AllBotNames.
 */
using System.Collections.Generic;
using System.Linq;
using Scm.Common.Util;

namespace Scm.Common.Master
{
    public class BotNameMaster : ScmMaster<BotNameMasterData>
    {
        public override string Filename
        {
            get { return "bot_names.csv"; }
        }

        private static readonly BotNameMaster instance = new BotNameMaster();

        public static BotNameMaster Instance
        {
            get { return instance; }
        }

        private BotNameMaster()
        {
        }

        protected override Dictionary<int, BotNameMasterData> createMasterData()
        {
            return new Dictionary<int, BotNameMasterData>();
        }

        /// <summary>
        /// Stays null until the first successful read; a failed read leaves the previous array in
        /// place.
        /// </summary>
        private BotNameMasterData[] _data;

        public BotNameMasterData[] AllBotNames
        {
            get { return _data; }
        }

        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
            {
                return false;
            }

            _data = masterData.Values.ToArray();

            // Shuffle is applied to the same array that AllBotNames returns, so callers see the
            // order it leaves behind.
            _data.Shuffle();

            return true;
        }
    }
}
