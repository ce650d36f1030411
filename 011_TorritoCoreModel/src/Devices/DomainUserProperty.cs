namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Adds a value chosen by the user alongside the device value of the base property.
    /// </summary>
    public class DomainUserProperty<T> : DomainProperty<T>, IDomainUserTypedProperty<T>
    {
        /// <summary>
        /// Starts as false, so HasUserValue is false until UserValue is assigned.
        /// </summary>
        private bool _hasUserValue;
        private T _userValue;

        public T UserValue
        {
            get
            {
                return _userValue;
            }
            set
            {
                _userValue = value;

                // For value types, value != null is always true, so any assignment sets the flag,
                // including a default such as 0 or false. For reference types, assigning null
                // clears the flag.
                _hasUserValue = (value != null);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a user value.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has a user value; otherwise, <c>false</c>.
        /// </value>
        public bool HasUserValue => _hasUserValue;
    }
}
