using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Platform.Storage;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace BradeRia.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// A bitmap from an avares:// resource, or null when there is none.
        /// </summary>
        public static Bitmap LoadFromResource(Uri resourceUri) =>
            AssetLoader.Exists(resourceUri) ? new Bitmap(AssetLoader.Open(resourceUri)) : null;

        /// <summary>
        /// Asks the user for a folder on the main window; null when cancelled.
        /// </summary>
        public static async Task<IStorageFolder> DoSaveFolderPickerAsync(string title)
        {
            var desktop = (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;
            var folders = await desktop.MainWindow.StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions { Title = title });
            return folders.FirstOrDefault();
        }
    }
}
