/*
 * Base for CSV-backed master tables keyed by integer ID. ReadMasterData turns each CSV row into a
 * T and stores it under data.ID, and TryGetMasterData looks rows up by that ID.
 */
using System;
using System.Collections.Generic;


namespace Scm.Common.Master
{
    public abstract class ScmMaster<T> where T : IScmMasterData
    {
        protected Dictionary<int, T> masterData;

        public abstract string Filename { get; }

        protected abstract Dictionary<int, T> createMasterData();

        public virtual bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();

            Dictionary<int, string[]> csv;
            if (Utility.ConvertCSVToDictionary(filePath, out csv))
            {
                foreach (string[] row in csv.Values)
                {
                    // Activator needs T to have a public constructor that takes one string[];
                    // without one, this throws MissingMethodException at load time.
                    T data = (T)Activator.CreateInstance(typeof(T), new object[] { row });
                    try
                    {
                        masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        // Two rows with the same ID stop the load; rows added before the duplicate
                        // remain in masterData.
                        throw new ArgumentException(typeof(T) + "Key overlaps." + data.ID, e);
                    }
                }

                return true;
            }

            return false;
        }

        public virtual bool TryGetMasterData(int id, out T data)
        {
            if (masterData != null && masterData.TryGetValue(id, out data))
            {
                return true;
            }

            // Also reached before any load, while masterData is still null.
            data = default(T);
            return false;
        }
    }
}
