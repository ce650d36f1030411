/*
 * Placeholder RecyclerView row with no fields or binding; both constructors only pass their
 * arguments to the base.
 */
using System;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class SettingsEmptyViewHolder : RecyclerView.ViewHolder
    {
        public SettingsEmptyViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SettingsEmptyViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
