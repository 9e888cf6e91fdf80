/*
 * Plays a camera stream full screen in landscape with ExoPlayer. OnCreate sets the layout and
 * calls Play. Play builds the player on first use from the view model's Url and starts playback.
 * OnDestroy releases the player.
 */
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Views;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Source.Hls;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.UI;
using Com.Google.Android.Exoplayer2.Upstream;
using MountainsWeather.Core;
using MountainsWeather.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MountainsWeather.Droid.Views
{
    [Activity(Theme = "@style/SplashScreenTheme", ScreenOrientation = ScreenOrientation.Landscape)]
    public class CameraVideoActivity : BaseActivity<CameraVideoViewModel>
    {
        /// <summary>
        /// Null until the first Play call. InitPlayer creates it, and OnDestroy releases it.
        /// </summary>
        SimpleExoPlayer _player;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_camera_video);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // Play is called after SetContentView, because InitPlayer looks up player_View in that
            // layout.
            Play();
        }

        protected override void OnDestroy()
        {
            // Releases the player's decoders and network resources when the activity goes away.
            _player.Release();
            base.OnDestroy();
        }

        void InitPlayer()
        {
            Uri uri = Uri.Parse(ViewModel.Url);
            var trackSelector = new DefaultTrackSelector(this);
            // Limits track selection to standard-definition video.
            trackSelector.SetParameters(trackSelector.BuildUponParameters().SetMaxVideoSizeSd());
            var renderersFactory = new DefaultRenderersFactory(this);

            // Any Url containing ".m3u8" is treated as an HLS playlist. For example, "…/live.m3u8"
            // gets an HLS source and "…/clip.mp4" gets a progressive source.
            var mediaSource = ViewModel.Url.Contains(".m3u8") ? BuildHlsMediaSource(uri) : BuildMediaSource(uri);

            _player = new SimpleExoPlayer.Builder(this, renderersFactory)
                .SetTrackSelector(trackSelector)
                .Build();
            var playerView = FindViewById<PlayerView>(Resource.Id.player_View);

            playerView.Player = _player;

            // Both flags are false, so the position and state are not reset when the source is
            // prepared.
            _player.Prepare(mediaSource, false, false);
        }
        IMediaSource BuildMediaSource(Uri uri)
        {
            // The second argument is passed as the user-agent string for requests.
            DefaultDataSourceFactory dataSourceFactory = new DefaultDataSourceFactory(this, "ExoplayerTest");
            return new ProgressiveMediaSource.Factory(dataSourceFactory).CreateMediaSource(uri);
        }

        IMediaSource BuildHlsMediaSource(Uri uri)
        {
            var dataSourceFactory = new DefaultHttpDataSourceFactory("ExoplayerTest");
            // Chunkless preparation lets HLS preparation use the playlist's information instead of
            // first loading media chunks.
            var mediaSource = new HlsMediaSource.Factory(dataSourceFactory)
                .SetAllowChunklessPreparation(true)
                .CreateMediaSource(uri);
            return mediaSource;
        }

        public void Play()
        {
            // Lazy setup: repeated calls reuse the existing player and only set PlayWhenReady
            // again.
            if (_player == null)
            {
                InitPlayer();
            }

            _player.PlayWhenReady = true;
        }
    }
}
