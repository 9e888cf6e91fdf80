/*
 * View model for one camera entry. It holds the camera's id, name and URL, turns a favorite flag
 * into an icon colour, and publishes messenger messages when the camera or its favorite button is
 * selected. The messenger is resolved from the IoC container in the constructor, so one must be
 * registered before any Camera is built. Both commands are created on first read and then cached.
 */
using System.Drawing;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.Models
{
    public class Camera : MvxViewModel
    {
        private readonly IMvxMessenger messenger;

        public Camera(int id, string name, string url)
        {
            messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            Id = id;
            Name = name;
            Url = url;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// This property is write-only: true sets a red icon and false a white one, and the flag
        /// itself is not stored.
        /// </summary>
        public bool IsFavorite
        {
            set => FavoriteIconColor = value ? Color.Red : Color.White;
        }

        private IMvxAsyncCommand _selectCameraCommand;

        public IMvxAsyncCommand SelectCameraCommand
        {
            get
            {
                if (_selectCameraCommand == null)
                {
                    // Waits 100 ms, then publishes a message with this camera as the sender along
                    // with its Id.
                    _selectCameraCommand = new MvxAsyncCommand(async () =>
                    {
                        await Task.Delay(100);
                        messenger.Publish(new ShowCameraMessage(this, Id));
                    });
                }

                return _selectCameraCommand;
            }
        }

        private IMvxAsyncCommand _selectFavoriteCommand;

        public IMvxAsyncCommand SelectFavoriteCommand
        {
            get
            {
                if (_selectFavoriteCommand == null)
                {
                    _selectFavoriteCommand = new MvxAsyncCommand(async () =>
                    {
                        await Task.Delay(100);
                        messenger.Publish(new SetFavoriteMessage(this, Id));
                    });
                }

                return _selectFavoriteCommand;
            }
        }

        private Color _favoriteIconColor;

        public Color FavoriteIconColor
        {
            get => _favoriteIconColor;
            set => SetProperty(ref _favoriteIconColor, value);
        }
    }
}
