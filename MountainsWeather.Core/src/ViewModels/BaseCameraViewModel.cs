/*
 * Shared base for screens that list cameras: it holds the bound Cameras collection and, while its
 * view is visible, handles camera messages by id. A ShowCameraMessage opens an image, video or
 * website screen depending on the camera's type. A SetFavoriteMessage toggles the camera in the
 * favourite ids kept by SettingsService. Subclasses must set Cameras before either message arrives
 * or UpdateFavoriteItems runs, since both walk that collection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MountainsWeather.Core.Models;

namespace MountainsWeather.Core.ViewModels
{
    public abstract class BaseCameraViewModel : BaseViewModel
    {
        private MvxSubscriptionToken showCameraMessageToken;

        private MvxSubscriptionToken setFavoriteMessageToken;

        private MvxObservableCollection<Camera> _cameras;

        public BaseCameraViewModel(ILoggerFactory logProvider, IMvxNavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // Subscriptions live while the view is shown, so a screen left under another one does
            // not handle its taps; the tokens are kept so ViewDisappeared can release them.
            showCameraMessageToken = messenger.Subscribe<ShowCameraMessage>(async (message) =>
            {
                // An id not in the current Cameras collection is ignored, so neither logging nor
                // navigation happens.
                var selectedCamera = Cameras.FirstOrDefault(x => x.Id == message.CameraId);
                if (selectedCamera == null)
                {
                    return;
                }

                analyticsService.LogEvent($"ShowCameraMessage: { selectedCamera.Name }");

                if (selectedCamera is CameraImage)
                {
                    await NavigationService.Navigate<CameraImageViewModel, string>(selectedCamera.Url);
                }
                else if (selectedCamera is CameraVideo cameraVideo)
                {
                    // Only the Video and Website types lead anywhere; any other VideoType value,
                    // and any Camera that is neither CameraImage nor CameraVideo, leaves the
                    // message without effect.
                    switch (cameraVideo.VideoType)
                    {
                        case VideoType.Video:
                            await NavigationService.Navigate<CameraVideoViewModel, string>(selectedCamera.Url);
                            break;

                        case VideoType.Website:
                            await NavigationService.Navigate<CameraWebsiteViewModel, string>(selectedCamera.Url);
                            break;
                    }
                }
            });

            setFavoriteMessageToken = messenger.Subscribe<SetFavoriteMessage>((message) =>
            {
                var selectedCamera = Cameras.FirstOrDefault(x => x.Id == message.CameraId);
                if (selectedCamera == null)
                {
                    return;
                }

                analyticsService.LogEvent($"SetFavoriteMessage: { selectedCamera.Name }");

                AddToFavorites(selectedCamera);
            });
        }

        /// <summary>
        /// Unsubscribing before the base call stops messages reaching a hidden screen.
        /// </summary>
        public override void ViewDisappeared()
        {
            messenger.Unsubscribe<ShowCameraMessage>(showCameraMessageToken);
            messenger.Unsubscribe<SetFavoriteMessage>(setFavoriteMessageToken);
            base.ViewDisappeared();
        }

        /// <summary>
        /// Toggles the camera's favourite state and saves the updated id list. It returns true when
        /// the camera was added, and false when it was removed or when an exception was logged and
        /// an error toast shown.
        /// </summary>
        private bool AddToFavorites(Camera camera)
        {
            try
            {
                analyticsService.LogEvent($"AddToFavorites: { camera.Name }");

                var favoriteIds = SettingsService.FavoriteIds;
                // FirstOrDefault yields 0 when the id is absent, so the check below counts only a
                // positive id as already a favourite.
                var favoriteId = favoriteIds.FirstOrDefault(id => id == camera.Id);
                var isAdded = false;

                if (favoriteId > 0)
                {
                    camera.IsFavorite = false;
                    favoriteIds.Remove(favoriteId);
                    ShowToast(LanguageKey.RemovedFromFavorites);

                    // Only the favourites screen drops the camera from its visible list; other
                    // screens keep it shown and only clear its flag.
                    if (this.GetType().Name == "FavoritesViewModel")
                    {
                        Cameras.Remove(camera);
                    }
                }
                else
                {
                    camera.IsFavorite = true;
                    favoriteIds.Add(camera.Id);
                    ShowToast(LanguageKey.AddedToFavorites);
                    isAdded = true;
                }

                // The list read above is a fresh copy, so this assignment is what persists the
                // change.
                SettingsService.FavoriteIds = favoriteIds;
                return isAdded;
            }
            catch (Exception ex)
            {
                analyticsService.LogError($"{ this.GetType().Name }.AddToFavorites: { ex.Message }");
                ShowToast(LanguageKey.Error);
            }

            return false;
        }

        /// <summary>
        /// Sets each shown camera's IsFavorite from the saved ids; for example, saved [3, 7] marks
        /// cameras 3 and 7 and clears every other. Cameras must already be set.
        /// </summary>
        protected void UpdateFavoriteItems()
        {
            var favoritesIds = SettingsService.FavoriteIds;

            foreach (var camera in Cameras)
            {
                camera.IsFavorite = favoritesIds.Contains(camera.Id);
            }
        }

        public MvxObservableCollection<Camera> Cameras
        {
            get => _cameras;
            set => SetProperty(ref _cameras, value);
        }
    }
}
