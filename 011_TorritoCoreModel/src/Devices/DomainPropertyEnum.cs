/*
 * Specializes DomainProperty for struct values: its boolean constructors also set LocalizationKey,
 * which defaults to empty, and GetEnumString renders Value as text, for example CLOSED for
 * DoorStates.CLOSED.
 */
using System;

namespace Torrito.Core.Model.Devices
{
    public class DomainPropertyEnum<T> : DomainProperty<T>, IEnumValue where T : struct
    {
        public DomainPropertyEnum() : this(false, false) { }

        public DomainPropertyEnum(bool writeable, bool visible) : this(writeable, visible, Convert.ToInt16(0), "") { }

        public DomainPropertyEnum(byte RequestMask, T presetValue) : base(RequestMask, presetValue)
        {



        }

        public DomainPropertyEnum(bool writeable, bool visible
              , object dtoValue, String localizationKey = "") : base(writeable, visible)
        {
            LocalizationKey = localizationKey;
        }

        public string GetEnumString()
        {

            return Value.ToString();
        }
    }
}
