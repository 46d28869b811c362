/*
 * Builds skill bullet curve rows straight from the CSV, without the base reader, and indexes each
 * row twice: by ID in masterData and by SkillBulletOffsetID in bulletOffsetIdMasterData. A
 * repeated key in either map stops the load with an ArgumentException naming that key, so IDs and
 * offset IDs must each be unique across rows.
 */
using System;
using System.Collections.Generic;
using Garnorex;

namespace Scm.Common.Master
{
	public class SkillBulletCurveMaster : ScmMaster<SkillBulletCurveMasterData>
	{
		private static readonly SkillBulletCurveMaster instance = new SkillBulletCurveMaster();

		protected Dictionary<int, SkillBulletCurveMasterData> bulletOffsetIdMasterData = new Dictionary<int, SkillBulletCurveMasterData>();
		
		public override string Filename { get { return "skill_bullet_curves.csv"; } }

		public static SkillBulletCurveMaster Instance { get { return instance; } }

		private SkillBulletCurveMaster(){}

		protected override Dictionary<int, SkillBulletCurveMasterData> createMasterData()
		{
			return new Dictionary<int, SkillBulletCurveMasterData>();
		}
		public override bool ReadMasterData(string filePath)
		{
			// Both maps start empty so a reload keeps no rows from an earlier file; if the CSV
			// cannot be converted, false is returned with both still empty.
			this.masterData = createMasterData();
			this.masterData.Clear();
			this.bulletOffsetIdMasterData.Clear();
			
			Dictionary<int, string[]> csv;
			if (Utility.ConvertCSVToDictionary(filePath, out csv) == false)
			{
				return false;
			}

			foreach (string[] row in csv.Values)
			{
				SkillBulletCurveMasterData data = new SkillBulletCurveMasterData(row);
				try
				{
					this.bulletOffsetIdMasterData.Add(data.SkillBulletOffsetID, data);
				}
				catch (ArgumentException ae)
				{
					throw new ArgumentException(typeof(SkillBulletCurveMasterData) + "SkillBulletOffsetID Key overlaps." + data.SkillBulletOffsetID, ae);
				}

				try
				{
					this.masterData.Add(data.ID, data);
				}
				catch (ArgumentException ae)
				{
					throw new ArgumentException(typeof(SkillBulletCurveMasterData) + " ID Key overlaps." + data.ID, ae);
				}
			}
			
			return true;
		}
				
		public bool TryGetMasterDataBySkillBulletOffsetId(int skillBulletOffsetId, out SkillBulletCurveMasterData data)
		{
			if (this.bulletOffsetIdMasterData.TryGetValue(skillBulletOffsetId, out data))
			{
				return true;
			}
			else
			{
				// A miss yields null, not an empty object.
				data = null;
				return false;
			}
		}
	}
}
