/*
 * Android linear layout that holds the Section passed to InitSection, keeping only the latest one.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torrito.Appliances.ViewModels;

namespace Torrito.Appliances.Droid.Base
{
    public class DeviceSection : LinearLayout
    {
        private Section _currentSection;

        public DeviceSection(Context context) : base(context) { }
        /// <summary>
        /// Inflating the view from an XML layout uses this constructor.
        /// </summary>
        public DeviceSection(Context context, IAttributeSet attrset) : base(context, attrset) { }

        public void InitSection(Section newSection)
        {
            _currentSection = newSection;
        }
    }
}
