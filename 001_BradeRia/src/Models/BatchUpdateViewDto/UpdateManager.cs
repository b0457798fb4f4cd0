/*
 * Runs simulated per-item updates. Each UpdateItem gets an UpdatePackage registered under its
 * UpGuid, and UpdatePartAsync advances that package's BytesLoaded from 0 to 100 in half-second
 * steps. A single polling loop copies package progress into the items every 100 ms while any
 * package is registered. When a run ends, its package is removed and the static DownloadCompleted
 * or DownloadStopped event reports it. StopDownload cancels a package and reports the stop
 * immediately when the package has no Gids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BradeRia.Models.BatchUpdateViewDto
{
    public class UpdateManager
    {
        public ObservableCollection<UpdateItem> ActiveDownloads { get; }= new();
        public static Action<int, int> ProgressUpdate;
        
        private readonly Dictionary<string, UpdatePackage> _updatePackages = new();
        private CancellationTokenSource _progressUpdateCancellationTokenSource;

        public static event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        public static event EventHandler<DownloadStoppedEventArgs> DownloadStopped;
        public static event EventHandler<DownloadErrorEventArgs> DownloadError;

        /// <summary>
        /// Passing an existing package restarts it with its current cancellation source. Passing
        /// null creates and registers a new package and starts the poller if it is not running. In
        /// both cases BytesLoaded starts again at 0.
        /// </summary>
        public async Task StartDownloadAsync(UpdateItem updateItem, UpdatePackage updatePackage = null)
        {
            if (updatePackage == null)
            {
                //新下载对象
                updateItem.RefreshCancellationTokenSource = new();
                updatePackage = new()
                {
                    UpdateItemInfo = updateItem
                };
                _updatePackages[updateItem.UpGuid] = updatePackage;

                // This source acts only as a "poller running" marker; UpdateProgressAsync sets it
                // back to null when the dictionary empties, and the poller task is started without
                // being awaited.
                if (_progressUpdateCancellationTokenSource == null)
                {
                    _progressUpdateCancellationTokenSource = new();
                    //进度更新
                    UpdateProgressAsync();
                }
            }

            updatePackage.BytesLoaded = 0;
            
            await UpdatePartAsync(updatePackage);

            // If StopDownload already removed the package because it had no Gids, nothing is
            // raised here, so the stop is not reported a second time.
            if (_updatePackages.Any(a => a.Key == updateItem.UpGuid))
            {
                // A package stopped while it still had Gids is still here, and is reported as
                // stopped.
                if (_updatePackages.Any(a =>
                        a.Value.UpdateItemInfo.UpGuid == updateItem.UpGuid && a.Value.CancellationTokenSource.IsCancellationRequested)
                    )
                    DownloadStopped?.Invoke(null, new()
                    {
                        UpGuid = updateItem.UpGuid
                    });
                else
                    DownloadCompleted?.Invoke(null, new()
                    {
                        UpGuid = updateItem.UpGuid,
                        BytesLoaded = updatePackage.BytesLoaded
                    });

                //正常更新结束
                _updatePackages.Remove(updateItem.UpGuid);
            }
        }

        /// <summary>
        /// Polls while any package is registered, then exits and clears its marker so that the next
        /// new download starts it again.
        /// </summary>
        private async Task UpdateProgressAsync()
        {
            while (_updatePackages.Count > 0)
            {
                foreach ((string _, UpdatePackage pkg) in _updatePackages)
                {
                    // A cancelled package is skipped; the others go on.
                    if (pkg.CancellationTokenSource.IsCancellationRequested)
                    {
                        continue;
                    }
                    // Item progress is the package's BytesLoaded plus PartCompletedLength; for
                    // example, 40 plus 0 shows as 40.
                    pkg.UpdateItemInfo.BytesLoaded = pkg.BytesLoaded + pkg.PartCompletedLength;
                    //更新完成时不会更新该参数
                    pkg.Connections = 0;
                    pkg.DownloadSpeed = 0;
                }

                await Task.Delay(100);
            }

            _progressUpdateCancellationTokenSource = null;
        }

        /// <summary>
        /// Steps i from 0 to 100 with a 500 ms pause after each step, about 50 seconds in total,
        /// and stops early on cancellation. It returns true either way, so a stop is visible only
        /// through the token.
        /// </summary>
        private async Task<bool> UpdatePartAsync(UpdatePackage updatePackage)
        {
            for (int i = 0; i < 101; i++)
            {
                if (updatePackage.CancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }
                updatePackage.BytesLoaded = i;
                await Task.Delay(500);
            }
            return true;
        }


        /// <summary>
        /// Throws KeyNotFoundException for an UpGuid that was never started or has already
        /// finished, because the dictionary indexer is used.
        /// </summary>
        public void StopDownload(string upGuid)
        {
            UpdatePackage updatePackage = _updatePackages[upGuid];
            updatePackage.IsStopped = true;
            updatePackage.CancellationTokenSource.Cancel();
            updatePackage.CancellationTokenSource.Dispose();
            // With no Gids, the stop is reported and the package is dropped here. Otherwise the
            // package stays registered, and StartDownloadAsync reports the stop when its loop
            // ends.
            if (updatePackage.Gids.Count == 0)
            {
                DownloadStopped?.Invoke(null, new()
                {
                    UpGuid = upGuid
                });
                _updatePackages.Remove(upGuid);
            }
        }
    }
    /// <summary>
    /// Completion payload naming the item and the BytesLoaded value its package reached.
    /// </summary>
    public class DownloadCompletedEventArgs
    {
        public required string UpGuid { get; set; }
        public required long BytesLoaded { get; set; }
    }
    public class DownloadStoppedEventArgs
    {
        public required string UpGuid { get; set; }
    }
    public class DownloadErrorEventArgs
    {
        public required string UpGuid { get; set; }
        public required string Error { get; set; }
    }
    public class ProgressUpdateEventArgs
    {
        public required int Speed { get; set; }
    }
}
