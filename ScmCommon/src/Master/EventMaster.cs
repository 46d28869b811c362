using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// Implementation of the Event master.
	/// </summary>
	/// <seealso cref="ScmMaster{T}"/>
	public sealed class EventMaster : ScmMaster<EventMasterData>
	{
		/// <summary>
		/// Created once when the type is first used; the private constructor makes this the only
		/// instance, so all callers share one event table.
		/// </summary>
		private static readonly EventMaster instance = new EventMaster();

		/// <summary>
		/// Gets the master file name.
		/// </summary>
		/// <value>
		/// A string that indicates the master file name.
		/// </value>
		/// <remarks>
		/// This property returns "events.csv".
		/// </remarks>
		public override string Filename => "events.csv";

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The singleton instance of this class.
		/// </value>
		public static EventMaster Instance => instance;

		/// <summary>
		/// Prevents a default instance of the <see cref="EventMaster"/> class from being created.
		/// </summary>
		private EventMaster()
		{
		}

		/// <summary>
		/// Creates the master dictionary.
		/// </summary>
		/// <returns>
		/// A new dictionary instance for this master.
		/// </returns>
		/// <seealso cref="ScmMaster{T}.createMasterData"/>
		protected override Dictionary<int, EventMasterData> createMasterData()
		{
			// Supplies the empty table that the base class fills when the file is read; each call
			// returns a fresh dictionary.
			return new Dictionary<int, EventMasterData>();
		}
	}
}
