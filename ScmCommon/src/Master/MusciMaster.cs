namespace Scm.Common.Master
{
    /// <summary>
    /// Class of master data management about musics.
    /// </summary>
    public class MusciMaster : ScmMaster<MusicMasterData>
    {
        /// <summary>
        /// class of Singleton. 
        /// Cannot instantiate from outside this class.
        /// </summary>
        private MusciMaster()
        {
        }

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        private static readonly MusciMaster instance =
            new MusciMaster();

        /// <summary>
        /// Singleton's instance.
        /// </summary>
        public static MusciMaster Instance { get { return instance; } }

        /// <summary>
        /// Name of csv file that contains master data.
        /// </summary>
        public override string Filename { get { return "musics.csv"; } }

        /// <summary>
        /// Create a master data dictionary.
        /// </summary>
        /// <returns>Dictionary of master data. </returns>
        protected override System.Collections.Generic.Dictionary<int, MusicMasterData> createMasterData()
        {
            // Keyed by music ID; only the base class lookups are available.
            return new System.Collections.Generic.Dictionary<int, MusicMasterData>();
        }
    }
}
