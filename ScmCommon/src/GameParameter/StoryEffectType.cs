/*
 * Byte-backed portrait effects, from None at 0 to PortraitDropDown at 6.
 */
namespace Scm.Common.GameParameter
{
	public enum StoryEffectType : byte
	{
		None = 0,
		PortraitFadeIn,
		PortraitFadeOut,
		PortraitSlideIn,
		PortraitSlideOut,
		PortraitShake,
		PortraitDropDown
	}
}
