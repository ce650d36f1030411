// Stand-in for the Xamarin.Android host (Mono.Android): lets the support-library stand-in reach the
// activity's lifecycle state. Nothing renders.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Xamarin.Android.Support")]
