/*
 * Supplies a fixed list of 30 cooking recommendations to the base temp-control view model, which
 * shows them under an info header and filters them by dish name. Every entry is rebuilt and
 * relocalized on each reload, and the caller's timer flag is passed unchanged to all of them. Only
 * the three steak entries carry a duration, so only they get a timer title. No entry sets an id.
 * Because the list is never empty, the empty-state path in the base class does not apply to this
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using Torrito.Core.Serialization;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.TempControl
{
    /// <summary>
    /// Returns no action button; the base class reads that flag only for an empty load, which this
    /// fixed list never produces.
    /// </summary>
    public class TempControlRecommendationsViewModel : BaseTempControlViewModel
    {
        protected override bool CanShowActionButton => false;

        /// <summary>
        /// Relies on the base constructor to set the main-thread dispatcher and create the empty
        /// section dictionary.
        /// </summary>
        public TempControlRecommendationsViewModel() { }

        protected override Task<List<PropertyChangedBase>> LoadItems(bool isTimerEnabled)
        {
            // The list is built synchronously before Task.FromResult runs. If a dish key localized
            // to blank text, the item constructor would throw out of LoadItems, and the exception
            // would escape TriggerReload instead of faulting the returned task.
            return Task.FromResult(CreateRecommendations(isTimerEnabled));
        }

        /// <summary>
        /// Each call creates new item instances, so the items shown after a reload are never the
        /// ones DeleteItem removed from the previous list.
        /// </summary>
        private List<PropertyChangedBase> CreateRecommendations(bool isTimerEnabled)
        {
            // List order is display order, and searching keeps it. Stage counts are 12 at One, 13
            // at Two and 5 at Three. The durations are 570 s (9.5 min, stage Two), 300 s (5 min,
            // stage Two) and 960 s (16 min, stage One). All other entries pass null, so HasTimer
            // is false for them and TimerTitle stays null.
            return new List<PropertyChangedBase>
            {
                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BACKEN_VON_BRATKARTOFFELN_AUS_GEKOCHTEN_KARTOFFELN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Three,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_BRATKARTOFFELN_AUS_ROHEN_KARTOFFELN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_BRATWURST__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_FISCHFILET_GANZEM_FISCH__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_TK_FISCHSTAEBCHEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ANBRATEN_VON_FLEISCH_FUER_SCHMORGERICHTE_GULASCH__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Three,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ANBRATEN_VON_GROSSEN_FLEISCHMENGEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Three,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_TK_FLEISCH_Z_B_CORDON_BLUE__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_FRIKADELLEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_TK_FRUEHLINGSROLLEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_FRUEHSTUECKSSPECK__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_GARNELEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_GEMUESE_IN_BUTTER_CHAMPIGNONS_KNOBLAUCH__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_HAEHNCHENBRUST__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ZUBEREITUNG_VON_LANGOS_UNGARISCHE_FLADEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_LEBERKAESE__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ZUBEREITUNG_VON_TK_PFANNENGERICHTEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BACKEN_VON_PFANNKUCHEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Three,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ZUBEREITUNG_VON_POPCORN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BACKEN_VON_REIBEKUCHEN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ANROESTEN_VON_SAATEN_OHNE_FETT__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_SCHASCHLIK__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_SCHNITZEL__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_SCHUPFNUDELN_IN_BUTTER__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__SCHONENDES_BRATEN_VON_SPIEGELEIERN_RUEHREIERN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_STEAKS_MEDIUM__INFO".Localize(),
                    TimeSpan.FromSeconds(570),
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_STEAKS_ENGLISCH__INFO".Localize(),
                    TimeSpan.FromSeconds(300),
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__BRATEN_VON_STEAKS_WELL_DONE__INFO".Localize(),
                    TimeSpan.FromSeconds(960),
                    TempControlRecommendationItemViewModel.CookingStage.One,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__ZUBEREITUNG_VON_TORTILLA__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Two,
                    isTimerEnabled),

                new TempControlRecommendationItemViewModel(
                    "APP__TEMPCONTROL_ROASTING_LIST__WOK_GAREN__INFO".Localize(),
                    null,
                    TempControlRecommendationItemViewModel.CookingStage.Three,
                    isTimerEnabled)
            };
        }
    }
}
