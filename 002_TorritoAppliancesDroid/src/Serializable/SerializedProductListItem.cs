/*
 * Wraps a product list in a Java.Lang.Object that implements Java's ISerializable marker
 * interface.
 */
using System;
using System.Collections.Generic;
using Java.IO;
using Torrito.Core.Model.DataModels;

namespace Torrito.Appliances.Droid.Serializable
{
    public class SerializedProductListItem : Java.Lang.Object, ISerializable
    {
        public IList<ProductListItem> ProductListItems { get; set; }
    }
}
