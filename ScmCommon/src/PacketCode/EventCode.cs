/*
 * Byte-backed event codes with gaps; a member without a value is one above the member before it,
 * so ExitField is 93 and Attack is 112.
 */
namespace Scm.Common.PacketCode
{
	public enum EventCode : byte
	{
		Echo = 10,
		Chat = 11,
		LoginBonusReward = 70,
		CompleteAchievement = 73,
		Entrant = 92,
		ExitField,
		ExitLobby = 96,
		Move = 111,
		Attack,
		Hit,
		Respawn = 116,
		SkillMotion,
		Judge,
		RemainingTime,
		Warp = 120,
		LevelUp,
		TeamSkill = 123,
		TeamSkillPoint = 125,
		ItemGet,
		Motion = 128,
		SkillCharge,
		Score = 131,
		Buff = 135,
		ServerStatus = 141,
		SkillCastMarker = 143,
		PlayerDisplayState = 157,
		TargetMarker = 164,
		Transport = 173,
		TeamInfo = 174,
		TeamInvite = 181,
		Matching,
		SideGauge,
		Exp,
		Damage,
		SkillGauge = 193,
		ResidentAreaSideGauge = 194,
		SideGaugePercent = 195,
		BattleHistory = 196,
		BattleHistoryDetail = 197,
		BattleHistoryEvent,
		/// <summary>
		/// BattleHistoryEvent through GetCharacterStoryAll take 198 to 202, which meets the
		/// explicit BonusTime 203 without a clash.
		/// </summary>
		SetCurrentAvatar,
		GetCharacterAvatarAll,
		GetCharacterReplayVoiceAll,
		GetCharacterStoryAll,
		BonusTime = 203,
		PlayerMiscInfo,
		FriendReq,
		TeamInviteAck,
		/// <summary>
		/// TeamMember is out of order at 175, between TeamInfo 174 and TeamInvite 181, so
		/// TeamOperation needs its explicit 207; without it, TeamOperation would take 176.
		/// </summary>
		TeamMember = 175,
		TeamOperation = 207,
		SearchPlayer = 208,
		DungeonList,
		Quest = 210,
		Reward = 211,
		StatusChanged = 212,
		ProxyReq = 213,
		GetCharacterWallpaperAll = 214,
		MotionStatus = 215,
		ConfirmMove = 216,
		ServerMapping = 219,
		EntrantActive = 220,
		Recruitment = 221
	}
}
