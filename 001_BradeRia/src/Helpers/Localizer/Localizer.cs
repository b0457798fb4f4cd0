using BradeRia.Models;
using System;
using System.ComponentModel;
using System.Linq;

namespace BradeRia.Helpers.Localizer
{
    /// <summary>
    /// Loads a language's strings (Assets/Languages/{file}) into GlobalVariable.LanguagePropertys,
    /// and serves them by ID to the bindings of LocalizeExtension, which follow each switch.
    /// </summary>
    public class Localizer(GlobalVariable globalVariable, XmlDataService xmlDataService) : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string key] => Extensions.StringEx.GetLanguage(key, globalVariable);

        /// <summary>
        /// A name that language.xml does not list leaves the strings as they are.
        /// </summary>
        public void LoadLanguage(string languageName)
        {
            var languageType = globalVariable.LanguageTypePropertys.FirstOrDefault(l => l.Name == languageName);
            if (languageType == null) return;
            var language = xmlDataService.Deserialize<LanguageRoot>(new Uri("avares://DALNERIX Scan Product Software/Assets/Languages/" + languageType.File));
            if (language?.Propertys == null) return;
            globalVariable.LanguagePropertys = language.Propertys;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item"));
        }
    }
}
