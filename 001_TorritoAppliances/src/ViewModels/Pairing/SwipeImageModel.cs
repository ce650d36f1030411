namespace Torrito.Appliances.ViewModels.Pairing
{
    /// <summary>
    /// One page of a pairing step's swipeable images: the image's resource name and its localized
    /// description.
    /// </summary>
    public class SwipeImageModel
    {
        public SwipeImageModel(string imageName, string imageDescription)
        {
            ImageName = imageName;
            ImageDescription = imageDescription;
        }

        public string ImageName { get; }

        public string ImageDescription { get; }
    }
}
