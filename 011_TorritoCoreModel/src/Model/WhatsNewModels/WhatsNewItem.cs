/*
 * Plain data for a what's-new entry: minimum app versions for iOS and Android, a button action,
 * From/To periods and translated contents keyed by string, a published flag and an image. The
 * constructor only passes the id on, and nothing checks that a DistributorShip's From precedes its
 * To.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.Model.WhatsNewModels
{
    public class WhatsNewItem : Identifiable<string>
    {
        public string MinAppVersionIos { get; set; }

        public string MinAppVersionAndroid { get; set; }

        public ButtonActionType ButtonAction { get; set; }

        public IDictionary<string, DistributorShip> DistributorShips { get; set; }

        public IDictionary<string, WhatsNewContent> TranslatedContents { get; set; }

        public bool Published { get; set; }

        public Uri ImageUrl { get; set; }

        public WhatsNewItem(string id) : base(id)
        {
        }
    }

    public class DistributorShip
    {
        public DateTimeOffset From { get; set; }
        public DateTimeOffset To { get; set; }
    }

    public class WhatsNewContent
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ButtonTitle { get; set; }
        public Uri ImageUrl { get; set; }
    }
}
