/*
 * Describes a camera service with availability and activation flags, a link and a creation time.
 */
using System;

namespace Torrito.Core.Model.DataModels
{
    public class Camera
    {

        public bool Available { get; set; }
        public bool Activated { get; set; }
        public string Href { get; set; }
        public DateTime Created { get; set; }
    }
}
