using System;
using Android.Content;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Application.Droid.Modules.Base
{
    /// <summary>
    /// A side-menu entry with no portable module: it opens one of the app's web pages in the
    /// <see cref="WebViewActivity"/>.
    /// </summary>
    public abstract class WebPageModule : IDroidModule
    {
        public IModule Module => null;

        public abstract string Title { get; }

        /// <summary>The page's name (the WebViewTypesEnum value it stands for).</summary>
        public abstract string PageType { get; }

        public void Show(Context context)
        {
            var intent = new Intent(context, typeof(WebViewActivity));
            intent.PutExtra(WebViewActivity.WebViewTypeKey, PageType);
            if (!(context is Android.App.Activity))
            {
                intent.AddFlags(ActivityFlags.NewTask);
            }

            context.StartActivity(intent);
        }
    }

    /// <summary>Side menu: data protection (the privacy page).</summary>
    public class DataProtectionModule : WebPageModule
    {
        public override string Title => "APP__DATA_PRIVACY__INFO".Localize();

        public override string PageType => "Privacy";
    }

    /// <summary>Side menu: terms of use.</summary>
    public class TermsModule : WebPageModule
    {
        public override string Title => "APP__TERMS_OF_USE__INFO".Localize();

        public override string PageType => "TermsOfUse";
    }

    /// <summary>Side menu: imprint.</summary>
    public class ImprintModule : WebPageModule
    {
        public override string Title => "APP__IMPRINT__INFO".Localize();

        public override string PageType => "Imprint";
    }

    /// <summary>Side menu: the open source licences.</summary>
    public class OpenSourceModule : WebPageModule
    {
        public override string Title => "APP__OPEN_SOURCE_LICENSES__INFO".Localize();

        public override string PageType => "OpenSource";
    }
}
