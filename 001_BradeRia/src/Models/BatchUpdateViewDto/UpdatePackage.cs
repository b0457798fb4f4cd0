/*
 * Holds the progress of one item's update in settable counters and a stop flag, plus a
 * cancellation source and a string list that each instance creates for itself.
 */
using System.Collections.Generic;
using System.Threading;

namespace BradeRia.Models.BatchUpdateViewDto
{
    /// <summary>
    /// One running update of an item, as UpdateManager tracks it.
    /// </summary>
    public class UpdatePackage
    {
        public UpdateItem UpdateItemInfo { get; set; }

        public long BytesLoaded { get; set; }

        public long PartCompletedLength { get; set; }

        public int Connections { get; set; }

        public long DownloadSpeed { get; set; }

        public bool IsStopped { get; set; }

        /// <summary>
        /// Get-only, so a package keeps one source for its whole life; once cancelled, that source
        /// stays cancelled.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource { get; } = new();

        public List<string> Gids { get; } = [];
    }
}
