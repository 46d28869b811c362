using System;

namespace Scm.Common.Util
{
    /// <summary>
    /// Array helpers called by the masters.
    /// </summary>
    public static class ArrayExtension
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Shuffles the array in place (Fisher-Yates), so the caller's own array changes order.
        /// </summary>
        public static void Shuffle<T>(this T[] array)
        {
            for (int i = array.Length - 1; 0 < i; i--)
            {
                int j = random.Next(i + 1);
                T value = array[i];
                array[i] = array[j];
                array[j] = value;
            }
        }
    }
}
