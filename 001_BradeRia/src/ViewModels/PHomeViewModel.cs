/*
 * Drives the home page's language picker. The constructor fills the choice list from
 * GlobalVariable, selects the default, and then watches LanguageType so each selection reaches
 * DoSetLanguage on the UI thread. DoSetLanguage switches the Localizer, stores the language name
 * in GlobalData's config and saves it, refreshes the title, and re-runs MainWindowViewModel.Init.
 * Back navigation points to this same instance.
 */
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Localizer;
using BradeRia.Models;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;

namespace BradeRia.ViewModels
{
    public class PHomeViewModel : NavigateViewModelBase
    {
        private readonly GlobalVariable GlobalVariable;

        private readonly Localizer localizer;

        private LanguageType _languageType;

        public ObservableCollection<LanguageType> LanguageTypes { get; } = new ObservableCollection<LanguageType>();

        public LanguageType LanguageType
        {
            get => _languageType;
            set => this.RaiseAndSetIfChanged(ref _languageType, value);
        }

        public override string TitleText { get; set; }

        public override NavigateViewModelBase NavigatePreviousView { get; set; }

        public PHomeViewModel(GlobalVariable globalVariable, Localizer localizer)
        {
            this.GlobalVariable = globalVariable;

            this.TitleText = "ID_STRING_DEVICE_MAIN".GetLanguage(globalVariable);

            // The home page is its own previous view, so going back from here stays on this page.
            this.NavigatePreviousView = this;

            this.localizer = localizer;

            LoadLanguageType();


            // WhenAnyValue also emits the current value when it subscribes, so the default chosen
            // by LoadLanguageType is applied and saved once at construction, not only when the
            // user picks a language later.
            this.WhenAnyValue(x => x.LanguageType).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSetLanguage);
        }

        public void LoadLanguageType()
        {
            // With no configured languages the list stays empty and LanguageType stays null, which
            // DoSetLanguage ignores.
            if (GlobalVariable.LanguageTypePropertys != null && GlobalVariable.LanguageTypePropertys.Count > 0)
            {
                this.LanguageTypes.AddRange(GlobalVariable.LanguageTypePropertys);
                this.LanguageType = GlobalVariable.LanguageTypeDefault;
            }
        }

        public void DoSetLanguage(LanguageType languageType)
        {
            if (languageType == null) return;

            // Loading the language first lets the title lookup below return text in the new
            // language.
            localizer.LoadLanguage(languageType.Name);


            GlobalData.Config.Language = languageType.Name;
            GlobalData.Save();

            this.TitleText = "ID_STRING_DEVICE_MAIN".GetLanguage(GlobalVariable);

            var mainWindowViewModel = App.Host.Services.GetRequiredService<MainWindowViewModel>();
            mainWindowViewModel.Init();
        }
    }
}
