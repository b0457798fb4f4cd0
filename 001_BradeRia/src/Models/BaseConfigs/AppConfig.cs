namespace BradeRia.Models.BaseConfigs
{
    /// <summary>
    /// The settings kept between runs (GlobalData.Save).
    /// </summary>
    public class AppConfig
    {
        public string Language { get; set; } = "cn";

        public string Version { get; set; } = "1.0.0";

        /// <summary>
        /// Where the check for a newer version asks; unset, the address PCheckUpdateViewModel names.
        /// </summary>
        public string UpdateServer { get; set; }
    }
}
