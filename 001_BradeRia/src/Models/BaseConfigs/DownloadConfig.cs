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

    /// <summary>
    /// None comes first, so the check-update window's first state (CHECKUPDATE) is a change that sets its text.
    /// </summary>
    public enum UpdateButtomState
    {
        None,
        CHECKUPDATE,
        NEWVERSION,
        INSTALL,
        LOADING
    }
}
