/*
 * Parses one row of the player level table into an id, a level, a total experience value, a reward
 * id and a flag. The constructor reads each column once by Column position. Short or badly
 * formatted rows are re-thrown with the row's first column added.
 */
using System;
using Garnorex.Photon;
using Scm.Common.GameParameter;

namespace Scm.Common.Master
{
    public class PlayerLevelMasterData : IScmMasterData
	{
		// フィールド
		#region Private Field

        readonly int id;
        readonly int level;
        readonly long exp;
        readonly int rewardId;
        /// <summary>
        /// This field is not readonly, but in the code here it is only assigned in the constructor.
        /// </summary>
        bool disableFlag;

		#endregion
		
		// プロパティ
		#region Public Property

        /// <summary>
        /// 数値ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// プレイヤーのレベル
        /// </summary>
        public int Level { get { return level; } }

        /// <summary>
        /// プレイヤーの合計経験値
        /// </summary>
        public long Exp { get { return exp; } }

        /// <summary>
        /// 報酬テーブルのID
        /// </summary>
        public int RewardId { get { return rewardId; } }

        /// <summary>
        /// レベルをクレバス検出仕様から除外するフラグ
        /// </summary>
        public bool DisableFlag { get { return disableFlag; } }

        #endregion

		// メソッド
		#region Constructor

		/// <summary>
		/// 配列から値を取り出して、ユーザーデータインスタンスを生成
		/// </summary>
		/// <param name="masterData"></param>
		public PlayerLevelMasterData(string[] masterData)
		{
            try
			{
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.level = Utility.TryParseInt(masterData[(int)Column.Level], 0);
                // Parsed as an unsigned long and then cast. In the default unchecked context, a
                // value above long.MaxValue, such as 9223372036854775808, wraps to a negative
                // number.
                this.exp = (long)Utility.TryParseULong(masterData[(int)Column.Exp], 0);
                this.rewardId = Utility.TryParseInt(masterData[(int)Column.RewardId], 0);
                // Any nonzero integer sets the flag: "2" gives true and "0" gives false.
                this.disableFlag = (Utility.TryParseInt(masterData[(int)Column.DisableFlag], 0) != 0);
          }
      	catch (IndexOutOfRangeException iore)
      	{
          	if (0 < masterData.Length)
          	{
            	throw new IndexOutOfRangeException(" PlayerLevelMasterData:Num Of Column Error " + masterData[(int)Column.Id], iore);
          	}
          	else
          	{
            	throw new IndexOutOfRangeException(" PlayerLevelMasterData:Num Of Column Error Empty", iore);
          	}
      	}
      	catch (FormatException fe)
      	{
          	if (0 < masterData.Length)
          	{
            	throw new FormatException(" PlayerLevelMasterData : " + masterData[(int)Column.Id], fe);
          	}
          	else
          	{
            	throw new FormatException(" PlayerLevelMasterData : Empty", fe);
          	}
      	}
        }

		#endregion

        /// <summary>
        /// The enum is protected, and its layout is Id 0, Level 1, Exp 2, RewardId 3 and
        /// DisableFlag 4, so five entries are needed.
        /// </summary>
        protected enum Column : byte
        { 
            Id=0,
            Level,
            Exp,
            RewardId,
            DisableFlag
        }
	}
}
