/*
 * Shows favourite cameras from every range. ViewCreated gathers all cameras from the Constants
 * lists, keeps those whose ids are saved as favourites, sorts them by name and sets the
 * empty-state flag. Search filters the kept list by name.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MountainsWeather.Core.Models;

namespace MountainsWeather.Core.ViewModels
{
    public class FavoritesViewModel : BaseCameraViewModel
    {
        private List<Camera> allFavorites;

        private bool _isNoAddedItemsVisible;

        public FavoritesViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public override void ViewCreated()
        {
            base.ViewCreated();

            // allFavorites is the base list that Search works from and is filled only here, so
            // Search must not run before the view is created.
            allFavorites = new List<Camera>(GetAllCameras().Where(x => SettingsService.FavoriteIds.Contains(x.Id)));
            Cameras = new MvxObservableCollection<Camera>(allFavorites.OrderBy(x => x.Name));
            UpdateFavoriteItems();
            IsNoAddedItemsVisible = !Cameras.Any();
        }

        public void Search(string value)
        {
            // Cameras unfavourited on this screen leave the search too.
            allFavorites.RemoveAll(x => !SettingsService.FavoriteIds.Contains(x.Id));

            if (string.IsNullOrEmpty(value))
            {
                // An empty search shows the kept list in its stored range order rather than sorted
                // by name.
                Cameras = new MvxObservableCollection<Camera>(allFavorites);
                return;
            }

            // The names and the query are both upper-cased and stripped of diacritics, so the
            // match ignores case and accents.
            Cameras = new MvxObservableCollection<Camera>(allFavorites.Where(x => x.Name.RemoveSpecialChars().Contains(value.RemoveSpecialChars())));
        }

        private List<Camera> GetAllCameras()
        {
            List<Camera> result = new List<Camera>();
            result.AddRange(Constants.BESKIDY_CAMERAS);
            result.AddRange(Constants.BIESZCZADY_CAMERAS);
            result.AddRange(Constants.PIENINY_CAMERAS);
            result.AddRange(Constants.SUDETY_CAMERAS);
            result.AddRange(Constants.TATRY_CAMERAS);
            result.AddRange(Constants.TATRY_SLOWACKIE_CAMERAS);
            return result;
        }

        public bool IsNoAddedItemsVisible
        {
            get => _isNoAddedItemsVisible;
            set => SetProperty(ref _isNoAddedItemsVisible, value);
        }
    }
}
