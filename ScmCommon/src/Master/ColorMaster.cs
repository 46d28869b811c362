using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// Implementation of the Color master.
	/// </summary>
	/// <seealso cref="ScmMaster{T}"/>
	public sealed class ColorMaster : ScmMaster<ColorMasterData>
	{
		/// <summary>
		/// Created once when the type is first used; the private constructor makes this the only
		/// instance, so every caller shares the same loaded colour table.
		/// </summary>
		private static readonly ColorMaster instance = new ColorMaster();

		/// <summary>
		/// Gets the master file name.
		/// </summary>
		/// <value>
		/// A string that indicates the master file name.
		/// </value>
		/// <remarks>
		/// This property returns "colors.csv".
		/// </remarks>
		public override string Filename
		{
			get
			{
				return "colors.csv";
			}
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The singleton instance of this class.
		/// </value>
		public static ColorMaster Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Prevents a default instance of the <see cref="ColorMaster"/> class from being created.
		/// </summary>
		private ColorMaster()
		{
		}

		/// <summary>
		/// Creates the master dictionary.
		/// </summary>
		/// <returns>
		/// A new dictionary instance for this master.
		/// </returns>
		/// <seealso cref="ScmMaster{T}.createMasterData"/>
		protected override Dictionary<int, ColorMasterData> createMasterData()
		{
			return new Dictionary<int, ColorMasterData>();
		}

		/// <summary>
		/// Tries the get master data specified by ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <param name="data">The data.</param>
		/// <returns>
		/// <c>true</c> if the data is found; otherwise, <c>false</c>.
		/// </returns>
		public override bool TryGetMasterData(int id, out ColorMasterData data)
		{
			// Unknown IDs still hand back ColorMasterData.Dummy instead of null, so callers can
			// use data directly; the false return is the only sign that the ID was missing.
			if ( base.TryGetMasterData(id, out data) )
				return true;

			data = ColorMasterData.Dummy;
			return false;
		}
	}
}
