/*
 * Builds a fixed running-animation set from a five-column master row holding an ID and four
 * animation pack IDs, one per direction around the character. Each pack ID is resolved through
 * AnimationPackMaster.Instance during construction. The results are stored in Packs, indexed by
 * RunType, so what the pack master holds at that moment decides the slots. Column and format
 * errors are rethrown with the row's ID text or an Empty marker.
 */
using System;

namespace Scm.Common.Master
{
	/// <summary>
	/// アニメーション走行リストのマスターデータ
	/// </summary>
	public class AnimationRunListMasterData : IScmMasterData
	{
		readonly int id;
		readonly int frontAnimationPackId;
		readonly int backAnimationPackId;
		readonly int rightAnimationPackId;
		readonly int leftAnimationPackId;
		/// <summary>
		/// Has four entries after construction: Front 0, Back 1, Right 2 and Left 3.
		/// </summary>
		readonly AnimationPackMasterData[] packs;	// Enum順

		/// <summary> ユニークID </summary>
		public int ID { get { return id; } }
		/// <summary> キャラクターの前 </summary>
		public int FrontAnimationPackId { get { return frontAnimationPackId; } }
		/// <summary> キャラクターの後ろ </summary>
		public int BackAnimationPackId { get { return backAnimationPackId; } }
		/// <summary> キャラクターの右 </summary>
		public int RightAnimationPackId { get { return rightAnimationPackId; } }
		/// <summary> キャラクターの左 </summary>
		public int LeftAnimationPackId { get { return leftAnimationPackId; } }
		/// <summary> アニメーションパックのマスターデータ </summary>
		public AnimationPackMasterData[] Packs { get { return packs; } }

		private enum Column : byte
		{
			ID = 0,
			FrontId,
			BackId,
			RightId,
			LeftId,
		}

		/// <summary>
		/// Public index into Packs; Max is the count (4), not a direction.
		/// </summary>
		public enum RunType
		{
			Front = 0,
			Back,
			Right,
			Left,
			Max,
		}


		public AnimationRunListMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.ID], 0);
				frontAnimationPackId = Utility.TryParseInt(masterData[(byte)Column.FrontId], 0);
				backAnimationPackId = Utility.TryParseInt(masterData[(byte)Column.BackId], 0);
				rightAnimationPackId = Utility.TryParseInt(masterData[(byte)Column.RightId], 0);
				leftAnimationPackId = Utility.TryParseInt(masterData[(byte)Column.LeftId], 0);

				packs = new AnimationPackMasterData[(byte)RunType.Max];

				AnimationPackMasterData front;
				// The bool result is not checked, so each slot takes whatever the out argument
				// holds when the ID is not found.
				AnimationPackMaster.Instance.TryGetMasterData(frontAnimationPackId, out front);
				packs[(byte)RunType.Front] = front;

				AnimationPackMasterData back;
				AnimationPackMaster.Instance.TryGetMasterData(backAnimationPackId, out back);
				packs[(byte)RunType.Back] = back;

				AnimationPackMasterData right;
				AnimationPackMaster.Instance.TryGetMasterData(rightAnimationPackId, out right);
				packs[(byte)RunType.Right] = right;

				AnimationPackMasterData left;
				AnimationPackMaster.Instance.TryGetMasterData(leftAnimationPackId, out left);
				packs[(byte)RunType.Left] = left;
			}
			catch (IndexOutOfRangeException e)
			{
				// Index 0 is read only when present, since reading it from an empty row would
				// throw again inside the handler.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" AnimationRunListMasterData:Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" AnimationRunListMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" AnimationRunListMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" AnimationRunListMasterData : Empty", e);
				}
			}
		}
	}
}
