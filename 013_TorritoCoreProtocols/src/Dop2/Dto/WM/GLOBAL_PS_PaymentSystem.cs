/*
 * Gives typed read and write access to the attributes of a parsed DOP2 object whose id is 113,
 * holding payment-system settings and state. Parsing is left to the Dop2Object base constructor.
 * Each property casts one entry of the inherited Attributes collection to its expected wire type
 * and forwards to that entry's GetData/SetData or GetWholeNumber/SetValue, so writes change the
 * attribute objects in place. The numbers in the property summaries start at 0 while the attribute
 * indices start at 1, so summary n maps to Attributes[n + 1].
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    /// <summary>
    /// Class representing the GLOBAL_PS_PaymentSystem object definition
    /// </summary>
    public class GLOBAL_PS_PaymentSystem : Dop2Object
    {
        /// <summary>
        /// The raw bytes go straight to the base class and nothing is checked here. A payload whose
        /// attributes have other types only fails later, when a property's cast throws
        /// InvalidCastException.
        /// </summary>
        public GLOBAL_PS_PaymentSystem(byte[] data) : base(data) { }
        
        ///<inheritdoc />
        public override int GetObjectId()
        {
            // Every instance reports 113, whatever the parsed bytes contain.
            return 113;
        }

        ///<summary>
        ///0: Payment system enabled
        ///</summary>
        public bool PaymentSystemField
        {
            get { return ((Dop2_Bool)Attributes[1]).GetData(); }

            set { ((Dop2_Bool)Attributes[1]).SetData(value); }
        }

        ///<summary>
        ///1: Payment state
        ///</summary>
        public EnumDefinitions.GLOBAL_EnumPaymentState PaymentStateField
        {
            // Enum properties read through IWholeNumber rather than a fixed-width wrapper, so the
            // attribute may be any whole-number type. The cast to the enum does no range check, so
            // a wire value with no named member comes back as an unnamed enum value instead of
            // throwing.
            get { return (EnumDefinitions.GLOBAL_EnumPaymentState)((IWholeNumber)Attributes[2]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[2]).SetValue((int)value); }
        }

        ///<summary>
        ///2: Program lock state
        ///</summary>
        public EnumDefinitions.GLOBAL_EnumPaymentLockState ProgramLockStateField
        {
            get { return (EnumDefinitions.GLOBAL_EnumPaymentLockState)((IWholeNumber)Attributes[3]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }

        ///<summary>
        ///3: Program lock delay
        ///</summary>
        public byte ProgramLockDelayField
        {
            get { return ((Dop2_U8)Attributes[4]).GetData(); }

            set { ((Dop2_U8)Attributes[4]).SetData(value); }
        }

        ///<summary>
        ///4: Time max. of program
        ///</summary>
        public EnumDefinitions.GLOBAL_EnumPaymentTMax TMaxStateField
        {
            get { return (EnumDefinitions.GLOBAL_EnumPaymentTMax)((IWholeNumber)Attributes[5]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[5]).SetValue((int)value); }
        }

        ///<summary>
        ///5: Paid time
        ///</summary>
        public ushort PaidTimeField
        {
            get { return ((Dop2_U16)Attributes[6]).GetData(); }

            set { ((Dop2_U16)Attributes[6]).SetData(value); }
        }

        ///<summary>
        ///6: Time until reservation
        ///</summary>
        public ushort TimeUntilReservationField
        {
            get { return ((Dop2_U16)Attributes[7]).GetData(); }

            set { ((Dop2_U16)Attributes[7]).SetData(value); }
        }

        ///<summary>
        ///7: Price
        ///</summary>
        public uint PriceField
        {
            get { return ((Dop2_U32)Attributes[8]).GetData(); }

            set { ((Dop2_U32)Attributes[8]).SetData(value); }
        }

        ///<summary>
        ///8: Account balance
        ///</summary>
        public uint AccountBalanceField
        {
            get { return ((Dop2_U32)Attributes[9]).GetData(); }

            set { ((Dop2_U32)Attributes[9]).SetData(value); }
        }

        ///<summary>
        ///9: No of decimal places
        ///</summary>
        public byte NumOfDecPlacesField
        {
            get { return ((Dop2_U8)Attributes[10]).GetData(); }

            set { ((Dop2_U8)Attributes[10]).SetData(value); }
        }

        ///<summary>
        ///10: Currency
        ///</summary>
        public EnumDefinitions.GLOBAL_EnumCurrencyCode CurrencyField
        {
            get { return (EnumDefinitions.GLOBAL_EnumCurrencyCode)((IWholeNumber)Attributes[11]).GetWholeNumber(); }

	        set { ((IWholeNumber)Attributes[11]).SetValue((int)value); }
        }
    }
}
