using Avalonia;

namespace BradeRia.Helpers.Attributes
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Hands the program's name on to GlobalData.ApplicationName.
        /// </summary>
        public static AppBuilder AddApplicationName(this AppBuilder builder, string applicationName)
        {
            GlobalData.ApplicationName = applicationName;
            return builder;
        }
    }
}
