// Stand-in for ExoPlayer (Xam.Plugins.Android.ExoPlayer): the player keeps its media source and
// whether it plays, until it is released; nothing is fetched or decoded.
using Android.Content;
using Android.Views;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;

namespace Com.Google.Android.Exoplayer2
{
    public class DefaultRenderersFactory : Java.Lang.Object
    {
        public DefaultRenderersFactory(Context context)
        {
        }
    }

    public class SimpleExoPlayer : Java.Lang.Object
    {
        private bool released;

        public IMediaSource MediaSource { get; private set; }

        public bool PlayWhenReady { get; set; }

        /// <summary>
        /// Only the source is kept: both reset flags are ignored and nothing is loaded or buffered.
        /// ExoPlayer, by contrast, starts loading the source here.
        /// </summary>
        public void Prepare(IMediaSource mediaSource, bool resetPosition, bool resetState) => MediaSource = mediaSource;

        public void Release()
        {
            released = true;
            PlayWhenReady = false;
        }

        public override string ToString() => released ? "released" : $"{MediaSource}, " + (PlayWhenReady ? "playing" : "paused");

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context, DefaultRenderersFactory renderersFactory)
            {
            }

            /// <summary>
            /// The track selector is ignored, so limits set on it, such as SetMaxVideoSizeSd, have
            /// no effect on the player built here.
            /// </summary>
            public Builder SetTrackSelector(DefaultTrackSelector trackSelector) => this;

            public SimpleExoPlayer Build() => new SimpleExoPlayer();
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Upstream
{
    public interface IDataSourceFactory
    {
    }

    public class DefaultDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultDataSourceFactory(Context context, string userAgent)
        {
        }
    }

    public class DefaultHttpDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultHttpDataSourceFactory(string userAgent)
        {
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Source
{
    public interface IMediaSource
    {
    }

    public class ProgressiveMediaSource : Java.Lang.Object, IMediaSource
    {
        private readonly global::Android.Net.Uri uri;

        private ProgressiveMediaSource(global::Android.Net.Uri uri) => this.uri = uri;

        public override string ToString() => $"progressive {uri}";

        public class Factory : Java.Lang.Object
        {
            public Factory(IDataSourceFactory dataSourceFactory)
            {
            }

            public ProgressiveMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new ProgressiveMediaSource(uri);
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Source.Hls
{
    public class HlsMediaSource : Java.Lang.Object, IMediaSource
    {
        private readonly global::Android.Net.Uri uri;

        private HlsMediaSource(global::Android.Net.Uri uri) => this.uri = uri;

        public override string ToString() => $"HLS {uri}";

        public class Factory : Java.Lang.Object
        {
            public Factory(IDataSourceFactory dataSourceFactory)
            {
            }

            public bool AllowChunklessPreparation { get; private set; }

            public Factory SetAllowChunklessPreparation(bool allow)
            {
                AllowChunklessPreparation = allow;
                return this;
            }

            public HlsMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new HlsMediaSource(uri);
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Trackselection
{
    public class DefaultTrackSelector : Java.Lang.Object
    {
        public DefaultTrackSelector(Context context)
        {
        }

        public bool MaxVideoSizeSd { get; private set; }

        public ParametersBuilder BuildUponParameters() => new ParametersBuilder { MaxVideoSizeSd = MaxVideoSizeSd };

        public void SetParameters(ParametersBuilder parameters) => MaxVideoSizeSd = parameters.MaxVideoSizeSd;

        public class ParametersBuilder : Java.Lang.Object
        {
            internal bool MaxVideoSizeSd { get; set; }

            public ParametersBuilder SetMaxVideoSizeSd()
            {
                MaxVideoSizeSd = true;
                return this;
            }
        }
    }
}

namespace Com.Google.Android.Exoplayer2.UI
{
    public class PlayerView : View
    {
        public SimpleExoPlayer Player { get; set; }

        internal override string Describe() => $"player {Player}";
    }
}
