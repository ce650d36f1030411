/*
 * Shows a pairing step with a swipeable gallery of images and descriptions from
 * ViewModel.SwipeImages. A ViewPager pages the gallery and is linked to a TabLayout. The adapter
 * inflates one slide per page and records every ImageView it creates; OnDestroy disposes those
 * views and then runs a garbage collection.
 */
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.ViewModels.Pairing;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class BasePairingPagingFragment<T> : BasePairingFragment<T> where T : BasePairingPagingViewModel
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_base_paging;

        /// <summary>
        /// Created in OnCreateView; OnDestroy reads its ImageViews, so it assumes a view was
        /// created.
        /// </summary>
        protected PairingPagerAdapter PagerAdapter { get; private set; }

        public BasePairingPagingFragment(T viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var pager = view.FindViewById<ViewPager>(Resource.Id.base_viewpager);

            var tabs = view.FindViewById<TabLayout>(Resource.Id.pairing_wizard_tab_layout);
            tabs.SetupWithViewPager(pager);

            PagerAdapter = new PairingPagerAdapter(Context, ViewModel.SwipeImages);
            pager.Adapter = PagerAdapter;

            return view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // ImageViews also holds views of pages already removed by DestroyItem, so all image
            // views created during the fragment's life are disposed here.
            foreach (var imageView in PagerAdapter.ImageViews)
            {
                imageView?.Dispose();
            }

            System.GC.Collect();
        }

        protected class PairingPagerAdapter : PagerAdapter
        {
            private List<SwipeImageModel> _swipeImages;
            private LayoutInflater _inflater;

            private Context _context;

            /// <summary>
            /// Grows on every InstantiateItem call, including when a page comes back after
            /// DestroyItem, so one position can contribute several entries.
            /// </summary>
            internal List<ImageView> ImageViews { get; }

            public PairingPagerAdapter(Context context, SwipeImageModel[] swipeImages)
            {
                ImageViews = new List<ImageView>();
                _context = context;
                // ToList makes a copy; Count and the slides follow this copy, not later changes to
                // the array.
                _swipeImages = swipeImages.ToList();
                _inflater = LayoutInflater.From(context);
            }

            public override int Count => _swipeImages.Count;

            /// <summary>
            /// The inflated slide is both added to the container and returned as the page key,
            /// which IsViewFromObject matches by Equals.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                var view = _inflater.Inflate(Resource.Layout.baseview_viewpager_slide, container, false);

                var descriptionView = view.FindViewById<TextView>(Resource.Id.swipe_image_description);
                descriptionView.SetSymbolText();
                descriptionView.Text = _swipeImages[position].ImageDescription;

                var imageView = view.FindViewById<ImageView>(Resource.Id.pairing_wizard_slide_imageview);
                imageView.SetImageResource(_swipeImages[position].ImageName, _context);
                ImageViews.Add(imageView);

                container.AddView(view, 0);
                return view;
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view.Equals(@object);
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                // Removes only the slide view; its ImageView stays in ImageViews for disposal in
                // OnDestroy.
                container.RemoveView((View)@object);
            }
        }
    }
}
