/*
 * Parses a fixed 49-byte device status record into typed parts. Each constructor builds one nested
 * part object per field on the shared _rawData buffer, giving it a start position and byte length.
 * It then ORs that part's HasErrors into this object's own flag, so a fault in any part marks the
 * whole record. The parts cover positions 0 to 48 back to back, with no gaps or overlaps, and end
 * with a 3-byte header and a 24-byte block of further information. The nested types parse no
 * values up front; their property getters read their own bytes each time they are asked.
 */
namespace Dop.Dto.DW
{
    using ByteReader;
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        /// <summary>
        /// Returns the same constant string on every call. It is static and reads no record state,
        /// so a caller can use it before any bytes are parsed.
        /// </summary>
        public static string GenerateRequestHeaderBytes()
        {
            return "10000100";
        }

        /// <summary>
        /// Builds the record from a window of a larger array by passing offset and length to the
        /// base. The child positions below index _rawData, not databytes. Both constructors repeat
        /// the same layout, so a changed position or length must be changed in both of them.
        /// </summary>
        public DeviceState_ProfiLine_(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
        StrukturVersionInstance = new StrukturVersion(_rawData, 0, 1);
        // The flag is sticky: once any part reports errors it stays true. Construction still goes
        // on to build every later part instead of stopping at the first fault.
        HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
        HauptzustanddesGeraetes_extern_Instance = new HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
        HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
        FernbedienungInstance = new Fernbedienung(_rawData, 2, 1);
        HasErrors = HasErrors || FernbedienungInstance.HasErrors;
        HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
        HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
        ProgrammtypInstance = new Programmtyp(_rawData, 4, 1);
        HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
        // The two-byte fields begin here. ProgrammId takes positions 5 and 6, so Programmphase
        // must start at 7, and lengthening any one field means moving every later start position.
        ProgrammIdInstance = new ProgrammId(_rawData, 5, 2);
        HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
        ProgrammphaseInstance = new Programmphase(_rawData, 7, 2);
        HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
        StartzeitMinutenInstance = new StartzeitMinuten(_rawData, 9, 1);
        HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
        StartzeitStundenInstance = new StartzeitStunden(_rawData, 10, 1);
        HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
        RestzeitMinutenInstance = new RestzeitMinuten(_rawData, 11, 1);
        HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
        RestzeitStundenInstance = new RestzeitStunden(_rawData, 12, 1);
        HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
        // The four temperature fields take two bytes each, starting at 13, 15, 17 and 19. That
        // leaves position 21 for the one-byte Meldungen field.
        Soll_TemperaturInstance = new Soll_Temperatur(_rawData, 13, 2);
        HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
        Temperatur1Instance = new Temperatur1(_rawData, 15, 2);
        HasErrors = HasErrors || Temperatur1Instance.HasErrors;
        Temperatur2Instance = new Temperatur2(_rawData, 17, 2);
        HasErrors = HasErrors || Temperatur2Instance.HasErrors;
        Temperatur3Instance = new Temperatur3(_rawData, 19, 2);
        HasErrors = HasErrors || Temperatur3Instance.HasErrors;
        MeldungenInstance = new Meldungen(_rawData, 21, 1);
        HasErrors = HasErrors || MeldungenInstance.HasErrors;
        // The header takes positions 22 to 24, and the 24-byte data block at 25 ends at 48, so the
        // record needs 49 bytes in all.
        ZusatzinformationenHeaderInstance = new ZusatzinformationenHeader(_rawData, 22, 3);
        HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
        ZusatzinformationenDataInstance = new ZusatzinformationenData(_rawData, 25, 24);
        HasErrors = HasErrors || ZusatzinformationenDataInstance.HasErrors;
        }

