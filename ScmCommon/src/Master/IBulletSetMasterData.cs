/*
 * Read-only bullet-set record giving a shot timing, a trace flag, and the bullet and its offset,
 * each both as an int ID and as a master-data object.
 */
namespace Scm.Common.Master
{
	public interface IBulletSetMasterData
	{
		float ShotTiming
		{
			get;
		}

		int BulletID
		{
			get;
		}

		SkillBulletMasterData Bullet
		{
			get;
		}

		int BulletOffsetID
		{
			get;
		}

		SkillBulletOffsetMasterData BulletOffset
		{
			get;
		}

		bool TraceFlag
		{
			get;
		}
	}

}
