using System;
using Android.Content;
using Android.Content.Res;

namespace Torrito.Application.Droid.Base.Helpers
{
    /// <summary>How much room the screen gives, from its smallest width in dp.</summary>
    public enum SizeFactorEnum
    {
        /// <summary>A phone (smallest width under 600 dp).</summary>
        SizeFactor0 = 0,
        /// <summary>A small tablet (600 to 719 dp).</summary>
        Width = 1,
        /// <summary>A large tablet (720 dp and more).</summary>
        TwoTimesDefaultSize = 2
    }

    /// <summary>The screen's orientation; Vertical stands for Portrait, Horizontal for Landscape.</summary>
    public enum OrientationEnum
    {
        Portrait = 0,
        Landscape = 1,
        Vertical = Portrait,
        Horizontal = Landscape
    }

    /// <summary>Screen size and orientation of the running device, for the layouts that depend on them.</summary>
    public static class LayoutHelper
    {
        private static Resources CurrentResources => (CurrentActivityHelper.CurrentContext ?? Android.App.Application.Context)?.Resources ?? new Resources();

        /// <summary>The smallest side of the screen in dp.</summary>
        private static float SmallestWidthDp
        {
            get
            {
                var metrics = CurrentResources.DisplayMetrics;
                return Math.Min(metrics.WidthPixels, metrics.HeightPixels) / metrics.Density;
            }
        }

        public static SizeFactorEnum DeviceSizeFactor
        {
            get
            {
                var smallestWidth = SmallestWidthDp;
                if (smallestWidth >= 720)
                {
                    return SizeFactorEnum.TwoTimesDefaultSize;
                }

                return smallestWidth >= 600 ? SizeFactorEnum.Width : SizeFactorEnum.SizeFactor0;
            }
        }

        public static OrientationEnum InterfaceOrientation
        {
            get
            {
                var configuration = CurrentResources.Configuration;
                if (configuration.Orientation == Orientation.Landscape)
                {
                    return OrientationEnum.Landscape;
                }

                if (configuration.Orientation == Orientation.Portrait)
                {
                    return OrientationEnum.Portrait;
                }

                var metrics = CurrentResources.DisplayMetrics;
                return metrics.WidthPixels > metrics.HeightPixels ? OrientationEnum.Landscape : OrientationEnum.Portrait;
            }
        }

        public static bool IsTablet => DeviceSizeFactor != SizeFactorEnum.SizeFactor0;

        public static bool IsPhone => !IsTablet;

        public static bool IsTabletAndLandscape => IsTablet && InterfaceOrientation == OrientationEnum.Landscape;

        /// <summary>The pixels that the given dp take on the context's screen.</summary>
        public static int ConvertDPToPixels(Context context, float densityPixels)
        {
            var metrics = (context?.Resources ?? CurrentResources).DisplayMetrics;
            return (int)Math.Round(densityPixels * metrics.Density);
        }
    }
}
