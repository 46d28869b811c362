/*
 * Turns one master row of string columns into a fixed record of a character's animation action:
 * which script to run, with which argument, at what time, and whether it is for the player only.
 * Numeric columns go through Utility.TryParseInt or TryParseFloat with 0 as the fallback argument.
 * The animation name is not in the row; it is looked up in AnimationMaster.Instance by the parsed
 * animation ID. Short rows and format failures are rethrown with the row's first column attached.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションアクションセットのマスターデータ
	/// </summary>
	public class AnimationActSetMasterData : IScmMasterData
	{
		readonly int id;
		readonly int characterId;
		readonly int animationId;
		readonly string animationName;
		readonly float time;
		readonly string script;
		readonly string argument;
		readonly bool playerOnlyFlag;

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> キャラクターのマスターID </summary>
		public int CharacterID { get { return characterId; } }
		/// <summary> アニメーションのマスターID </summary>
		public int AnimationID { get { return animationId; } }
		/// <summary> アニメーション名 </summary>
		public string AnimationName { get { return animationName; } }
		/// <summary> 時間 </summary>
		public float Time { get { return time; } }
		/// <summary> 再生するスクリプトの名前 </summary>
		public string Script { get { return script; } }
		/// <summary> 引数 </summary>
		public string Argument { get { return argument; } }
		/// <summary> プレイヤ専用スクリプトフラグ </summary>
		public bool PlayerOnlyFlag { get { return playerOnlyFlag; } }

		/// <summary>
		/// Column positions in the row. A row needs at least seven entries (0 to 6), and there is
		/// no name column.
		/// </summary>
		private enum Column : byte
		{
			ID = 0,
			CharacterId,
			AnimationId,
			Time,
			Script,
			Argument,
			PlayerOnlyFlag,
		}


		public AnimationActSetMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
				animationId = Utility.TryParseInt(masterData[(byte)Column.AnimationId], 0);
				time = Utility.TryParseFloat(masterData[(byte)Column.Time], 0);
				script = masterData[(byte)Column.Script];
				argument = masterData[(byte)Column.Argument];
				// Only the value 1 sets the flag; 0, 2 or any other number leaves it false.
				playerOnlyFlag = (Utility.TryParseInt(masterData[(byte)Column.PlayerOnlyFlag], 0) == 1);

				// マスターから名前を取得
				animationName = AnimationMaster.Instance.GetAnimationName(animationId);
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" AnimationActSetMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" AnimationActSetMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" AnimationActSetMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" AnimationActSetMasterData : Empty", e);
				}
			}
		}
	}
}
