/*
 * Shows a pairing error step: a description, an optional image and up to three hint rows, placed
 * inside the shared pairing frame built by the base class. Each hint is a text plus an optional
 * link. When a link is given, the part of the text from the first '{' to the last '}' is replaced
 * by the link text, and that text becomes clickable. Link spans are collected during view
 * creation, subscribed in OnResume and unsubscribed in OnPause. A tap on a link moves the view
 * model forward, while the bottom bar's right button moves it back.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Pairing;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class BaseErrorFragment<T> : BasePairingFragment<T> where T : BaseErrorViewModel
    {
        /// <summary>
        /// Clickable spans of the current hints, rebuilt on every OnCreateView; OnResume and
        /// OnPause attach and detach the tap handler on each of them.
        /// </summary>
        private List<HintSpan.LinkSpan> _links;

        public BaseErrorFragment(T viewModel) : base(viewModel)
        {
        }

        protected override int ContentLayoutId => Resource.Layout.pairing_base_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_join_wifi_error_decription).Text = ViewModel.Description;

            var image = view.FindViewById<ImageView>(Resource.Id.pairing_wizard_appliance_join_wifi_error_image);
            if (!string.IsNullOrEmpty(ViewModel.Image))
            {
                image.SetImageResource(ViewModel.Image, Context);
            }
            else
            {
                // Invisible rather than Gone, so the empty image still keeps its space and the
                // rest of the layout does not shift.
                image.Visibility = ViewStates.Invisible;
            }

            var hintViews = new List<ChecklistView>
            {
                view.FindViewById<ChecklistView>(Resource.Id.hint_0),
                view.FindViewById<ChecklistView>(Resource.Id.hint_1),
                view.FindViewById<ChecklistView>(Resource.Id.hint_2)
            };

            // All three rows start hidden; the loop below shows only the rows that receive a hint.
            hintViews.ForEach(item => item.Visibility = ViewStates.Gone);

            _links = new List<HintSpan.LinkSpan>();

            // Hint i goes into row i, so the layout's three rows hold at most three hints.
            for (var i = 0; i < ViewModel.Hints.Length; i++)
            {
                var hintSpan = new HintSpan(ViewModel.Hints[i].Item1, ViewModel.Hints[i].Item2);
                if (hintSpan.Link != null)
                {
                    _links.Add(hintSpan.Link);
                }

                var hintView = hintViews[i];
                hintView.Visibility = ViewStates.Visible;
                // LinkMovementMethod is what routes taps on the text to the ClickableSpan's
                // OnClick; without it the link would not react.
                hintView.TextView.MovementMethod = global::Android.Text.Method.LinkMovementMethod.Instance;
                hintView.TextView.TextFormatted = hintSpan;
            }

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            foreach (var link in _links)
            {
                link.Clicked += HintView_LinkTapped;
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            foreach (var link in _links)
            {
                link.Clicked -= HintView_LinkTapped;
            }
        }

        protected virtual void HintView_LinkTapped(object sender, System.EventArgs e)
        {
            ViewModel.NavigateForward();
        }

        /// <summary>
        /// On error screens the right button goes back, while the base class uses it to go forward.
        /// </summary>
        protected override void OnBottomBarRightButton_Clicked(object sender, System.EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        /// <summary>
        /// Builds the styled hint text and exposes the clickable span, if any, so the fragment can
        /// subscribe to it.
        /// </summary>
        private class HintSpan : SpannableStringBuilder
        {
            public LinkSpan Link { get; }

            public HintSpan(string hint, string link)
            {
                // Without a link the hint is shown as plain text and Link stays null.
                if (string.IsNullOrEmpty(link))
                {
                    Append(hint);
                    return;
                }

                // Example: hint "Tap {here} to retry" with link "Help" gives start "Tap " and end
                // " to retry", so the text becomes "Tap Help to retry" and the span covers
                // characters 4 to 8.
                var start = hint.Split('{').First();
                var end = hint.Split('}').Last();

                Append(start + link + end);
                Link = new LinkSpan();
                // ExclusiveExclusive keeps text inserted at either edge of the span from becoming
                // part of the link.
                SetSpan(Link, start.Length, start.Length + link.Length, SpanTypes.ExclusiveExclusive);
            }

            public class LinkSpan : global::Android.Text.Style.ClickableSpan
            {
                public override void OnClick(View widget)
                {
                    // Raised on every tap; only subscribers attached between OnResume and OnPause
                    // receive it.
                    Clicked?.Invoke(this, System.EventArgs.Empty);
                }

                public event System.EventHandler Clicked;
            }
        }
    }
}
