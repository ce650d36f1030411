// Stand-in for IBitmap of Splat's drawing library (the served Splat packages no longer hold it):
// an image in the platform's bitmap format, as the cache interfaces of the parts return it. No
// member of it is called.
namespace Splat
{
    public interface IBitmap
    {
    }
}
