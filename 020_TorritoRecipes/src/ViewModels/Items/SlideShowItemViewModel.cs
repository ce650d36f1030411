/*
 * Backs one slide of a slideshow, built either from a SlideshowElement or from an explicit title,
 * image and tag. The display getters prefer the explicit values and fall back to the element. For
 * an element, the constructor parses its target into a navigation type and link, and StartVideo
 * plays that link through the recipes module's video player when the type is Video.
 */
using System;
using Torrito.Application.Base;
using global::Torrito.Application.Base.ViewModels;
using global::Torrito.Core.Style.Model;
using Torrito.Recipes.Enums;
using global::Torrito.Logging;
using global::Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items
{
    public class SlideShowItemViewModel : ViewModelBase
    {
        private readonly SlideshowElement _slideshowElement;
        private readonly string _title;
        private readonly Uri _imageUrl;
        private readonly string _tagName;
        private readonly HexColor _tagColor;

        /// <summary>
        /// Element-built instances leave these fields null, so each getter reads the element;
        /// explicit instances use the fields, and their tag name and color may be null.
        /// </summary>
        public string TagName => _tagName ?? _slideshowElement?.Tag?.Name;
        public HexColor TagColor => _tagColor ?? _slideshowElement?.Tag?.Color;
        public string Title => _title ?? _slideshowElement?.Title;
        public Uri ImageSource => _imageUrl ?? _slideshowElement?.Image;


        public SlideShowNavigationType NavigationType { get; private set; }
        public string NavigationLink { get; private set; }

        public bool IsKitchenStory { get; set; }

        public SlideShowItemViewModel(SlideshowElement element)
            : base(null)
        {
            _slideshowElement = element ?? throw new ArgumentNullException("element");
            NavigationType = ParseNavigationType();
        }

        public SlideShowItemViewModel(string title, Uri imageUrl, string tagName, HexColor tagColor)
            : base(null)
        {
            _title = title ?? throw new ArgumentNullException("title");
            _imageUrl = imageUrl ?? throw new ArgumentNullException("imageUrl");
            // Explicit slides have no target, so their type is Unknown and StartVideo only logs an
            // error.
            NavigationType = SlideShowNavigationType.Unknown;
            NavigationLink = null;
            _tagName = tagName;
            _tagColor = tagColor;
        }

        private SlideShowNavigationType ParseNavigationType()
        {
            // Branches run in order: a target starting with "http" is a video with the whole
            // target as link; otherwise one containing "=" is a list whose link is the last "/"
            // segment, e.g. "lists/tag=x" gives "tag=x"; otherwise "recipes/abc" is a recipe with
            // link "abc".
            var target = _slideshowElement?.Target?.ToString();
            if (string.IsNullOrWhiteSpace(target))
            {
                // A missing or blank target yields Unknown with a null link, breaking into an
                // attached debugger.
                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                return SlideShowNavigationType.Unknown;
            }

            var splittedLinks = target.Split('/');

            if (target.StartsWith("http", StringComparison.Ordinal))
            {
                NavigationLink = _slideshowElement.Target.ToString();
                return SlideShowNavigationType.Video;
            }
            if (target.Contains("="))
            {
                NavigationLink = splittedLinks[splittedLinks.Length - 1];
                return SlideShowNavigationType.List;
            }
            if (splittedLinks.Length > 1 && !string.IsNullOrWhiteSpace(splittedLinks[splittedLinks.Length - 1]))
            {
                NavigationLink = splittedLinks[splittedLinks.Length - 1];
                return SlideShowNavigationType.Recipe;
            }

            // Reached for a target with no "/" and no "=", or with an empty last segment such as
            // "recipes/".
            if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
            return SlideShowNavigationType.Unknown;
        }

        public void StartVideo()
        {

            try
            {
                // Non-video types throw here and land in the catch, so the call only logs; an
                // unparsable link fails in the Uri constructor and is logged the same way.
                if(NavigationType != SlideShowNavigationType.Video)
                    throw new ArgumentException($"Tried to start video for navigationtype={NavigationType}");
                    
                var module = ModuleRegistry.Instance.GetEntry<RecipesModule>();
                module.VideoPlayerService.StartPlaybackForVideoUri(new Uri(NavigationLink));
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(GetType().Name, ex.Message);
            }
        }
    }
}
