/*
 * Builds one immutable skill movement record from a row of string fields, each read at the
 * position its Column member gives. Read failures are rethrown with the row's first field, or
 * "Empty" for a zero-length row, keeping the original exception as the inner one.
 */
using System;

namespace Scm.Common.Master
{
	public class SkillMoveSetMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int skillId;
		private readonly float startTiming;
		private readonly float time;
		private readonly float rotateX;
		private readonly float rotateY;
		private readonly float speed;
		private readonly float accel;

		public int ID { get { return this.id; } }
		public int SkillID { get { return this.skillId; } }
		public float StartTiming { get { return this.startTiming; } }
		public float Time { get { return this.time; } }
		public float RotateX { get { return this.rotateX; } }
		public float RotateY { get { return this.rotateY; } }
		public float Speed { get { return this.speed; } }
		public float Accel { get { return this.accel; } }

		public SkillMoveSetMasterData(string[] masterData)
		{
			// The eight fields are read in Column order, so a short row fails at the first missing
			// one; a six-field row, for example, reads through RotateY at index 5 and throws when
			// Speed asks for index 6.
			try
			{
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				this.skillId = Utility.TryParseInt(masterData[(int)Column.SkillId], 0);
				this.startTiming = Utility.TryParseFloat(masterData[(int)Column.StartTiming], 0);
				this.time = Utility.TryParseFloat(masterData[(int)Column.Time], 0);
				this.rotateX = Utility.TryParseFloat(masterData[(int)Column.RotateX], 0);
				this.rotateY = Utility.TryParseFloat(masterData[(int)Column.RotateY], 0);
				this.speed = Utility.TryParseFloat(masterData[(int)Column.Speed], 0);
				this.accel = Utility.TryParseFloat(masterData[(int)Column.Accel], 0);

			}
			catch (IndexOutOfRangeException e)
			{
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" SkillMoveSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new IndexOutOfRangeException(" SkillMoveSetMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" SkillMoveSetMasterData : " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new FormatException(" SkillMoveSetMasterData : Empty", e);
				}
			}
		}

		/// <summary>
		/// Member values are field positions: Id is 0 and each later member is one more, so
		/// inserting a member shifts every column after it.
		/// </summary>
		protected enum Column : byte
		{
			Id = 0,
			SkillId,
			StartTiming,
			Time,
			RotateX,
			RotateY,
			Speed,
			Accel,
		}
	}
}
