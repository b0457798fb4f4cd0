using System;
using System.IO;

namespace BradeRia.Models.BaseConfigs
{
    /// <summary>
    /// Where downloaded update packages are saved.
    /// </summary>
    public class DownloadConfig
    {
        public string DownloadDirect { get; set; } = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Download")).FullName;
    }

    public enum UpdateButtomState
    {
        CHECKUPDATE,
        NEWVERSION,
        INSTALL,
        LOADING,
        None
    }
}
