/*
 * Byte-backed object kinds from RedWarp at 0 to BlueShop at 31; the blue warp and towers sit 7
 * above their red twins, so BlueSubTower3 is 10.
 */
namespace Scm.Common.GameParameter
{
	public enum ObjectType : byte
	{
		RedWarp,
		RedSubTower1,
		RedSubTower2,
		RedSubTower3,
		RedSubTower4,
		RedSubTower5,
		RedMainTower,
		BlueWarp,
		BlueSubTower1,
		BlueSubTower2,
		BlueSubTower3,
		BlueSubTower4,
		BlueSubTower5,
		BlueMainTower,
		Wall,
		Item,
		Tank,
		RedStart,
		RedRespawn,
		BlueStart,
		BlueRespawn,
		RedTank,
		BlueTank,
		RedWall,
		BlueWall,
		RedNpcL,
		BlueNpcL,
		NeutralMob,
		RedMiniNpc,
		BlueMiniNpc,
		RedShop,
		BlueShop
	}
}
