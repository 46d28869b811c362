/*
 * Builds a fixed record of one character's animation pack from a six-column master row: animation
 * ID, wrap mode ID and an upper-body combine flag. The row's name column is skipped. Instead, the
 * name is looked up in AnimationMaster.Instance by the animation ID, so that master's contents at
 * construction time decide it. AnimationRunListMasterData fetches these records through
 * AnimationPackMaster to fill its per-direction slots.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーションパックのマスターデータ
	/// </summary>
	public class AnimationPackMasterData : IScmMasterData
	{
		readonly int id;
		readonly int characterId;
		readonly int animationId;
		readonly string animationName;
		readonly int wrapModeId;
		readonly bool upperCombineFlag;

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> キャラクターのマスターID </summary>
		public int CharacterID { get { return characterId; } }
		/// <summary> アニメーションのマスターID </summary>
		public int AnimationID { get { return animationId; } }
		/// <summary> アニメーション名 </summary>
		public string AnimationName { get { return animationName; } }
		/// <summary> ラップモード </summary>
		public int WrapModeID { get { return wrapModeId; } }
		/// <summary> 上半身用が再生されているときに合成するかのフラグ </summary>
		public bool UpperCombineFlag { get { return upperCombineFlag; } }

		/// <summary>
		/// Name takes index 1 only so the later columns line up; the constructor never reads it.
		/// </summary>
		private enum Column : byte
		{
			ID = 0,
			Name,
			CharacterId,
			AnimationId,
			WrapModeId,
			UpperCombineFlag,
		}


		public AnimationPackMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
				animationId = Utility.TryParseInt(masterData[(byte)Column.AnimationId], 0);
				wrapModeId = Utility.TryParseInt(masterData[(byte)Column.WrapModeId], 0);
				// True only when the column parses to exactly 1.
				upperCombineFlag = (Utility.TryParseInt(masterData[(byte)Column.UpperCombineFlag], 0) == 1);

				// マスターから名前を取得
				animationName = AnimationMaster.Instance.GetAnimationName(animationId);
			}
			catch (IndexOutOfRangeException e)
			{
				// Reached for rows shorter than six entries; the ID text is added to the message
				// when the row has one.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" AnimationPackMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" AnimationPackMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" AnimationPackMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" AnimationPackMasterData : Empty", e);
				}
			}
		}
	}
}
