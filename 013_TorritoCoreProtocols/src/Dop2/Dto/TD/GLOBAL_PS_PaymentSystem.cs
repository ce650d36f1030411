/*
 * Exposes eleven attributes of a parsed object as typed properties: booleans, unsigned 8-, 16- and
 * 32-bit numbers, and four enums. Number and boolean attributes are cast to their concrete Dop2
 * wrapper and read or written with GetData and SetData. Enum attributes are reached through the
 * IWholeNumber interface, so any slot type that implements it works. GetWholeNumber's result is
 * cast to the enum, and setters pass the enum to SetValue as an int.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_PaymentSystem : Dop2Object
    {

		public GLOBAL_PS_PaymentSystem(byte[] data)
		: base(data)
		{
		}

        public override int GetObjectId()
		{
			return 113;	
		}

        public bool PaymentSystemField {
            get {
                return ((Dop2_Bool)Attributes[1]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[1]).SetData(value);
            }
        }
        
        public EnumDefinitions.GLOBAL_EnumPaymentState PaymentStateField {
            get {
                // The cast to the enum checks nothing. A number such as 9 with no matching member
                // comes back as (GLOBAL_EnumPaymentState)9 instead of failing.
                return (EnumDefinitions.GLOBAL_EnumPaymentState)((IWholeNumber)Attributes[2]).GetWholeNumber();
            }
            set {
                ((IWholeNumber)Attributes[2]).SetValue((int)value);
            }
        }
        
        public EnumDefinitions.GLOBAL_EnumPaymentLockState ProgramLockStateField {
            get {
                return (EnumDefinitions.GLOBAL_EnumPaymentLockState)((IWholeNumber)Attributes[3]).GetWholeNumber();
            }
            set {
                ((IWholeNumber)Attributes[3]).SetValue((int)value);
            }
        }

        /// <summary>
        /// Slot 4 is a single byte, so values range from 0 to 255.
        /// </summary>
        public byte ProgramLockDelayField {
            get {
                return ((Dop2_U8)Attributes[4]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[4]).SetData(value);
            }
        }
        
        public EnumDefinitions.GLOBAL_EnumPaymentTMax TMaxStateField {
            get {
                return (EnumDefinitions.GLOBAL_EnumPaymentTMax)((IWholeNumber)Attributes[5]).GetWholeNumber();
            }
            set {
                ((IWholeNumber)Attributes[5]).SetValue((int)value);
            }
        }

        public ushort PaidTimeField {
            get {
                return ((Dop2_U16)Attributes[6]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[6]).SetData(value);
            }
        }

        public ushort TimeUntilReservationField {
            get {
                return ((Dop2_U16)Attributes[7]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[7]).SetData(value);
            }
        }

        /// <summary>
        /// Slots 8 and 9 are unsigned 32-bit numbers, so they hold 0 to 4294967295 and never a
        /// negative amount.
        /// </summary>
        public uint PriceField {
            get {
                return ((Dop2_U32)Attributes[8]).GetData();
            }
            set {
                ((Dop2_U32)Attributes[8]).SetData(value);
            }
        }

        public uint AccountBalanceField {
            get {
                return ((Dop2_U32)Attributes[9]).GetData();
            }
            set {
                ((Dop2_U32)Attributes[9]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 10 is stored separately from the amounts in slots 8 and 9. The getters in this
        /// class return those amounts as raw integers and apply no scaling.
        /// </summary>
        public byte NumOfDecPlacesField {
            get {
                return ((Dop2_U8)Attributes[10]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[10]).SetData(value);
            }
        }
        
        public EnumDefinitions.GLOBAL_EnumCurrencyCode CurrencyField {
            get {
                return (EnumDefinitions.GLOBAL_EnumCurrencyCode)((IWholeNumber)Attributes[11]).GetWholeNumber();
            }
            // The enum is converted to int before SetValue, so the setter writes whatever number
            // the enum value holds, named or not.
            set {
                ((IWholeNumber)Attributes[11]).SetValue((int)value);
            }
        }
    }
}
