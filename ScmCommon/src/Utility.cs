using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Scm.Common
{
	/// <summary>
	/// Helpers shared by the masters and the packets: CSV reading, cell parsing, display text,
	/// sorted-table search, packet table reads and the short encoding of positions.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// The language that text masters answer in.
		/// </summary>
		public static GameParameter.Language Language { get; set; } = GameParameter.Language.ChineseSimplified;

		/// <summary>
		/// Reads a master CSV file: one row a line, cells split at each comma, no quoting and no
		/// header; blank lines are skipped. Rows are keyed by their line number. Returns false when
		/// the file cannot be read.
		/// </summary>
		public static bool ConvertCSVToDictionary(string filePath, out Dictionary<int, string[]> rows)
		{
			rows = new Dictionary<int, string[]>();
			try
			{
				string[] lines = File.ReadAllLines(filePath);
				for (int i = 0; i < lines.Length; ++i)
				{
					if (lines[i].Length == 0)
					{
						continue;
					}
					rows.Add(i, lines[i].Split(','));
				}
			}
			catch (Exception)
			{
				rows = null;
				return false;
			}
			return true;
		}

		public static int TryParseInt(this string text, int defaultValue = 0)
		{
			int value;
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static float TryParseFloat(this string text, float defaultValue = 0f)
		{
			float value;
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static byte TryParseByte(this string text, byte defaultValue = 0)
		{
			byte value;
			return byte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static ulong TryParseULong(this string text, ulong defaultValue = 0)
		{
			ulong value;
			return ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		/// <summary>
		/// The parsed date and time, or DateTime.MinValue when the cell does not parse.
		/// </summary>
		public static DateTime TryParseDateTime(this string text)
		{
			DateTime value;
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
		}

		/// <summary>
		/// Turns a "\n" escape written in a display-text cell into a line break.
		/// </summary>
		public static string ReplaceFormat(this string text)
		{
			return text.Replace("\\n", "\n");
		}

		/// <summary>
		/// The index of the highest key that is not above value, or -1 when every key is above it.
		/// </summary>
		public static int FindFirstIndexLessThanOrEqualTo<K, V>(SortedList<K, V> table, K value)
		{
			IList<K> keys = table.Keys;
			IComparer<K> comparer = table.Comparer;
			int low = 0;
			int high = keys.Count - 1;
			while (low <= high)
			{
				int middle = low + (high - low) / 2;
				if (comparer.Compare(keys[middle], value) <= 0)
				{
					low = middle + 1;
				}
				else
				{
					high = middle - 1;
				}
			}
			return high;
		}

		/// <summary>
		/// The value under code cast to T, or default(T) when the key is missing, so a partial
		/// table still builds an item. A value of another type throws InvalidCastException.
		/// </summary>
		public static T TryGetValue<T>(Dictionary<byte, object> parameters, byte code)
		{
			object value;
			if (parameters.TryGetValue(code, out value))
			{
				return (T)value;
			}
			return default(T);
		}

		/// <summary>
		/// A position or rotation as it travels: 100x scale, rounded half away from zero and
		/// clamped into the short range (1.234f gives 123, 400f gives 32767).
		/// </summary>
		public static short ToRoundShort(float value)
		{
			double scaled = Math.Round(value * 100f, MidpointRounding.AwayFromZero);
			if (scaled > short.MaxValue)
			{
				return short.MaxValue;
			}
			if (scaled < short.MinValue)
			{
				return short.MinValue;
			}
			return (short)scaled;
		}

		/// <summary>
		/// The float a short from ToRoundShort stands for: 12345 gives 123.45.
		/// </summary>
		public static float ToDeployFloat(short value)
		{
			return value / 100f;
		}

		/// <summary>
		/// Writes src into the existing dest array through ToRoundShort, over the length both share.
		/// </summary>
		public static void SetFloatToRoundShort(short[] dest, float[] src)
		{
			for (int i = 0; i < dest.Length && i < src.Length; ++i)
			{
				dest[i] = ToRoundShort(src[i]);
			}
		}

		/// <summary>
		/// Writes src into the existing dest array through ToDeployFloat, over the length both share.
		/// </summary>
		public static void SetShortToDeployFloat(float[] dest, short[] src)
		{
			for (int i = 0; i < dest.Length && i < src.Length; ++i)
			{
				dest[i] = ToDeployFloat(src[i]);
			}
		}
	}
}
