using System;
using System.Collections.Generic;
using System.Linq;

namespace Scm.Common.Master
{
	/// <summary>
	/// Implementation of the Condition master.
	/// </summary>
	public class ConditionMaster
	{
		/// <summary>
		/// Single shared instance; every call to ReadMasterData replaces the table that all callers
		/// see.
		/// </summary>
		private static readonly ConditionMaster instance = new ConditionMaster();

		private Dictionary<int, ConditionMasterData> conditionMasterData = new Dictionary<int, ConditionMasterData>();

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>
		/// The singleton instance of this class.
		/// </value>
		public static ConditionMaster Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Prevents a default instance of the <see cref="ConditionMaster"/> class from being created.
		/// </summary>
		private ConditionMaster()
		{
		}

		/// <summary>
		/// Reads the master data.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <returns>
		/// <c>true</c> if the master data successfully read; otherwise, <c>false</c>.
		/// </returns>
		public bool ReadMasterData(string filePath)
		{
			// Cleared before the file is read, so a failed or missing file leaves the table empty
			// rather than holding the previous contents.
			this.conditionMasterData.Clear();

			Dictionary<int, string[]> csv;
			if ( !Utility.ConvertCSVToDictionary(filePath, out csv) )
				return false;

			// Entries are keyed by the ID parsed by ConditionMasterData, not by the CSV dictionary
			// key.
			foreach ( var data in csv.Values )
			{
				var masterData = new ConditionMasterData(data);
				try
				{
					this.conditionMasterData.Add(masterData.ID, masterData);
				}
				catch ( ArgumentException e )
				{
					// A repeated ID stops the load with an exception naming that ID; rows added
					// before it stay in the table, so the table can end up partly filled.
					throw new ArgumentException("ConditionMaster Key overlaps." + masterData.ID, e);
				}
			}

			return true;
		}


		/// <summary>
		/// Tries to get master data specified by condition ID.
		/// </summary>
		/// <param name="id">The condition ID.</param>
		/// <param name="conditionMaster">The condition master data.</param>
		/// <returns>
		/// <c>true</c> if the data is found; otherwise, <c>false</c>.
		/// </returns>
		public bool TryGetMasterData(int id, out ConditionMasterData conditionMaster)
		{
			if ( this.conditionMasterData.TryGetValue(id, out conditionMaster) )
				return true;

			// Lookups on a missing ID return false with a null result, unlike the colour table,
			// which has a default entry.
			conditionMaster = null;
			return false;
		}
	}
}
