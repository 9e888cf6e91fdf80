/*
 * Menu of mountain ranges with an entry to favourites. The constructor builds the six ranges with
 * translated names. Selecting one opens CamerasViewModel with that MountainRange, and creating the
 * view clears the helper cache.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MountainsWeather.Core.Models;

namespace MountainsWeather.Core.ViewModels
{
    public class MenuViewModel : BaseViewModel
    {
        private IMvxAsyncCommand _showFavoritesCommand;

        private IMvxAsyncCommand<MountainRange> _selectMountainRangeCommand;

        private MvxObservableCollection<MountainRange> _mountainRanges;

        public MenuViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
            // Names are translated in the constructor, so the text provider must already be
            // loaded. Each entry also carries a fixed lower-case identifier and the Range value
            // that CamerasViewModel switches on.
            var items = new MvxObservableCollection<MountainRange>();
            items.Add(new MountainRange(GetTranslation(LanguageKey.PolishTatras), "tatry", Range.TatryPolskie));
            items.Add(new MountainRange(GetTranslation(LanguageKey.SlovakTatras), "tatryslowackie", Range.TatrySłowackie));
            items.Add(new MountainRange(GetTranslation(LanguageKey.Bieszczady), "bieszczady", Range.Bieszczady));
            items.Add(new MountainRange(GetTranslation(LanguageKey.Pieniny), "pieniny", Range.Pieniny));
            items.Add(new MountainRange(GetTranslation(LanguageKey.Beskids), "beskidy", Range.Beskidy));
            items.Add(new MountainRange(GetTranslation(LanguageKey.Sudetes), "sudety", Range.Sudety));
            MountainRanges = items;
        }

        public override void ViewCreated()
        {
            base.ViewCreated();
            helperService.ClearCache();
        }

        /// <summary>
        /// Created once on first read and reused; unlike range selection, it is not wrapped in
        /// ProcessIsBusy.
        /// </summary>
        public IMvxAsyncCommand ShowFavoritesCommand
            => _showFavoritesCommand ?? (_showFavoritesCommand = new MvxAsyncCommand(async () =>
            {
                await NavigationService.Navigate<FavoritesViewModel>();
            }));

        public IMvxAsyncCommand<MountainRange> SelectMountainRangeCommand
            => _selectMountainRangeCommand ?? (_selectMountainRangeCommand = new MvxAsyncCommand<MountainRange>(async (model) =>
            {
                analyticsService.LogEvent($"SelectMountainRangeCommand: { model.Name }");
                // The busy guard stops a quick double tap from pushing two range screens; the
                // MountainRange becomes the Prepare argument of CamerasViewModel.
                await ProcessIsBusy(async () =>
                {
                    await NavigationService.Navigate<CamerasViewModel, MountainRange>(model);
                });
            }));

        public MvxObservableCollection<MountainRange> MountainRanges
        {
            get => _mountainRanges;
            set => SetProperty(ref _mountainRanges, value);
        }
    }
}
