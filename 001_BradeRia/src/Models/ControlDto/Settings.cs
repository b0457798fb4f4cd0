/*
 * Static default column layout keyed by short column codes, giving each column its order, starting
 * width, minimum width and movability; only the first column is fixed.
 */
using System.Collections.Generic;

namespace BradeRia.Models.ControlDto
{
    public class Settings
    {
        /// <summary>
        /// Shared across the whole app, and the ColumnConfig objects are mutable, so a width or
        /// order change made through any reference is seen by every reader.
        /// </summary>
        public static Dictionary<string, ColumnConfig> ColumnsConfig { get; private set; } = new()
        {
            { "en", new ColumnConfig(0, "56", 56, false) },
            { "tl", new ColumnConfig(1, "200", 100, true) },
            { "vr", new ColumnConfig(2, "190", 190, true) },
            { "fs", new ColumnConfig(3, "90", 90, true) },
            { "pr", new ColumnConfig(4, "110", 110, true) },
            { "sp", new ColumnConfig(5, "130", 120, true) },
            { "eta", new ColumnConfig(6, "160", 90, true) },
            { "ld", new ColumnConfig(7, "100", 100, true) }
        };
    }
}
