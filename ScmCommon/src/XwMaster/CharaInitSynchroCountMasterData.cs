/*
 * Reads one row of four text cells into a read-only record of an id, a rank, a synchro count and a
 * probability. Each field is set once in the constructor, and short or badly formatted rows are
 * rethrown with their first cell in the message.
 */
namespace Scm.Common.XwMaster
{
	using System;

	public class CharaInitSynchroCountMasterData: Scm.Common.Master.IScmMasterData
	{
		/// <summary>
		/// Id is index 0, Rank 1, SynchroCount 2 and Probability 3, so a row needs four cells.
		/// </summary>
		private enum Column : byte
		{
			Id,
			Rank,
			SynchroCount,
			Probability
		}

		private readonly int id;
		private readonly int rank;
		private readonly int synchroCount;
		private readonly int probability;

		public int ID { get { return this.id; } }
		public int Rank { get { return this.rank; } }
		public int SynchroCount { get { return this.synchroCount; } }
		public int Probability { get { return this.probability; } }

		public CharaInitSynchroCountMasterData(string[] masterData)
		{
			try
			{
				this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				this.rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
				this.synchroCount = Utility.TryParseInt(masterData[(int)Column.SynchroCount], 0);
				// With only three cells this read throws, so the constructor fails and no partly
				// filled record is returned.
				this.probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
			}
			catch (IndexOutOfRangeException ex)
			{
				// A null array is not caught here; it fails with NullReferenceException on the
				// first read.
				if (0 < masterData.Length)
					throw new IndexOutOfRangeException(" CharaInitSynchroCountMasterData : Num Of Column Error " + masterData[0], ex);
				else
					throw new IndexOutOfRangeException(" CharaInitSynchroCountMasterData : Num Of Column Error Empty", ex);
			}
			catch (FormatException ex)
			{
				if (0 < masterData.Length)
					throw new FormatException(
						" CharaInitSynchroCountMasterData : " + masterData[0],
						ex);
				else
					throw new FormatException(" CharaInitSynchroCountMasterData : Empty", ex);
			}
		}
	}
}
