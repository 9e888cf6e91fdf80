/*
 * Lists the cameras of one mountain range. Prepare picks that range's list from Constants, shows
 * it sorted by name and marks favourites. Search then filters the same list by name, while
 * BaseCameraViewModel handles taps and favourites.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MountainsWeather.Core.Models;

namespace MountainsWeather.Core.ViewModels
{
    public class CamerasViewModel : BaseCameraViewModel, IMvxViewModel<MountainRange>
    {
        private List<Camera> allCameras;

        public string Name { get; set; }

        public CamerasViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public void Prepare(MountainRange mountainRange)
        {
            Name = mountainRange.Name;

            // Every Range value needs a case here; otherwise allCameras stays null and the OrderBy
            // below throws.
            switch (mountainRange.Range)
            {
                case Range.TatryPolskie:
                    allCameras = Constants.TATRY_CAMERAS;
                    break;
                case Range.TatrySłowackie:
                    allCameras = Constants.TATRY_SLOWACKIE_CAMERAS;
                    break;
                case Range.Bieszczady:
                    allCameras = Constants.BIESZCZADY_CAMERAS;
                    break;
                case Range.Pieniny:
                    allCameras = Constants.PIENINY_CAMERAS;
                    break;
                case Range.Sudety:
                    allCameras = Constants.SUDETY_CAMERAS;
                    break;
                case Range.Beskidy:
                    allCameras = Constants.BESKIDY_CAMERAS;
                    break;
            }

            Cameras = new MvxObservableCollection<Camera>(allCameras.OrderBy(x => x.Name));
            UpdateFavoriteItems();
        }

        public void Search(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Clearing the search shows the list in its Constants order, not sorted by name.
                // The same Camera objects are reused, so their favourite flags stay set.
                Cameras = new MvxObservableCollection<Camera>(allCameras);
                return;
            }

            // Both sides are folded, so the query "lomnica" matches a name containing "Łomnica".
            Cameras = new MvxObservableCollection<Camera>(allCameras.Where(x => x.Name.RemoveSpecialChars().Contains(value.RemoveSpecialChars())));
        }
    }
}
