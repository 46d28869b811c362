/*
 * Loads object name rows and indexes them by ID, and also by character ID so that
 * TryGetMasterDataByObjectId can look up a row by the latter. Both indexes are rebuilt on each
 * ReadMasterData call. A repeated ID or a repeated character ID stops the load with an exception.
 */
using System;
using System.Collections.Generic;
using Scm.Common.Master;

namespace Scm.Common.XwMaster
{
    public sealed class ObjectNameMaster : ScmMaster<ObjectNameMasterData>
    {
		/** Singleton object. */
        private static readonly ObjectNameMaster instance = new ObjectNameMaster();

        /** Get an instance of this master. */
        public static ObjectNameMaster Instance { get { return instance; } }

		/** Data saving file name. */
        public override string Filename { get { return "xw_object_names.csv"; } }

        /** キャラクター・オブジェクトIDから名前情報を取得するためのキャッシュ */
        private static Dictionary<int, ObjectNameMasterData> objIdDic = new Dictionary<int, ObjectNameMasterData>();

        private ObjectNameMaster()
        { }


        /** Create master data dictionary. */
        protected override Dictionary<int, ObjectNameMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectNameMasterData>();
        }


        /** Read master data from csv file into memory. */
        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();

            // The character ID index is static, so it belongs to the type rather than the
            // instance, and it is cleared here before reloading.
            objIdDic.Clear();
            
            Dictionary<int, string[]> rows;
            if (Utility.ConvertCSVToDictionary(filePath, out rows))
            {
                foreach (var row in rows.Values)
                {
                    var data = new ObjectNameMasterData(row);

                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException e)
                    {
                        // Raised by either Add in addMasterData; the message reports the row ID
                        // even when the clash is on the character ID.
                        throw new ArgumentException("ObjectNameMasterData Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }

        private void addMasterData(ObjectNameMasterData data)
        {
            masterData.Add(data.ID, data);
            objIdDic.Add(data.CharacterId, data);
        }

        /// <summary>
        /// The argument is looked up among the character IDs, which are the keys used when rows
        /// were added.
        /// </summary>
        public bool TryGetMasterDataByObjectId(int objectId, out ObjectNameMasterData objectNameMaster)
        {
            return objIdDic.TryGetValue(objectId, out objectNameMaster);
        }
    }
}
