using BradeRia.Models;
using ReactiveUI;
using System.Collections.Generic;

namespace BradeRia.Helpers
{
    /// <summary>
    /// The languages listed in language.xml, the chosen one, and the strings of the loaded one.
    /// </summary>
    public class GlobalVariable : ReactiveObject
    {
        public List<LanguageType> LanguageTypePropertys { get; } = [];

        public LanguageType LanguageTypeDefault { get; set; }

        private List<Language> _languagePropertys = [];
        public List<Language> LanguagePropertys
        {
            get => _languagePropertys;
            set => this.RaiseAndSetIfChanged(ref _languagePropertys, value);
        }
    }
}
