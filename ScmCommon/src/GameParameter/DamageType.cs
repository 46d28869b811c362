/*
 * Int-backed bit flags for damage traits that can be combined, so Weak together with Critical
 * gives 5.
 */
using System;
namespace Scm.Common.GameParameter
{
	[Flags]
	public enum DamageType
	{
		None = 0,
		Weak = 1,
		Resist = 2,
		Critical = 4,
		Guard = 8,
		Magic = 16
	}
}
