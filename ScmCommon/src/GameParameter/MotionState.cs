/*
 * Byte-backed motion names numbered implicitly from wait at 0 to maneuver_f_dw_sta at 31, with
 * dizzy at 24; adding a member in the middle renumbers every later one.
 */
namespace Scm.Common.GameParameter
{
	public enum MotionState : byte
	{
		wait,
		run,
		run_001_f,
		run_001_b,
		run_001_l,
		run_001_r,
		guard_damage,
		damage_s,
		damage_m,
		damage_l,
		down_sta,
		down_sta_spin,
		down_mid,
		down_mid_spin,
		down_end,
		dead_sta,
		dead_mid,
		dead_end,
		wake,
		jump_up_sta,
		jump_up_lp,
		jump_dw_sta,
		jump_dw_lp,
		jump_end,
		dizzy,
		dead_self_sp,
		maneuver_up_sta,
		maneuver_up_lp,
		maneuver_dw_sta,
		maneuver_f_up_sta,
		maneuver_f_up_lp,
		maneuver_f_dw_sta
	}
}
