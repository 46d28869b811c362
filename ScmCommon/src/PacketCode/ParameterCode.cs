/*
 * Byte-backed parameter codes in blocks with gaps, from Language at 6 to SkinId at 199; a member
 * without a value counts up from the one before it, so Platform is 7.
 */
namespace Scm.Common.PacketCode
{
	public enum ParameterCode : byte
	{
		Language = 6,
		Platform,
		Market,
		Auth,
		Text,
		Id,
		Number,
		Boolean,
		Token,
		Point,
		Type,
		Capacity,
		Src,
		Dest,
		Collection,
		/// <summary>
		/// Login and auth fields that no member above carries.
		/// </summary>
		DistributionCode = 21,
		VersionName,
		CloudServerCookie,
		FieldId = 70,
		MapId,
		InFieldId = 80,
		InFieldTargetId,
		Name = 91,
		AvatarType,
		EntrantType,
		TeamType,
		TacticalId,
		/// <summary>
		/// StartPos, DestPos and Direction step by two, leaving 112 and 114 unnamed, and SkillId
		/// then continues at 116.
		/// </summary>
		StartPos = 111,
		DestPos = 113,
		Direction = 115,
		SkillId,
		Damage,
		Status,
		Effect,
		HitPoint,
		MaxHitPoint,
		/// <summary>
		/// Guard is set to 123, leaving 122 unnamed after MaxHitPoint at 121; AttackerStartPos then
		/// follows at 124.
		/// </summary>
		Guard = 123,
		AttackerStartPos,
		AttackerDirection,
		Result,
		Time,
		Level = 129,
		Exp,
		Money,
		RedTeamSkillPoint,
		BlueTeamSkillPoint,
		WarpType,
		InFieldItemId,
		ItemId,
		InFieldUserId,
		BulletSetId,
		ChildBulletSetId,
		DamageType,
		BulletId,
		Score,
		Kill,
		Death,
		NumOfEntrant,
		BulletDirection,
		BlowPattern,
		DizzyTime,
		UseStockId,
		StockItemId,
		BuyStockItemId,
		BuyResultId,
		BuyShopObjectId,
		/// <summary>
		/// The numbering jumps from BuyShopObjectId at 153 to 164; RankingType lands at 168 and
		/// BattleType restarts at 170, leaving 169 unnamed.
		/// </summary>
		BuffParameterType = 164,
		DebuffParameterType,
		SlipDamageParameterType,
		RegenerateParameterType,
		RankingType,
		BattleType = 170,
		Speed,
		CoolTime,
		RedRemain,
		RedTotal,
		BlueRemain,
		BlueTotal,
		SpecialBuffParameterType,
		AreaType,
		PlayerParameter,
		PlayerGradeId,
		PlayerCharacter,
		Judge,
		RankPeriodType,
		RankingListParameter,
		Reward,
		AutoPlayerDisplayState,
		ManualPlayerDisplayState,
		Price,
		Attack,
		Defense,
		Extra,
		Win,
		Lose,
		RedStandBy,
		BlueStandBy,
		SkillGauge,
		RoundIndex,
		SerialNumber,
		SkinId
	}
}
