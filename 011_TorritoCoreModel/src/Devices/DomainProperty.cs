/*
 * Wraps one device value of type T with writable and visible flags, typed possible values and
 * their localized forms, a Factor, localization keys, a unit and rest actions. The untyped
 * IDomainProperty view converts PossibleValues to and from object lists, and FactorizedValue turns
 * Value into a scaled decimal.
 */
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Core.Model.Devices
{
    public class DomainProperty<T> : IDomainTypedProperty<T>, IDomainProperty
    {
        public bool IsVisible { get; set; }

        public bool IsWritable { get; set; }
        public DomainProperty() : this(false, false) { }

        #region IDomainProperty

        List<object> IDomainProperty.PossibleValues
        {
            get { return this.PossibleValues.Cast<object>().ToList(); }

            set
            {

                List<T> listOfT = new List<T>();
                foreach (var each in value)
                {
                    // Each element is converted with invariant culture, so setting [1L, 2L] on a
                    // DomainProperty<int> yields [1, 2]. An element that Convert.ChangeType cannot
                    // convert throws, and PossibleValues is then left unchanged, because it is
                    // replaced only after the loop.
                    listOfT.Add((T)Convert.ChangeType(each, typeof(T), System.Globalization.CultureInfo.InvariantCulture));

                }

                PossibleValues = listOfT;
            }
        }
        #endregion
        public List<T> PossibleValues { get; set; } = new List<T>();
        public List<string> PossibleLocalizedValues { get; set; } = new List<string>();

        public decimal Factor { get; set; } = Decimal.One;
        public T Value { get; set; }  

        public DomainProperty(bool writeable, bool visible)
        {
            IsWritable = writeable;
            IsVisible = visible;
        }
        
        public DomainProperty(byte RequestMask, T presetValue)
        {

            // For a mask of 0 to 15, the padded string has four digits, read from the left as bits
            // 3 down to 0: a mask of 9 gives "1001", making the property visible and writable.
            string binVal = Convert.ToString(RequestMask, 2).PadLeft(4, '0');

            bool isWriteable = (binVal[3] == '1') ? true : false;
            bool usePossibleValues = (binVal[2] == '1') ? true : false;
            bool useFactor = (binVal[1] == '1') ? true : false;
            bool isVisible = (binVal[0] == '1') ? true : false;

            IsVisible = isVisible;
            IsWritable = isWriteable;

            this.Value = presetValue;



        }
        public override string ToString()
        {

            return this.Value?.ToString();
        }

        public decimal FactorizedValue
        {
            get
            {
                Decimal numValue;
                // Value is formatted to text and parsed with the current culture; null or
                // non-numeric values such as a bool become 0. So a Value of 215 with a Factor of
                // 0.1 gives 21.5, and a null Value gives 0.
                if (!decimal.TryParse(string.Format("{0}", this.Value), out numValue))
                    numValue = Decimal.Zero;

                return decimal.Multiply(numValue, this.Factor);
            }
        }


        public List<Rest> RestActions { get; set; }


        #region IDomainTypedProperty

        public string LocalizationKey { get; set; }

        public string LabelLocalizationKey { get; set; }

        public Dictionary<T, string> PossibleValuesLocalizationKeys { get; set; }

        public Unit Unit { get; set; }

        #endregion




    }
}
