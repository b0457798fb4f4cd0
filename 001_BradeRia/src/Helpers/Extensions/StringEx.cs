using System.Linq;

namespace BradeRia.Helpers.Extensions
{
    public static class StringEx
    {
        /// <summary>
        /// The text of the loaded language under this ID, or the ID itself when it has none.
        /// </summary>
        public static string GetLanguage(this string key, GlobalVariable globalVariable) =>
            globalVariable?.LanguagePropertys?.FirstOrDefault(f => f.Name == key)?.Text ?? key;
    }
}
