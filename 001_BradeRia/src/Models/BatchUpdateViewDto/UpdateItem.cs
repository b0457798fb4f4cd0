/*
 * Reactive row model for one device in a batch update. It tracks serial number, loaded amount,
 * error and completion flags, and exposes derived values such as progress text, result text and
 * switch enablement. It re-announces those values whenever their inputs change. Callers drive it
 * through SetStarted and then SetCompleted, SetFailed or SetStopped. Changing Enabled raises a
 * static EnableStateChanged event that is shared by all instances, so one listener can react to
 * any row.
 */
using System;
using System.Threading;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;

namespace BradeRia.Models.BatchUpdateViewDto
{
    public class UpdateItem : ReactiveObject
    {
        /// <summary>
        /// Serves as the key under which UpdateManager tracks this item's package; the "N" format
        /// gives 32 hex digits with no dashes.
        /// </summary>
        public string UpGuid { get; set; } = Guid.NewGuid().ToString("N");
        private string _productSN;

        public CancellationTokenSource RefreshCancellationTokenSource { get; set; } = new CancellationTokenSource();
        public string ProductSN
        {
            get => _productSN;
            set => this.RaiseAndSetIfChanged(ref _productSN, value);
        }

        public string ProductName { get; set; }
        public int Port { get; set; }
        public string FirmwareVersionNo { get; set; }
        /// <summary>
        /// Progress reads BytesLoaded directly as a percent and is pinned at 100 once Completed;
        /// for example, BytesLoaded 42 gives Progress 42 and ProgressText "42%".
        /// </summary>
        public float Progress => Completed ? 100 : BytesLoaded;
        public string ProgressText => Completed ? "Complete" : $"{Progress:0.#}%";
        /// <summary>
        /// Plain field, so assigning it raises no notification; UpResult shows a new Status only
        /// when SetStarted or SetStopped re-announces it.
        /// </summary>
        public string Status;
        /// <summary>
        /// Error takes precedence; otherwise the result is the localized success text when
        /// Completed, else Status, which may be null.
        /// </summary>
        public string UpResult => Error ?? (Completed ? "ID_RESULT_SUCCESS".GetLanguage(GlobalVariable) : Status);

        private long _bytesLoaded;

        public long BytesLoaded
        {
            get => _bytesLoaded;
            set
            {
                // Progress and ProgressText are derived from this value, so both are announced as
                // well.
                this.RaiseAndSetIfChanged(ref _bytesLoaded, value);
                this.RaisePropertyChanged(nameof(Progress));
                this.RaisePropertyChanged(nameof(ProgressText));
            }
        }

        private bool _progressIndeterminate;
        public bool ProgressIndeterminate
        {
            get => _progressIndeterminate;
            set
            {
                if (_progressIndeterminate != value)
                {
                    this.RaiseAndSetIfChanged(ref _progressIndeterminate, value);
                    this.RaisePropertyChanged(nameof(HasError));
                }
            }
        }

        private string _error;
        public string Error
        {
            get => _error;
            set
            {
                if (_error != value)
                {
                    this.RaiseAndSetIfChanged(ref _error, value);
                    this.RaisePropertyChanged(nameof(HasError));
                }
            }
        }
        /// <summary>
        /// True for any non-null error, including an empty string.
        /// </summary>
        public bool HasError => _error != null;

        private bool _completed;
        public bool Completed
        {
            get => _completed;
            set
            {
                if (_completed != value) this.RaiseAndSetIfChanged(ref _completed, value);
            }
        }

        private bool _downloading;
        public bool Downloading
        {
            get => _downloading;
            set
            {
                if (_downloading != value)
                {
                    this.RaiseAndSetIfChanged(ref _downloading, value);
                    this.RaisePropertyChanged(nameof(EnabledSwitchEnabled));
                }
            }
        }

        private bool _enabled;
        public bool Enabled
        {
            get => _enabled;
            set
            {
                this.RaiseAndSetIfChanged(ref _enabled, value);
                this.RaisePropertyChanged(nameof(VariantButtonEnabled));

                // && binds tighter than ||, so this reads Completed || (Refreshing &&
                // !Downloading). The event is skipped in those cases and otherwise fires on every
                // assignment, even when the value did not change.
                if (Completed || Refreshing && !Downloading)
                    return;

                EnableStateChanged?.Invoke(this, new()
                {
                    UpdateItem = this
                });
            }
        }

        private bool _refreshing;
        public bool Refreshing
        {
            get => _refreshing;
            private set
            {
                this.RaiseAndSetIfChanged(ref _refreshing, value);
                this.RaisePropertyChanged(nameof(EnabledSwitchEnabled));
                this.RaisePropertyChanged(nameof(VariantButtonEnabled));
            }
        }

        /// <summary>
        /// Static, so a single subscription receives changes from every UpdateItem, and a handler
        /// stays referenced until it is removed.
        /// </summary>
        public static event EventHandler<EnableStateChangedEventArgs> EnableStateChanged;

        /// <summary>
        /// The enable switch is usable only while the item is idle: not downloading, not completed
        /// and not refreshing.
        /// </summary>
        public bool EnabledSwitchEnabled => !Downloading && !Completed && !Refreshing;
        /// <summary>
        /// The variant button is available only for items that are switched off and neither
        /// completed nor refreshing.
        /// </summary>
        public bool VariantButtonEnabled => !Enabled && !Completed && !Refreshing;

        public GlobalVariable GlobalVariable;

        public UpdateItem()
        {
            // Resolves GlobalVariable from the application host, so App.Host must be built before
            // any UpdateItem is constructed.
            GlobalVariable = App.Host.Services.GetRequiredService<GlobalVariable>();
        }

        /// <summary>
        /// Clears any earlier completion and error before marking the item as running; ProgressText
        /// and UpResult are re-announced because both depend on Completed and Error.
        /// </summary>
        public void SetStarted()
        {
            Completed = false;
            Error = null;
            Downloading = true;
            this.RaisePropertyChanged(nameof(ProgressText));
            this.RaisePropertyChanged(nameof(UpResult));
        }

        /// <summary>
        /// Order matters: Completed is set before Enabled is cleared, so the Enabled setter sees
        /// Completed and does not raise EnableStateChanged.
        /// </summary>
        public void SetCompleted()
        {
            Completed = true;
            Enabled = false;
            this.RaisePropertyChanged(nameof(Progress));
            SetStopped(null);
        }

        public void SetFailed(string errorMsg)
        {
            SetStopped(errorMsg);
        }

        /// <summary>
        /// Common end state for success, failure and stop; a null errorMsg clears any error.
        /// </summary>
        public void SetStopped(string errorMsg)
        {
            Downloading = false;
            Error = errorMsg;
            ProgressIndeterminate = false;
            this.RaisePropertyChanged(nameof(UpResult));
            this.RaisePropertyChanged(nameof(ProgressText));
        }
    }
    public class EnableStateChangedEventArgs
    {
        public required UpdateItem UpdateItem { get; init; }
    }
}
