/*
 * Read-only map placement record giving an ID, name, object ID and team side, an X/Y/Z position
 * with an int angle, a respawn time, tactical, chain and AI layout numbers, and a transport
 * position array with a float rotation.
 */
using Scm.Common.GameParameter;
namespace Scm.Common.Master
{
	public interface IMapLayoutMasterData
	{
		int ID
		{
			get;
		}

		string Name
		{
			get;
		}

		int ObjID
		{
			get;
		}

		TeamType TeamType
		{
			get;
		}

		float PositionX
		{
			get;
		}

		float PositionY
		{
			get;
		}

		float PositionZ
		{
			get;
		}

		int Angle
		{
			get;
		}

		int RespawnTime
		{
			get;
		}

		int TacticalNumber
		{
			get;
		}

		int ChainLayoutID
		{
			get;
		}

		float[] TransportPosition
		{
			get;
		}

		float TransportRotation
		{
			get;
		}

		int AILayoutType
		{
			get;
		}
	}

}
