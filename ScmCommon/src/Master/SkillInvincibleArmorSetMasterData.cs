/*
 * Builds one immutable skill invincible-armor record from a row of string fields, reading each
 * field at the position its Column member gives. Any IndexOutOfRangeException or FormatException
 * raised while reading is rethrown with the class name and the row's first field, or "Empty" for a
 * zero-length row, with the original exception kept as the inner one.
 */
using System;

namespace Scm.Common.Master
{
	public class SkillInvincibleArmorSetMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly int skillId;
		private readonly float startTiming;
		private readonly float time;

		public int ID { get { return this.id; } }
		public int SkillID { get { return this.skillId; } }
		public float StartTiming { get { return this.startTiming; } }
		public float Time { get { return this.time; } }

		public SkillInvincibleArmorSetMasterData(string[] masterData)
		{
			try
			{
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				this.skillId = Utility.TryParseInt(masterData[(int)Column.SkillId], 0);
				this.startTiming = Utility.TryParseFloat(masterData[(int)Column.StartTiming], 0);
				this.time = Utility.TryParseFloat(masterData[(int)Column.Time], 0);

			}
			catch (IndexOutOfRangeException e)
			{
				// Index 0 is readable here only because Length is positive, so the message can
				// name the failing row by its first field.
				if (0 < masterData.Length)
				{
					throw new IndexOutOfRangeException(" SkillInvincibleArmorSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new IndexOutOfRangeException(" SkillInvincibleArmorSetMasterData:Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 < masterData.Length)
				{
					throw new FormatException(" SkillInvincibleArmorSetMasterData : " + masterData[(int)Column.Id], e);
				}
				else
				{

					throw new FormatException(" SkillInvincibleArmorSetMasterData : Empty", e);
				}
			}
		}

		protected enum Column : byte
		{
			Id = 0,
			SkillId,
			StartTiming,
			Time,
		}
	}
}