        /// <summary>
        /// Parses databytes as a whole, using the same field positions and lengths as the windowed
        /// constructor.
        /// </summary>
        public DeviceState_ProfiLine_(byte[] databytes): base(databytes, true) {
        StrukturVersionInstance = new StrukturVersion(_rawData, 0, 1);
        HasErrors = HasErrors || StrukturVersionInstance.HasErrors;
        HauptzustanddesGeraetes_extern_Instance = new HauptzustanddesGeraetes_extern_(_rawData, 1, 1);
        HasErrors = HasErrors || HauptzustanddesGeraetes_extern_Instance.HasErrors;
        FernbedienungInstance = new Fernbedienung(_rawData, 2, 1);
        HasErrors = HasErrors || FernbedienungInstance.HasErrors;
        HauptzustanddesGeraetes_intern_geraetetypspez_Instance = new HauptzustanddesGeraetes_intern_geraetetypspez_(_rawData, 3, 1);
        HasErrors = HasErrors || HauptzustanddesGeraetes_intern_geraetetypspez_Instance.HasErrors;
        ProgrammtypInstance = new Programmtyp(_rawData, 4, 1);
        HasErrors = HasErrors || ProgrammtypInstance.HasErrors;
        ProgrammIdInstance = new ProgrammId(_rawData, 5, 2);
        HasErrors = HasErrors || ProgrammIdInstance.HasErrors;
        ProgrammphaseInstance = new Programmphase(_rawData, 7, 2);
        HasErrors = HasErrors || ProgrammphaseInstance.HasErrors;
        StartzeitMinutenInstance = new StartzeitMinuten(_rawData, 9, 1);
        HasErrors = HasErrors || StartzeitMinutenInstance.HasErrors;
        StartzeitStundenInstance = new StartzeitStunden(_rawData, 10, 1);
        HasErrors = HasErrors || StartzeitStundenInstance.HasErrors;
        RestzeitMinutenInstance = new RestzeitMinuten(_rawData, 11, 1);
        HasErrors = HasErrors || RestzeitMinutenInstance.HasErrors;
        RestzeitStundenInstance = new RestzeitStunden(_rawData, 12, 1);
        HasErrors = HasErrors || RestzeitStundenInstance.HasErrors;
        Soll_TemperaturInstance = new Soll_Temperatur(_rawData, 13, 2);
        HasErrors = HasErrors || Soll_TemperaturInstance.HasErrors;
        Temperatur1Instance = new Temperatur1(_rawData, 15, 2);
        HasErrors = HasErrors || Temperatur1Instance.HasErrors;
        Temperatur2Instance = new Temperatur2(_rawData, 17, 2);
        HasErrors = HasErrors || Temperatur2Instance.HasErrors;
        Temperatur3Instance = new Temperatur3(_rawData, 19, 2);
        HasErrors = HasErrors || Temperatur3Instance.HasErrors;
        MeldungenInstance = new Meldungen(_rawData, 21, 1);
        HasErrors = HasErrors || MeldungenInstance.HasErrors;
        ZusatzinformationenHeaderInstance = new ZusatzinformationenHeader(_rawData, 22, 3);
        HasErrors = HasErrors || ZusatzinformationenHeaderInstance.HasErrors;
        ZusatzinformationenDataInstance = new ZusatzinformationenData(_rawData, 25, 24);
        HasErrors = HasErrors || ZusatzinformationenDataInstance.HasErrors;
        }

        #region Properties

        /// <summary>
        /// Each property holds the part built by the constructor. The setters are public, so a
        /// caller can swap a part later, but nothing here recomputes HasErrors when that happens.
        /// </summary>
        public StrukturVersion StrukturVersionInstance { get; set; }

        public HauptzustanddesGeraetes_extern_ HauptzustanddesGeraetes_extern_Instance { get; set; }

        public Fernbedienung FernbedienungInstance { get; set; }

        public HauptzustanddesGeraetes_intern_geraetetypspez_ HauptzustanddesGeraetes_intern_geraetetypspez_Instance { get; set; }

        public Programmtyp ProgrammtypInstance { get; set; }

        public ProgrammId ProgrammIdInstance { get; set; }

        public Programmphase ProgrammphaseInstance { get; set; }

        public StartzeitMinuten StartzeitMinutenInstance { get; set; }

        public StartzeitStunden StartzeitStundenInstance { get; set; }

        public RestzeitMinuten RestzeitMinutenInstance { get; set; }

        public RestzeitStunden RestzeitStundenInstance { get; set; }

        public Soll_Temperatur Soll_TemperaturInstance { get; set; }

        public Temperatur1 Temperatur1Instance { get; set; }

        public Temperatur2 Temperatur2Instance { get; set; }

        public Temperatur3 Temperatur3Instance { get; set; }

        /// <summary>
        /// Meldungen and Fernbedienung are the two parts at this level that decode single bits
        /// rather than whole-byte values.
        /// </summary>
        public Meldungen MeldungenInstance { get; set; }

        public ZusatzinformationenHeader ZusatzinformationenHeaderInstance { get; set; }

        public ZusatzinformationenData ZusatzinformationenDataInstance { get; set; }

        #endregion
    }
}
