using Android.OS;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// A pop-up screen for one set of an appliance's options (fill levels, soiling, detergent).
    /// The appliance's view model travels through ViewModelCache: CreateInstance keeps it under
    /// the id and puts key and id into the arguments, and OnCreate reads it back.
    /// </summary>
    public class DeviceOptionsFragment<TFragment, TViewModel> : BaseFragment<TViewModel>
        where TFragment : DeviceOptionsFragment<TFragment, TViewModel>, new()
        where TViewModel : ViewModelBase
    {
        public const string ViewModelKeyArgument = "ViewModelKey";
        public const string ViewModelIdArgument = "ViewModelId";

        public static TFragment CreateInstance(TViewModel viewModel, string viewModelKey, string viewModelId)
        {
            ViewModelCache.Instance.Put(viewModel, viewModelId);
            var arguments = new Bundle();
            arguments.PutString(ViewModelKeyArgument, viewModelKey);
            arguments.PutString(ViewModelIdArgument, viewModelId);
            return new TFragment { Arguments = arguments };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var viewModelId = Arguments?.GetString(ViewModelIdArgument);
            var viewModel = ViewModelCache.Instance.GetViewModel<TViewModel>(viewModelId);
            if (viewModel != null)
            {
                ViewModel = viewModel;
            }
        }
    }
}
