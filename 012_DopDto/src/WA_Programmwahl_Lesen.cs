/*
 * Parses a fixed 136-byte program-selection record into nested, read-only views over its bytes,
 * and builds the short request string that goes with it. The outer constructor cuts nine
 * consecutive sections out of its raw data, each at a hard-coded offset and length. Every section
 * in turn wraps its fixed-size bit masks in further BaseDopObject subclasses. Values are not
 * stored: each getter reads its bytes on demand through the base helpers GetU8, GetU16, GetU32 and
 * GetBits and casts the result. Each constructor ORs the HasErrors flag of every child it creates
 * into its own flag, so an error anywhere in the tree shows on the outermost object.
 */
using System;
using System.Collections.Generic;
using ByteReader;
using Dop.Base;
using static Dop.Dto.Dop.Dto.WM.Enumerations;
namespace Dop.Dto
{
    namespace Dop.Dto.WM
    {
        // Programmwahl lesen
        public class WA_Programmwahl_Lesen : BaseDopObject
        {
            /// <summary>
            /// Hands the buffer, start offset and length to the base class, then builds the nine
            /// sections from _rawData. The offsets below are relative to _rawData and form an
            /// unbroken chain: each offset equals the previous offset plus the previous length
            /// (0+25=25, 25+26=51, 51+31=82, 82+28=110, 110+4=114, 114+8=122, 122+8=130, 130+2=132,
            /// 132+4=136). Changing one length means shifting every later offset, and doing so in
            /// both constructors.
            /// </summary>
            public WA_Programmwahl_Lesen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {

                // Bytes 0–24 hold the active program settings, including two 32-bit extras masks
                // at the section's own offsets 17 and 21.
                AktiveParameterInstance = new AktiveParameter(_rawData, 0, 25);
                // The OR makes the flag sticky. If the base class or an earlier section has
                // already set HasErrors, a later section that reports no errors cannot clear it.
                // Example: the base gives false and AktiveParameter gives true, so the result is
                // true; a following UnterstuetzteParameter with false leaves it true.
                HasErrors = HasErrors || AktiveParameterInstance.HasErrors;

                // Bytes 25–50 hold twenty-six one-byte masks, each packing two 4-bit support
                // values.
                UnterstuetzteParameterInstance = new UnterstuetzteParameter(_rawData, 25, 26);
                HasErrors = HasErrors || UnterstuetzteParameterInstance.HasErrors;

                // Bytes 51–81 hold five counts, two 32-bit option masks and three fixed-length
                // value lists.
                MoeglicheParameterInstance = new MoeglicheParameter(_rawData, 51, 31);
                HasErrors = HasErrors || MoeglicheParameterInstance.HasErrors;

                // Bytes 82–109 hold time, load and dosing values, eco-feedback figures and a
                // 32-bit mask of three flags.
                AttributeInstance = new Attribute(_rawData, 82, 28);
                HasErrors = HasErrors || AttributeInstance.HasErrors;

                // Bytes 110–113 hold a single 32-bit mask of twenty operation flags.
                BedienanforderungenInstance = new Bedienanforderungen(_rawData, 110, 4);
                HasErrors = HasErrors || BedienanforderungenInstance.HasErrors;

                // Bytes 114–121 form the first of two hint sections of identical shape, each made
                // of two 32-bit masks.
                HinweiseSLTInstance = new HinweiseSLT(_rawData, 114, 8);
                HasErrors = HasErrors || HinweiseSLTInstance.HasErrors;

                // Bytes 122–129 use the same two-mask layout as the previous section, but a
                // different bit assignment in the first mask.
                HinweiseBAEInstance = new HinweiseBAE(_rawData, 122, 8);
                HasErrors = HasErrors || HinweiseBAEInstance.HasErrors;

                // Bytes 130–131 hold two single-byte values.
                WaschmittelempfehlungenInstance = new Waschmittelempfehlungen(_rawData, 130, 2);
                HasErrors = HasErrors || WaschmittelempfehlungenInstance.HasErrors;

                // Bytes 132–135 hold one 32-bit value. This is the last section, so the layout
                // reads up to byte 135 of _rawData.
                ParamResultInstance = new ParamResult(_rawData, 132, 4);
                HasErrors = HasErrors || ParamResultInstance.HasErrors;
            }

            /// <summary>
            /// Uses the same section layout as the offset constructor, but the base class receives
            /// only the buffer. The two bodies are copies of each other. Any change to an offset or
            /// length has to be made in both, or the two ways of constructing the object will read
            /// different bytes.
            /// </summary>
            public WA_Programmwahl_Lesen(byte[] databytes) : base(databytes, false)
            {

                AktiveParameterInstance = new AktiveParameter(_rawData, 0, 25);
                HasErrors = HasErrors || AktiveParameterInstance.HasErrors;

                UnterstuetzteParameterInstance = new UnterstuetzteParameter(_rawData, 25, 26);
                HasErrors = HasErrors || UnterstuetzteParameterInstance.HasErrors;

                MoeglicheParameterInstance = new MoeglicheParameter(_rawData, 51, 31);
                HasErrors = HasErrors || MoeglicheParameterInstance.HasErrors;

                AttributeInstance = new Attribute(_rawData, 82, 28);
                HasErrors = HasErrors || AttributeInstance.HasErrors;

                BedienanforderungenInstance = new Bedienanforderungen(_rawData, 110, 4);
                HasErrors = HasErrors || BedienanforderungenInstance.HasErrors;

                HinweiseSLTInstance = new HinweiseSLT(_rawData, 114, 8);
                HasErrors = HasErrors || HinweiseSLTInstance.HasErrors;

                HinweiseBAEInstance = new HinweiseBAE(_rawData, 122, 8);
                HasErrors = HasErrors || HinweiseBAEInstance.HasErrors;

                WaschmittelempfehlungenInstance = new Waschmittelempfehlungen(_rawData, 130, 2);
                HasErrors = HasErrors || WaschmittelempfehlungenInstance.HasErrors;

                ParamResultInstance = new ParamResult(_rawData, 132, 4);
                HasErrors = HasErrors || ParamResultInstance.HasErrors;
            }

            /// <summary>
            /// Static, and it does not depend on any parsed data. It concatenates two two-character
            /// strings and returns "8202". Callers get a string rather than a byte array, despite
            /// the method name, so converting it to bytes is up to the caller.
            /// </summary>
            public static string GenerateRequestHeaderBytes()
            {
                // The parts are appended in order. Swapping the two lines would turn the result
                // into "0282".
                string request = "82";
                request += "02";
                return request;
            }

            /// <summary>
            /// The nine section objects are assigned once in each constructor, each built over this
            /// object's _rawData. Their setters are public, so code holding the object can replace
            /// them afterwards.
            /// </summary>
            public AktiveParameter AktiveParameterInstance { get; set; }
            public UnterstuetzteParameter UnterstuetzteParameterInstance { get; set; }
            public MoeglicheParameter MoeglicheParameterInstance { get; set; }
            public Attribute AttributeInstance { get; set; }
            public Bedienanforderungen BedienanforderungenInstance { get; set; }
            public HinweiseSLT HinweiseSLTInstance { get; set; }
            public HinweiseBAE HinweiseBAEInstance { get; set; }
            public Waschmittelempfehlungen WaschmittelempfehlungenInstance { get; set; }
            public ParamResult ParamResultInstance { get; set; }

            /// <summary>
            /// A twenty-five-byte view of the active program. Twelve scalar fields occupy offsets
            /// 0–16, followed by two 32-bit extras masks at 17–20 and 21–24. The offsets leave no
            /// gaps: a one-byte field at n is followed by the next field at n+1, a 16-bit field at
            /// n by the next at n+2, and the 32-bit field at 13 ends at 16.
            /// </summary>
            public class AktiveParameter : BaseDopObject
            {
                /// <summary>
                /// Like the outer class, this passes the slice bounds to the base and then wraps
                /// the two extras masks. HasErrors ends up combining the base flag with both masks'
                /// flags.
                /// </summary>
                public AktiveParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // SubArray(17, 4) supplies four bytes, which gives the 32 positions that
                    // Extras_BitField0BitField reads as bits 0–31.
                    Extras_BitField0Instance = new Extras_BitField0BitField(_rawData.SubArray(17, 4));
                    HasErrors = HasErrors || Extras_BitField0Instance.HasErrors;

                    // The second mask starts right after the first, at 21, and covers the last
                    // four bytes of the 25-byte section (21 + 4 = 25).
                    Extras_BitField1Instance = new Extras_BitField1BitField(_rawData.SubArray(21, 4));
                    HasErrors = HasErrors || Extras_BitField1Instance.HasErrors;
                }

                /// <summary>
                /// Has the same body as the offset constructor; the mask offsets 17 and 21 must
                /// stay in step between the two.
                /// </summary>
                public AktiveParameter(byte[] databytes) : base(databytes, false)
                {
                    Extras_BitField0Instance = new Extras_BitField0BitField(_rawData.SubArray(17, 4));
                    HasErrors = HasErrors || Extras_BitField0Instance.HasErrors;

                    Extras_BitField1Instance = new Extras_BitField1BitField(_rawData.SubArray(21, 4));
                    HasErrors = HasErrors || Extras_BitField1Instance.HasErrors;
                }

                /// <summary>
                /// These two properties hold the mask objects built in the constructor. The scalar
                /// getters that follow read _rawData directly instead.
                /// </summary>
                public Extras_BitField0BitField Extras_BitField0Instance { get; set; }
                public Extras_BitField1BitField Extras_BitField1Instance { get; set; }
                /// <summary>
                /// Each field getter reads its bytes every time it is called; nothing is cached. A
                /// C# cast from a number to an enum never fails, so a byte value with no named
                /// member still comes back as that number, typed as the enum.
                /// </summary>
                public WA_VersionEnum VersionField { get { return (WA_VersionEnum)GetU8(0); } }
                /// <summary>
                /// GetU16 at 1 consumes bytes 1 and 2, which is why the next field starts at 3.
                /// </summary>
                public WA_ProgrammIdEnum Programm_IDField { get { return (WA_ProgrammIdEnum)GetU16(1); } }
                public WA_ProgrammTypEnum TypField { get { return (WA_ProgrammTypEnum)GetU8(3); } }
                public WA_TemperaturEnum TemperaturField { get { return (WA_TemperaturEnum)GetU8(4); } }
                /// <summary>
                /// Another 16-bit read, covering bytes 5 and 6. The single-byte fields then run
                /// from 7 to 12.
                /// </summary>
                public WA_DrehzahlEnum DrehzahlField { get { return (WA_DrehzahlEnum)GetU16(5); } }
                public WA_VerschmutzungsgradEnum VerschmutzungsgradField { get { return (WA_VerschmutzungsgradEnum)GetU8(7); } }
                /// <summary>
                /// Two consecutive one-byte fields of the same enum type, at 8 and 9.
                /// </summary>
                public WA_WaschmittelArtenEnum Auto_DOSBehaelter1Field { get { return (WA_WaschmittelArtenEnum)GetU8(8); } }
                public WA_WaschmittelArtenEnum Auto_DOSBehaelter2Field { get { return (WA_WaschmittelArtenEnum)GetU8(9); } }
                public WA_KapseldosierungEnum KapseldosierungField { get { return (WA_KapseldosierungEnum)GetU8(10); } }
                public WA_MastercareEnum MastercareField { get { return (WA_MastercareEnum)GetU8(11); } }
                public WA_FavoritenEnum FavoritenNrField { get { return (WA_FavoritenEnum)GetU8(12); } }
                /// <summary>
                /// GetU32 at 13 consumes bytes 13–16, directly before the first extras mask at 17.
                /// The 32-bit value is cast to the enum without any range check.
                /// </summary>
                public WA_MultiartikelEnum MultiartikelField { get { return (WA_MultiartikelEnum)GetU32(13); } }
                /// <summary>
                /// Thirty-two on/off flags, one per bit position 0–31 of the four bytes, each cast
                /// to EinAusEnum. Every position in this mask is assigned a name, so the mask has
                /// no free position; further flags are read from Extras_BitField1BitField.
                /// </summary>
                public class Extras_BitField0BitField : BaseDopObject
                {
                    public Extras_BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        // The base constructor receives the bytes first. Then _bits is replaced
                        // with the result of TransformToBits with true. Every GetBits call below
                        // indexes into this bit list, so the getters depend on this assignment.
                        // The parameter is named hexString, but it holds the raw bytes returned by
                        // SubArray.
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    /// <summary>
                    /// GetBits(i, 1) reads the single position i. Which physical bit of the four
                    /// bytes lands at position 0 is decided by TransformToBits.
                    /// </summary>
                    public EinAusEnum ExtraEinweichen { get { return (EinAusEnum)GetBits(0, 1); } }
                    public EinAusEnum ExtraVorwaesche { get { return (EinAusEnum)GetBits(1, 1); } }
                    public EinAusEnum ExtraKurz { get { return (EinAusEnum)GetBits(2, 1); } }
                    public EinAusEnum ExtraWasserplus { get { return (EinAusEnum)GetBits(3, 1); } }
                    public EinAusEnum ExtraSpuelstop { get { return (EinAusEnum)GetBits(4, 1); } }
                    public EinAusEnum ExtraIntensiv { get { return (EinAusEnum)GetBits(5, 1); } }
                    public EinAusEnum ExtraSpuelenplus { get { return (EinAusEnum)GetBits(6, 1); } }
                    public EinAusEnum ExtraStaerkeStop { get { return (EinAusEnum)GetBits(7, 1); } }
                    public EinAusEnum ExtraKeineSeife { get { return (EinAusEnum)GetBits(8, 1); } }
                    public EinAusEnum ExtraExtraleise { get { return (EinAusEnum)GetBits(9, 1); } }
                    public EinAusEnum ExtraSchonen { get { return (EinAusEnum)GetBits(10, 1); } }
                    public EinAusEnum ExtraDampfglaetten { get { return (EinAusEnum)GetBits(11, 1); } }
                    public EinAusEnum ExtraECO { get { return (EinAusEnum)GetBits(12, 1); } }
                    /// <summary>
                    /// Extra13 occupies position 13 and is read the same way as its named
                    /// neighbours.
                    /// </summary>
                    public EinAusEnum Extra13 { get { return (EinAusEnum)GetBits(13, 1); } }
                    public EinAusEnum ExtraFleckenBlut { get { return (EinAusEnum)GetBits(14, 1); } }
                    public EinAusEnum ExtraFleckenCola { get { return (EinAusEnum)GetBits(15, 1); } }
                    public EinAusEnum ExtraFleckenEi { get { return (EinAusEnum)GetBits(16, 1); } }
                    public EinAusEnum ExtraFleckenFett { get { return (EinAusEnum)GetBits(17, 1); } }
                    public EinAusEnum ExtraFleckenUniversal { get { return (EinAusEnum)GetBits(18, 1); } }
                    public EinAusEnum ExtraFleckenFrucht_Gemuese { get { return (EinAusEnum)GetBits(19, 1); } }
                    public EinAusEnum ExtraFleckenGemuese { get { return (EinAusEnum)GetBits(20, 1); } }
                    public EinAusEnum ExtraFleckenGras { get { return (EinAusEnum)GetBits(21, 1); } }
                    public EinAusEnum ExtraFleckenKaffee { get { return (EinAusEnum)GetBits(22, 1); } }
                    public EinAusEnum ExtraFleckenKakao { get { return (EinAusEnum)GetBits(23, 1); } }
                    public EinAusEnum ExtraFleckenKetchup { get { return (EinAusEnum)GetBits(24, 1); } }
                    public EinAusEnum ExtraFleckenKragenschmutz { get { return (EinAusEnum)GetBits(25, 1); } }
                    public EinAusEnum ExtraFleckenLippenstift { get { return (EinAusEnum)GetBits(26, 1); } }
                    public EinAusEnum ExtraFleckenMakeup { get { return (EinAusEnum)GetBits(27, 1); } }
                    public EinAusEnum ExtraFleckenMayonnaise { get { return (EinAusEnum)GetBits(28, 1); } }
                    public EinAusEnum ExtraFleckenObst { get { return (EinAusEnum)GetBits(29, 1); } }
                    public EinAusEnum ExtraFleckenOele { get { return (EinAusEnum)GetBits(30, 1); } }
                    /// <summary>
                    /// Position 31 is the last of the 32 positions that four bytes provide.
                    /// </summary>
                    public EinAusEnum ExtraFleckenRotwein { get { return (EinAusEnum)GetBits(31, 1); } }
                };
                /// <summary>
                /// The continuation mask has five named flags at positions 0–4 and a reserve block
                /// that fills positions 5–31.
                /// </summary>
                public class Extras_BitField1BitField : BaseDopObject
                {
                    /// <summary>
                    /// Follows the same construction order as the first mask: the base receives the
                    /// bytes, then _bits is rebuilt with TransformToBits and true.
                    /// </summary>
                    public Extras_BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public EinAusEnum ExtraFleckenSandundErde { get { return (EinAusEnum)GetBits(0, 1); } }
                    public EinAusEnum ExtraFleckenSchokolade { get { return (EinAusEnum)GetBits(1, 1); } }
                    public EinAusEnum ExtraFleckenSchweiss { get { return (EinAusEnum)GetBits(2, 1); } }
                    public EinAusEnum ExtraFleckenTee { get { return (EinAusEnum)GetBits(3, 1); } }
                    public EinAusEnum ExtraFleckenUrin { get { return (EinAusEnum)GetBits(4, 1); } }
                    /// <summary>
                    /// GetBits(5, 27) returns positions 5–31 as one number (5 + 27 = 32). That
                    /// number is cast to EinAusEnum like the flags, so its value is a multi-bit
                    /// number rather than a single flag.
                    /// </summary>
                    public EinAusEnum Reserve { get { return (EinAusEnum)GetBits(5, 27); } }
                };
            };

            /// <summary>
            /// A twenty-six-byte support table. Byte i (0–25) is wrapped by its own bit-field
            /// class, and each class splits its byte into two 4-bit values of
            /// WA_MaskeUnterstuetztEnum. The name before the underscore reads positions 4–7; the
            /// name after it reads positions 0–3.
            /// </summary>
            public class UnterstuetzteParameter : BaseDopObject
            {
                /// <summary>
                /// Builds one bit-field object per byte, in ascending byte order. The index passed
                /// to SubArray is the only thing that ties a class to its byte. Reordering these
                /// calls moves no data, but changing an index does.
                /// </summary>
                public UnterstuetzteParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // Byte 0 carries the Typ and program-ID support values. These are the same two
                    // items that AktiveParameter stores at its bytes 3 and 1–2.
                    Typ_ProgrammIDInstance = new Typ_ProgrammIDBitField(_rawData.SubArray(0, 1));
                    HasErrors = HasErrors || Typ_ProgrammIDInstance.HasErrors;

                    Temperatur_DrehzahlInstance = new Temperatur_DrehzahlBitField(_rawData.SubArray(1, 1));
                    HasErrors = HasErrors || Temperatur_DrehzahlInstance.HasErrors;

                    Verschmutzungsgrad_KapseldosierungInstance = new Verschmutzungsgrad_KapseldosierungBitField(_rawData.SubArray(2, 1));
                    HasErrors = HasErrors || Verschmutzungsgrad_KapseldosierungInstance.HasErrors;

                    AutoDosBehaelter1_AutoDosBehaelter2Instance = new AutoDosBehaelter1_AutoDosBehaelter2BitField(_rawData.SubArray(3, 1));
                    HasErrors = HasErrors || AutoDosBehaelter1_AutoDosBehaelter2Instance.HasErrors;

                    Mastercare_FavoritenNrInstance = new Mastercare_FavoritenNrBitField(_rawData.SubArray(4, 1));
                    HasErrors = HasErrors || Mastercare_FavoritenNrInstance.HasErrors;

                    ExtraEinweichen_ExtraVorwaescheInstance = new ExtraEinweichen_ExtraVorwaescheBitField(_rawData.SubArray(5, 1));
                    HasErrors = HasErrors || ExtraEinweichen_ExtraVorwaescheInstance.HasErrors;

                    ExtraKurz_ExtraWasserPlusInstance = new ExtraKurz_ExtraWasserPlusBitField(_rawData.SubArray(6, 1));
                    HasErrors = HasErrors || ExtraKurz_ExtraWasserPlusInstance.HasErrors;

                    ExtraSpuelStop_ExtraIntensivInstance = new ExtraSpuelStop_ExtraIntensivBitField(_rawData.SubArray(7, 1));
                    HasErrors = HasErrors || ExtraSpuelStop_ExtraIntensivInstance.HasErrors;

                    ExtraSpuelenPlus_ExtraStaerkeStopInstance = new ExtraSpuelenPlus_ExtraStaerkeStopBitField(_rawData.SubArray(8, 1));
                    HasErrors = HasErrors || ExtraSpuelenPlus_ExtraStaerkeStopInstance.HasErrors;

                    // Byte 9 pairs ExtraKeineSeife in positions 4–7 with ExtraExtraLeise in
                    // positions 0–3.
                    ExtraKeineSeife_ExtraExtraLeiseInstance = new ExtraKeineSeife_ExtraExtraLeiseBitField(_rawData.SubArray(9, 1));
                    HasErrors = HasErrors || ExtraKeineSeife_ExtraExtraLeiseInstance.HasErrors;

                    ExtraSchonen_ExtraDampfglaettenInstance = new ExtraSchonen_ExtraDampfglaettenBitField(_rawData.SubArray(10, 1));
                    HasErrors = HasErrors || ExtraSchonen_ExtraDampfglaettenInstance.HasErrors;

                    // Byte 11 pairs ExtraEco with Extra13. This matches positions 12 and 13 of the
                    // extras mask in AktiveParameter.
                    ExtraEco_Extra13Instance = new ExtraEco_Extra13BitField(_rawData.SubArray(11, 1));
                    HasErrors = HasErrors || ExtraEco_Extra13Instance.HasErrors;

                    // Bytes 12–24 carry the stain entries, two per byte, in the same sequence as
                    // the stain flags of the two extras masks.
                    FleckBlut_FleckColaInstance = new FleckBlut_FleckColaBitField(_rawData.SubArray(12, 1));
                    HasErrors = HasErrors || FleckBlut_FleckColaInstance.HasErrors;

                    FleckEi_FleckFettInstance = new FleckEi_FleckFettBitField(_rawData.SubArray(13, 1));
                    HasErrors = HasErrors || FleckEi_FleckFettInstance.HasErrors;

                    FleckFleckenUniversal_FleckFruchtGemueseSaftInstance = new FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(_rawData.SubArray(14, 1));
                    HasErrors = HasErrors || FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.HasErrors;

                    FleckGemuese_FleckGrasInstance = new FleckGemuese_FleckGrasBitField(_rawData.SubArray(15, 1));
                    HasErrors = HasErrors || FleckGemuese_FleckGrasInstance.HasErrors;

                    FleckKaffee_FleckKakaoInstance = new FleckKaffee_FleckKakaoBitField(_rawData.SubArray(16, 1));
                    HasErrors = HasErrors || FleckKaffee_FleckKakaoInstance.HasErrors;

                    FleckKetchup_FleckKragenschmutzInstance = new FleckKetchup_FleckKragenschmutzBitField(_rawData.SubArray(17, 1));
                    HasErrors = HasErrors || FleckKetchup_FleckKragenschmutzInstance.HasErrors;

                    FleckLippenstift_FleckMakeupInstance = new FleckLippenstift_FleckMakeupBitField(_rawData.SubArray(18, 1));
                    HasErrors = HasErrors || FleckLippenstift_FleckMakeupInstance.HasErrors;

                    FleckMayonnaise_FleckObstInstance = new FleckMayonnaise_FleckObstBitField(_rawData.SubArray(19, 1));
                    HasErrors = HasErrors || FleckMayonnaise_FleckObstInstance.HasErrors;

                    FleckOelSchmiere_FleckRotweinInstance = new FleckOelSchmiere_FleckRotweinBitField(_rawData.SubArray(20, 1));
                    HasErrors = HasErrors || FleckOelSchmiere_FleckRotweinInstance.HasErrors;

                    FleckSandErde_FleckSchokoladeInstance = new FleckSandErde_FleckSchokoladeBitField(_rawData.SubArray(21, 1));
                    HasErrors = HasErrors || FleckSandErde_FleckSchokoladeInstance.HasErrors;

                    FleckSchweiss_FleckTeeInstance = new FleckSchweiss_FleckTeeBitField(_rawData.SubArray(22, 1));
                    HasErrors = HasErrors || FleckSchweiss_FleckTeeInstance.HasErrors;

                    FleckUrin_Fleck23Instance = new FleckUrin_Fleck23BitField(_rawData.SubArray(23, 1));
                    HasErrors = HasErrors || FleckUrin_Fleck23Instance.HasErrors;

                    // Byte 24 combines a stain entry with the Startvorwahl support value.
                    Fleck24_StartvorwahlInstance = new Fleck24_StartvorwahlBitField(_rawData.SubArray(24, 1));
                    HasErrors = HasErrors || Fleck24_StartvorwahlInstance.HasErrors;

                    // Byte 25 is the last byte of the 26-byte section (25 + 1 = 26).
                    MultiArtikel_ReserveInstance = new MultiArtikel_ReserveBitField(_rawData.SubArray(25, 1));
                    HasErrors = HasErrors || MultiArtikel_ReserveInstance.HasErrors;
                }

                /// <summary>
                /// Duplicates the offset constructor's body. Edits to any of the 26 byte indices
                /// must be mirrored here.
                /// </summary>
                public UnterstuetzteParameter(byte[] databytes) : base(databytes, false)
                {
                    Typ_ProgrammIDInstance = new Typ_ProgrammIDBitField(_rawData.SubArray(0, 1));
                    HasErrors = HasErrors || Typ_ProgrammIDInstance.HasErrors;

                    Temperatur_DrehzahlInstance = new Temperatur_DrehzahlBitField(_rawData.SubArray(1, 1));
                    HasErrors = HasErrors || Temperatur_DrehzahlInstance.HasErrors;

                    Verschmutzungsgrad_KapseldosierungInstance = new Verschmutzungsgrad_KapseldosierungBitField(_rawData.SubArray(2, 1));
                    HasErrors = HasErrors || Verschmutzungsgrad_KapseldosierungInstance.HasErrors;

                    AutoDosBehaelter1_AutoDosBehaelter2Instance = new AutoDosBehaelter1_AutoDosBehaelter2BitField(_rawData.SubArray(3, 1));
                    HasErrors = HasErrors || AutoDosBehaelter1_AutoDosBehaelter2Instance.HasErrors;

                    Mastercare_FavoritenNrInstance = new Mastercare_FavoritenNrBitField(_rawData.SubArray(4, 1));
                    HasErrors = HasErrors || Mastercare_FavoritenNrInstance.HasErrors;

                    ExtraEinweichen_ExtraVorwaescheInstance = new ExtraEinweichen_ExtraVorwaescheBitField(_rawData.SubArray(5, 1));
                    HasErrors = HasErrors || ExtraEinweichen_ExtraVorwaescheInstance.HasErrors;

                    ExtraKurz_ExtraWasserPlusInstance = new ExtraKurz_ExtraWasserPlusBitField(_rawData.SubArray(6, 1));
                    HasErrors = HasErrors || ExtraKurz_ExtraWasserPlusInstance.HasErrors;

                    ExtraSpuelStop_ExtraIntensivInstance = new ExtraSpuelStop_ExtraIntensivBitField(_rawData.SubArray(7, 1));
                    HasErrors = HasErrors || ExtraSpuelStop_ExtraIntensivInstance.HasErrors;

                    ExtraSpuelenPlus_ExtraStaerkeStopInstance = new ExtraSpuelenPlus_ExtraStaerkeStopBitField(_rawData.SubArray(8, 1));
                    HasErrors = HasErrors || ExtraSpuelenPlus_ExtraStaerkeStopInstance.HasErrors;

                    ExtraKeineSeife_ExtraExtraLeiseInstance = new ExtraKeineSeife_ExtraExtraLeiseBitField(_rawData.SubArray(9, 1));
                    HasErrors = HasErrors || ExtraKeineSeife_ExtraExtraLeiseInstance.HasErrors;

                    ExtraSchonen_ExtraDampfglaettenInstance = new ExtraSchonen_ExtraDampfglaettenBitField(_rawData.SubArray(10, 1));
                    HasErrors = HasErrors || ExtraSchonen_ExtraDampfglaettenInstance.HasErrors;

                    ExtraEco_Extra13Instance = new ExtraEco_Extra13BitField(_rawData.SubArray(11, 1));
                    HasErrors = HasErrors || ExtraEco_Extra13Instance.HasErrors;

                    FleckBlut_FleckColaInstance = new FleckBlut_FleckColaBitField(_rawData.SubArray(12, 1));
                    HasErrors = HasErrors || FleckBlut_FleckColaInstance.HasErrors;

                    FleckEi_FleckFettInstance = new FleckEi_FleckFettBitField(_rawData.SubArray(13, 1));
                    HasErrors = HasErrors || FleckEi_FleckFettInstance.HasErrors;

                    FleckFleckenUniversal_FleckFruchtGemueseSaftInstance = new FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(_rawData.SubArray(14, 1));
                    HasErrors = HasErrors || FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.HasErrors;

                    FleckGemuese_FleckGrasInstance = new FleckGemuese_FleckGrasBitField(_rawData.SubArray(15, 1));
                    HasErrors = HasErrors || FleckGemuese_FleckGrasInstance.HasErrors;

                    FleckKaffee_FleckKakaoInstance = new FleckKaffee_FleckKakaoBitField(_rawData.SubArray(16, 1));
                    HasErrors = HasErrors || FleckKaffee_FleckKakaoInstance.HasErrors;

                    FleckKetchup_FleckKragenschmutzInstance = new FleckKetchup_FleckKragenschmutzBitField(_rawData.SubArray(17, 1));
                    HasErrors = HasErrors || FleckKetchup_FleckKragenschmutzInstance.HasErrors;

                    FleckLippenstift_FleckMakeupInstance = new FleckLippenstift_FleckMakeupBitField(_rawData.SubArray(18, 1));
                    HasErrors = HasErrors || FleckLippenstift_FleckMakeupInstance.HasErrors;

                    FleckMayonnaise_FleckObstInstance = new FleckMayonnaise_FleckObstBitField(_rawData.SubArray(19, 1));
                    HasErrors = HasErrors || FleckMayonnaise_FleckObstInstance.HasErrors;

                    FleckOelSchmiere_FleckRotweinInstance = new FleckOelSchmiere_FleckRotweinBitField(_rawData.SubArray(20, 1));
                    HasErrors = HasErrors || FleckOelSchmiere_FleckRotweinInstance.HasErrors;

                    FleckSandErde_FleckSchokoladeInstance = new FleckSandErde_FleckSchokoladeBitField(_rawData.SubArray(21, 1));
                    HasErrors = HasErrors || FleckSandErde_FleckSchokoladeInstance.HasErrors;

                    FleckSchweiss_FleckTeeInstance = new FleckSchweiss_FleckTeeBitField(_rawData.SubArray(22, 1));
                    HasErrors = HasErrors || FleckSchweiss_FleckTeeInstance.HasErrors;

                    FleckUrin_Fleck23Instance = new FleckUrin_Fleck23BitField(_rawData.SubArray(23, 1));
                    HasErrors = HasErrors || FleckUrin_Fleck23Instance.HasErrors;

                    Fleck24_StartvorwahlInstance = new Fleck24_StartvorwahlBitField(_rawData.SubArray(24, 1));
                    HasErrors = HasErrors || Fleck24_StartvorwahlInstance.HasErrors;

                    MultiArtikel_ReserveInstance = new MultiArtikel_ReserveBitField(_rawData.SubArray(25, 1));
                    HasErrors = HasErrors || MultiArtikel_ReserveInstance.HasErrors;
                }

                /// <summary>
                /// Each property holds the object for one byte and is set once per constructor
                /// call.
                /// </summary>
                public Typ_ProgrammIDBitField Typ_ProgrammIDInstance { get; set; }
                public Temperatur_DrehzahlBitField Temperatur_DrehzahlInstance { get; set; }
                public Verschmutzungsgrad_KapseldosierungBitField Verschmutzungsgrad_KapseldosierungInstance { get; set; }
                public AutoDosBehaelter1_AutoDosBehaelter2BitField AutoDosBehaelter1_AutoDosBehaelter2Instance { get; set; }
                public Mastercare_FavoritenNrBitField Mastercare_FavoritenNrInstance { get; set; }
                public ExtraEinweichen_ExtraVorwaescheBitField ExtraEinweichen_ExtraVorwaescheInstance { get; set; }
                public ExtraKurz_ExtraWasserPlusBitField ExtraKurz_ExtraWasserPlusInstance { get; set; }
                public ExtraSpuelStop_ExtraIntensivBitField ExtraSpuelStop_ExtraIntensivInstance { get; set; }
                public ExtraSpuelenPlus_ExtraStaerkeStopBitField ExtraSpuelenPlus_ExtraStaerkeStopInstance { get; set; }
                public ExtraKeineSeife_ExtraExtraLeiseBitField ExtraKeineSeife_ExtraExtraLeiseInstance { get; set; }
                public ExtraSchonen_ExtraDampfglaettenBitField ExtraSchonen_ExtraDampfglaettenInstance { get; set; }
                public ExtraEco_Extra13BitField ExtraEco_Extra13Instance { get; set; }
                public FleckBlut_FleckColaBitField FleckBlut_FleckColaInstance { get; set; }
                public FleckEi_FleckFettBitField FleckEi_FleckFettInstance { get; set; }
                public FleckFleckenUniversal_FleckFruchtGemueseSaftBitField FleckFleckenUniversal_FleckFruchtGemueseSaftInstance { get; set; }
                public FleckGemuese_FleckGrasBitField FleckGemuese_FleckGrasInstance { get; set; }
                public FleckKaffee_FleckKakaoBitField FleckKaffee_FleckKakaoInstance { get; set; }
                public FleckKetchup_FleckKragenschmutzBitField FleckKetchup_FleckKragenschmutzInstance { get; set; }
                public FleckLippenstift_FleckMakeupBitField FleckLippenstift_FleckMakeupInstance { get; set; }
                public FleckMayonnaise_FleckObstBitField FleckMayonnaise_FleckObstInstance { get; set; }
                public FleckOelSchmiere_FleckRotweinBitField FleckOelSchmiere_FleckRotweinInstance { get; set; }
                public FleckSandErde_FleckSchokoladeBitField FleckSandErde_FleckSchokoladeInstance { get; set; }
                public FleckSchweiss_FleckTeeBitField FleckSchweiss_FleckTeeInstance { get; set; }
                public FleckUrin_Fleck23BitField FleckUrin_Fleck23Instance { get; set; }
                public Fleck24_StartvorwahlBitField Fleck24_StartvorwahlInstance { get; set; }
                public MultiArtikel_ReserveBitField MultiArtikel_ReserveInstance { get; set; }
                /// <summary>
                /// This example shows the nibble split that all 26 classes use. Take one byte
                /// turned into eight bit positions 0–7. Typ = GetBits(4, 4) covers positions 4, 5,
                /// 6 and 7, and ProgrammID = GetBits(0, 4) covers 0, 1, 2 and 3. Each value
                /// therefore spans four positions and can hold one of sixteen combinations before
                /// the enum cast.
                /// </summary>
                public class Typ_ProgrammIDBitField : BaseDopObject
                {
                    public Typ_ProgrammIDBitField(byte[] hexString) : base(hexString, false)
                    {
                        // TransformToBits with true produces the positions that GetBits uses. It
                        // decides which physical bit of the byte lands at position 0, so both
                        // nibble getters depend on it.
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum Typ { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    /// <summary>
                    /// The second-named value takes the lower positions. Each class name lists the
                    /// value at the higher positions first.
                    /// </summary>
                    public WA_MaskeUnterstuetztEnum ProgrammID { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class Temperatur_DrehzahlBitField : BaseDopObject
                {
                    public Temperatur_DrehzahlBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum Temperatur { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Drehzahl { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 2 pairs Verschmutzungsgrad in positions 4–7 with Kapseldosierung in
                /// positions 0–3.
                /// </summary>
                public class Verschmutzungsgrad_KapseldosierungBitField : BaseDopObject
                {
                    public Verschmutzungsgrad_KapseldosierungBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum Verschmutzungsgrad { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Kapseldosierung { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 3 describes both auto-dosing containers, container 1 in positions 4–7.
                /// </summary>
                public class AutoDosBehaelter1_AutoDosBehaelter2BitField : BaseDopObject
                {
                    public AutoDosBehaelter1_AutoDosBehaelter2BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum AutoDosBehaelter1 { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum AutoDosBehaelter2 { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 4 pairs Mastercare with FavoritenNr.
                /// </summary>
                public class Mastercare_FavoritenNrBitField : BaseDopObject
                {
                    public Mastercare_FavoritenNrBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum Mastercare { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FavoritenNr { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraEinweichen_ExtraVorwaescheBitField : BaseDopObject
                {
                    public ExtraEinweichen_ExtraVorwaescheBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraEinweichen { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraVorwaesche { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraKurz_ExtraWasserPlusBitField : BaseDopObject
                {
                    public ExtraKurz_ExtraWasserPlusBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraKurz { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraWasserPlus { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraSpuelStop_ExtraIntensivBitField : BaseDopObject
                {
                    public ExtraSpuelStop_ExtraIntensivBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraSpuelStop { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraIntensiv { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraSpuelenPlus_ExtraStaerkeStopBitField : BaseDopObject
                {
                    public ExtraSpuelenPlus_ExtraStaerkeStopBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraSpuelenPlus { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraStaerkeStop { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraKeineSeife_ExtraExtraLeiseBitField : BaseDopObject
                {
                    public ExtraKeineSeife_ExtraExtraLeiseBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraKeineSeife { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraExtraLeise { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class ExtraSchonen_ExtraDampfglaettenBitField : BaseDopObject
                {
                    public ExtraSchonen_ExtraDampfglaettenBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraSchonen { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum ExtraDampfglaetten { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 11: ExtraEco sits in positions 4–7 and Extra13 in positions 0–3, following
                /// the same pattern as every other pair.
                /// </summary>
                public class ExtraEco_Extra13BitField : BaseDopObject
                {
                    public ExtraEco_Extra13BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum ExtraEco { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Extra13 { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckBlut_FleckColaBitField : BaseDopObject
                {
                    public FleckBlut_FleckColaBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckBlut { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckCola { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckEi_FleckFettBitField : BaseDopObject
                {
                    public FleckEi_FleckFettBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckEi { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckFett { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckFleckenUniversal_FleckFruchtGemueseSaftBitField : BaseDopObject
                {
                    public FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckFleckenUniversal { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckFruchtGemueseSaft { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckGemuese_FleckGrasBitField : BaseDopObject
                {
                    public FleckGemuese_FleckGrasBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckGemuese { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckGras { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckKaffee_FleckKakaoBitField : BaseDopObject
                {
                    public FleckKaffee_FleckKakaoBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckKaffee { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckKakao { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckKetchup_FleckKragenschmutzBitField : BaseDopObject
                {
                    public FleckKetchup_FleckKragenschmutzBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckKetchup { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckKragenschmutz { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckLippenstift_FleckMakeupBitField : BaseDopObject
                {
                    public FleckLippenstift_FleckMakeupBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckLippenstift { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckMakeup { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckMayonnaise_FleckObstBitField : BaseDopObject
                {
                    public FleckMayonnaise_FleckObstBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckMayonnaise { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckObst { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckOelSchmiere_FleckRotweinBitField : BaseDopObject
                {
                    public FleckOelSchmiere_FleckRotweinBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckOelSchmiere { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckRotwein { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckSandErde_FleckSchokoladeBitField : BaseDopObject
                {
                    public FleckSandErde_FleckSchokoladeBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckSandErde { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckSchokolade { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckSchweiss_FleckTeeBitField : BaseDopObject
                {
                    public FleckSchweiss_FleckTeeBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckSchweiss { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum FleckTee { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                public class FleckUrin_Fleck23BitField : BaseDopObject
                {
                    public FleckUrin_Fleck23BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum FleckUrin { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Fleck23 { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 24: Fleck24 sits in positions 4–7 and Startvorwahl in positions 0–3.
                /// </summary>
                public class Fleck24_StartvorwahlBitField : BaseDopObject
                {
                    public Fleck24_StartvorwahlBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum Fleck24 { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Startvorwahl { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
                /// <summary>
                /// Byte 25: MultiArtikel sits in positions 4–7. Positions 0–3 are exposed as
                /// Reserve and read the same way as every other nibble.
                /// </summary>
                public class MultiArtikel_ReserveBitField : BaseDopObject
                {
                    public MultiArtikel_ReserveBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public WA_MaskeUnterstuetztEnum MultiArtikel { get { return (WA_MaskeUnterstuetztEnum)GetBits(4, 4); } }
                    public WA_MaskeUnterstuetztEnum Reserve { get { return (WA_MaskeUnterstuetztEnum)GetBits(0, 4); } }
                };
            };

            /// <summary>
            /// A thirty-one-byte description of selectable values. It holds five one-byte counts
            /// (0–4), a 32-bit temperature mask (5–8) and a 32-bit spin-speed mask (9–12). One-byte
            /// enum lists of fixed length follow: five entries at 13–17, five at 18–22 and eight at
            /// 23–30. Since 13+5=18, 18+5=23 and 23+8=31, the lists close the section exactly.
            /// </summary>
            public class MoeglicheParameter : BaseDopObject
            {
                /// <summary>
                /// Only the two masks become child objects. The counts and lists are read on demand
                /// by their getters.
                /// </summary>
                public MoeglicheParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // Bytes 5–8 start right after the five counts at 0–4.
                    Temperatur_BitFieldInstance = new Temperatur_BitFieldBitField(_rawData.SubArray(5, 4));
                    HasErrors = HasErrors || Temperatur_BitFieldInstance.HasErrors;

                    // Bytes 9–12; the first list follows at 13.
                    Drehzahl_BitFieldInstance = new Drehzahl_BitFieldBitField(_rawData.SubArray(9, 4));
                    HasErrors = HasErrors || Drehzahl_BitFieldInstance.HasErrors;
                }

                /// <summary>
                /// Mirrors the offset constructor; both mask offsets must match it.
                /// </summary>
                public MoeglicheParameter(byte[] databytes) : base(databytes, false)
                {
                    Temperatur_BitFieldInstance = new Temperatur_BitFieldBitField(_rawData.SubArray(5, 4));
                    HasErrors = HasErrors || Temperatur_BitFieldInstance.HasErrors;

                    Drehzahl_BitFieldInstance = new Drehzahl_BitFieldBitField(_rawData.SubArray(9, 4));
                    HasErrors = HasErrors || Drehzahl_BitFieldInstance.HasErrors;
                }

                /// <summary>
                /// These hold the temperature and spin-speed mask objects. The remaining properties
                /// compute their values from _rawData on each read.
                /// </summary>
                public Temperatur_BitFieldBitField Temperatur_BitFieldInstance { get; set; }
                public Drehzahl_BitFieldBitField Drehzahl_BitFieldInstance { get; set; }
                /// <summary>
                /// Each count is one byte read through GetU8 and returned as short. The list
                /// getters below always use fixed lengths of 5, 5 and 8 and do not consult these
                /// counts. A caller who wants to limit a list to its count has to do so itself.
                /// </summary>
                public short TemperaturAnzahlField { get { return GetU8(0); } }
                public short DrehzahlAnzahlField { get { return GetU8(1); } }
                public short VerschmutzungsgradAnzahlField { get { return GetU8(2); } }
                public short KapseldosierungAnzahlField { get { return GetU8(3); } }
                public short MastercareAnzahlField { get { return GetU8(4); } }
                /// <summary>
                /// Each read constructs a new DopArray over bytes 13–17 and returns the list from
                /// GetConverted. Repeated reads repeat the conversion, so store the result when you
                /// need it more than once. The arguments 1 and 5 agree with the five bytes sliced
                /// here (5 × 1 = 5).
                /// </summary>
                public List<WA_VerschmutzungsgradEnum> VerschmutzungsgradField { get { return new DopArray<WA_VerschmutzungsgradEnum>(_rawData.SubArray(13, 5), 1, 5).GetConverted(); } }
                /// <summary>
                /// Bytes 18–22 form a second five-entry list of the same shape.
                /// </summary>
                public List<WA_KapseldosierungEnum> KapseldosierungField { get { return new DopArray<WA_KapseldosierungEnum>(_rawData.SubArray(18, 5), 1, 5).GetConverted(); } }
                /// <summary>
                /// Bytes 23–30 hold eight one-byte entries (8 × 1 = 8), ending at the section's
                /// last byte, 30.
                /// </summary>
                public List<WA_MastercareEnum> MastercareField { get { return new DopArray<WA_MastercareEnum>(_rawData.SubArray(23, 8), 1, 8).GetConverted(); } }
                /// <summary>
                /// Nineteen named temperature flags at positions 0–18 and a 13-position reserve (19
                /// + 13 = 32). Unlike the extras masks, these getters return the int from GetBits
                /// with no enum cast.
                /// </summary>
                public class Temperatur_BitFieldBitField : BaseDopObject
                {
                    public Temperatur_BitFieldBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    /// <summary>
                    /// Position 0 is the first of the four bytes' 32 positions, as ordered by
                    /// TransformToBits.
                    /// </summary>
                    public int Kalt { get { return GetBits(0, 1); } }
                    public int C20 { get { return GetBits(1, 1); } }
                    public int C25 { get { return GetBits(2, 1); } }
                    public int C30 { get { return GetBits(3, 1); } }
                    public int C35 { get { return GetBits(4, 1); } }
                    public int ECO40 { get { return GetBits(5, 1); } }
                    public int C40 { get { return GetBits(6, 1); } }
                    public int C45 { get { return GetBits(7, 1); } }
                    public int C50 { get { return GetBits(8, 1); } }
                    public int C55 { get { return GetBits(9, 1); } }
                    public int ECO60 { get { return GetBits(10, 1); } }
                    public int C60 { get { return GetBits(11, 1); } }
                    public int C65 { get { return GetBits(12, 1); } }
                    public int C70 { get { return GetBits(13, 1); } }
                    public int C75 { get { return GetBits(14, 1); } }
                    public int C80 { get { return GetBits(15, 1); } }
                    public int C85 { get { return GetBits(16, 1); } }
                    public int C90 { get { return GetBits(17, 1); } }
                    public int C95 { get { return GetBits(18, 1); } }
                    /// <summary>
                    /// Positions 19–31 are returned together as one number.
                    /// </summary>
                    public int Reserve { get { return GetBits(19, 13); } }
                };
                /// <summary>
                /// Eighteen named spin-speed flags at positions 0–17 and a 14-position reserve (18
                /// + 14 = 32).
                /// </summary>
                public class Drehzahl_BitFieldBitField : BaseDopObject
                {
                    public Drehzahl_BitFieldBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public int D0 { get { return GetBits(0, 1); } }
                    public int D400 { get { return GetBits(1, 1); } }
                    public int D500 { get { return GetBits(2, 1); } }
                    public int D600 { get { return GetBits(3, 1); } }
                    public int D700 { get { return GetBits(4, 1); } }
                    public int D800 { get { return GetBits(5, 1); } }
                    public int D900 { get { return GetBits(6, 1); } }
                    public int D1000 { get { return GetBits(7, 1); } }
                    public int D1100 { get { return GetBits(8, 1); } }
                    public int D1200 { get { return GetBits(9, 1); } }
                    public int D1300 { get { return GetBits(10, 1); } }
                    public int D1400 { get { return GetBits(11, 1); } }
                    public int D1500 { get { return GetBits(12, 1); } }
                    public int D1600 { get { return GetBits(13, 1); } }
                    public int D1700 { get { return GetBits(14, 1); } }
                    public int D1800 { get { return GetBits(15, 1); } }
                    public int D1900 { get { return GetBits(16, 1); } }
                    public int D2000 { get { return GetBits(17, 1); } }
                    /// <summary>
                    /// Positions 18–31 are returned together as one number.
                    /// </summary>
                    public int Reserve { get { return GetBits(18, 14); } }
                };
            };

            /// <summary>
            /// A twenty-eight-byte attribute block. Its scalars run from 0 to 23 without gaps.
            /// 16-bit values sit at 0, 2, 7, 11 and 13, 32-bit values at 15 and 19, and one-byte
            /// values elsewhere. The three-flag mask takes bytes 24–27.
            /// </summary>
            public class Attribute : BaseDopObject
            {
                /// <summary>
                /// Only the mask becomes a child object, so HasErrors here reflects the base and
                /// that one mask.
                /// </summary>
                public Attribute(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // The mask ends at the section's last byte (24 + 4 = 28).
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(24, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                public Attribute(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(24, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                /// <summary>
                /// This mask holds the three flags whose names refer to the load display, the
                /// dosing recommendation and the eco-feedback values below.
                /// </summary>
                public BitField0BitField BitField0Instance { get; set; }
                /// <summary>
                /// GetU16 at 0 covers bytes 0–1. The next getter covers bytes 2–3.
                /// </summary>
                public ushort RestzeitField { get { return GetU16(0); } }
                public ushort StartvorwahlzeitField { get { return GetU16(2); } }
                /// <summary>
                /// Three one-byte fields follow at 4, 5 and 6.
                /// </summary>
                public WA_BeladungsanzeigeEnum BeladungsanzeigeField { get { return (WA_BeladungsanzeigeEnum)GetU8(4); } }
                public short DosierungempfehlungField { get { return GetU8(5); } }
                public WA_MaxBeladungAnzeigeTypEnum MaxBeladungTypField { get { return (WA_MaxBeladungAnzeigeTypEnum)GetU8(6); } }
                /// <summary>
                /// Bytes 7–8. The two one-byte eco values that follow sit at 9 and 10.
                /// </summary>
                public ushort MaxBeladungWertField { get { return GetU16(7); } }
                public short EcoFeedbackPrognostizierterEnergieverbrauchField { get { return GetU8(9); } }
                public short EcoFeedbackPrognostizierterWasserverbrauchField { get { return GetU8(10); } }
                /// <summary>
                /// 16-bit values sit at 11–12 and 13–14, then 32-bit values at 15–18 and 19–22.
                /// </summary>
                public ushort EcoFeedbackAktuellerEnergieverbrauchField { get { return GetU16(11); } }
                public ushort EcoFeedbackAktuellerWasserverbrauchField { get { return GetU16(13); } }
                public uint EcoFeedbackKumulierterEnergieverbrauchField { get { return GetU32(15); } }
                public uint EcoFeedbackKumulierterWasserverbrauchField { get { return GetU32(19); } }
                /// <summary>
                /// The last scalar is byte 23, directly before the mask at 24.
                /// </summary>
                public short AutoDosPflegeablaufSpuelenField { get { return GetU8(23); } }
                /// <summary>
                /// Three named flags at positions 0–2 and a 29-position reserve (3 + 29 = 32).
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    /// <summary>
                    /// The scalar getters above do not look at these flags. A caller who wants to
                    /// respect them has to test them before using the related values.
                    /// </summary>
                    public int BELADUNGSANZEIGE_GUELTIG { get { return GetBits(0, 1); } }
                    public int DOSIERUNGEMPFEHLUNG_GUELTIG { get { return GetBits(1, 1); } }
                    public int ECO_FEEDBACK_GUELTIG { get { return GetBits(2, 1); } }
                    public int Reserve { get { return GetBits(3, 29); } }
                };
            };

            /// <summary>
            /// A four-byte section that holds one mask and nothing else.
            /// </summary>
            public class Bedienanforderungen : BaseDopObject
            {
                public Bedienanforderungen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // The mask starts at the section's first byte and spans all four of its bytes.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                public Bedienanforderungen(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                public BitField0BitField BitField0Instance { get; set; }
                /// <summary>
                /// Five operations with four flags each, followed by a reserve. Operation k uses
                /// positions 4k to 4k+3, in the order Schreibbar, Lesbar, Sichtbar, Unterstuetzt.
                /// Example: the third group (k = 2, Abbruch) occupies positions 8, 9, 10 and 11.
                /// The fifth group (k = 4) occupies 16–19, and the reserve starts at 20.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public int StartSchreibbar { get { return GetBits(0, 1); } }
                    public int StartLesbar { get { return GetBits(1, 1); } }
                    public int StartSichtbar { get { return GetBits(2, 1); } }
                    public int StartUnterstuetzt { get { return GetBits(3, 1); } }
                    public int StopSchreibbar { get { return GetBits(4, 1); } }
                    public int StopLesbar { get { return GetBits(5, 1); } }
                    public int StopSichtbar { get { return GetBits(6, 1); } }
                    public int StopUnterstuetzt { get { return GetBits(7, 1); } }
                    public int AbbruchSchreibbar { get { return GetBits(8, 1); } }
                    public int AbbruchLesbar { get { return GetBits(9, 1); } }
                    public int AbbruchSichtbar { get { return GetBits(10, 1); } }
                    public int AbbruchUnterstuetzt { get { return GetBits(11, 1); } }
                    public int StartvorwahlSchreibbar { get { return GetBits(12, 1); } }
                    public int StartvorwahlLesbar { get { return GetBits(13, 1); } }
                    public int StartvorwahlSichtbar { get { return GetBits(14, 1); } }
                    public int StartvorwahlUnterstuetzt { get { return GetBits(15, 1); } }
                    public int WaeschenachlegenSchreibbar { get { return GetBits(16, 1); } }
                    public int WaeschenachlegenLesbar { get { return GetBits(17, 1); } }
                    public int WaeschenachlegenSichtbar { get { return GetBits(18, 1); } }
                    public int WaeschenachlegenUnterstuetzt { get { return GetBits(19, 1); } }
                    /// <summary>
                    /// Positions 20–31 are returned as one number (20 + 12 = 32).
                    /// </summary>
                    public int Reserve { get { return GetBits(20, 12); } }
                };
            };

            /// <summary>
            /// An eight-byte hint block. The first mask carries 25 named flags; the second exposes
            /// only a single getter covering all of its positions.
            /// </summary>
            public class HinweiseSLT : BaseDopObject
            {
                public HinweiseSLT(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // Bytes 0–3 of the section.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;

                    // Bytes 4–7. The section length of 8 is exactly two four-byte masks.
                    BitField1Instance = new BitField1BitField(_rawData.SubArray(4, 4));
                    HasErrors = HasErrors || BitField1Instance.HasErrors;
                }

                public HinweiseSLT(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;

                    BitField1Instance = new BitField1BitField(_rawData.SubArray(4, 4));
                    HasErrors = HasErrors || BitField1Instance.HasErrors;
                }

                public BitField0BitField BitField0Instance { get; set; }
                public BitField1BitField BitField1Instance { get; set; }
                /// <summary>
                /// Named flags at positions 0–24, one position each, read after TransformToBits has
                /// filled _bits.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public int BitteTuerschliessen { get { return GetBits(0, 1); } }
                    public int Tuerverriegelt { get { return GetBits(1, 1); } }
                    public int Umwahlnichtmoeglich { get { return GetBits(2, 1); } }
                    public int HinweisederGebrauchsanweisungbeachten { get { return GetBits(3, 1); } }
                    public int AutoDosnurnochwenigeWaschgaengemoeglich { get { return GetBits(4, 1); } }
                    public int AutoDosBehaelter1fuellenWaschergebnisKontrollieren { get { return GetBits(5, 1); } }
                    public int AutoDosBehaelter1fuellen { get { return GetBits(6, 1); } }
                    public int AutoDosBehaelter2fuellenWaschergebnisKontrollieren { get { return GetBits(7, 1); } }
                    public int AutoDosBehaelter2fuellen { get { return GetBits(8, 1); } }
                    public int AutoDosWaschmittelartDosiermengeaendern { get { return GetBits(9, 1); } }
                    public int Transportsicherung { get { return GetBits(10, 1); } }
                    public int HygieneInfo { get { return GetBits(11, 1); } }
                    public int Warmwasserzulaufpruefen { get { return GetBits(12, 1); } }
                    public int Dosierungpruefen { get { return GetBits(13, 1); } }
                    public int Wasserhahngeschlossen { get { return GetBits(14, 1); } }
                    public int Geraetundicht { get { return GetBits(15, 1); } }
                    public int Tueroeffnennichtmoeglich { get { return GetBits(16, 1); } }
                    public int TuerschliessenundStartdruecken { get { return GetBits(17, 1); } }
                    public int AutoDosnurnochwenigeWaschgaengemoeglichBehaelter1 { get { return GetBits(18, 1); } }
                    public int AutoDosnurnochwenigeWaschgaengemoeglichBehaelter2 { get { return GetBits(19, 1); } }
                    public int F20Heizungsfehler { get { return GetBits(20, 1); } }
                    public int F37Waschautomatausrichten { get { return GetBits(21, 1); } }
                    public int F69UmflutungPumpereinigen { get { return GetBits(22, 1); } }
                    public int AutoDosunterdosiertWaschergebnisKontrollieren { get { return GetBits(23, 1); } }
                    public int KapselEntnehmen { get { return GetBits(24, 1); } }
                    /// <summary>
                    /// Positions 25–31 are returned as one number (25 + 7 = 32).
                    /// </summary>
                    public int Reserve { get { return GetBits(25, 7); } }
                };
                /// <summary>
                /// Has a single getter that returns all 32 positions as one number.
                /// </summary>
                public class BitField1BitField : BaseDopObject
                {
                    public BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    /// <summary>
                    /// GetBits(0, 32) spans the whole four-byte mask in one read.
                    /// </summary>
                    public int Reserve { get { return GetBits(0, 32); } }
                };
            };

            /// <summary>
            /// Has the same two-mask, eight-byte shape as HinweiseSLT, with 21 named flags in the
            /// first mask.
            /// </summary>
            public class HinweiseBAE : BaseDopObject
            {
                public HinweiseBAE(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // Bytes 0–3 go to the first mask and bytes 4–7 to the second, just as in
                    // HinweiseSLT.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;

                    BitField1Instance = new BitField1BitField(_rawData.SubArray(4, 4));
                    HasErrors = HasErrors || BitField1Instance.HasErrors;
                }

                public HinweiseBAE(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;

                    BitField1Instance = new BitField1BitField(_rawData.SubArray(4, 4));
                    HasErrors = HasErrors || BitField1Instance.HasErrors;
                }

                public BitField0BitField BitField0Instance { get; set; }
                public BitField1BitField BitField1Instance { get; set; }
                /// <summary>
                /// Named flags at positions 0–20, one position each.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public int TUER_GEOEFFNET { get { return GetBits(0, 1); } }
                    public int BEHAELTER_1_2_FUELLEN { get { return GetBits(1, 1); } }
                    public int MASTERCARE_SPUELSTOP_AKTIVIERT { get { return GetBits(2, 1); } }
                    public int FAVO_KAPSEL_ADD_NUTZEN { get { return GetBits(3, 1); } }
                    public int FAVO_KAPSEL_PFL_NUTZEN { get { return GetBits(4, 1); } }
                    public int FAVO_KAPSEL_WA_NUTZEN { get { return GetBits(5, 1); } }
                    public int FLECKEN_SALZ { get { return GetBits(6, 1); } }
                    public int FLECKEN_VORBEHANDLUNG { get { return GetBits(7, 1); } }
                    public int FLECKEN_VORWAESCHE { get { return GetBits(8, 1); } }
                    public int FLECKEN_VORWAESCHE_MIT_SALZ { get { return GetBits(9, 1); } }
                    public int PROGRAMM_MIT_VORWAESCHE { get { return GetBits(10, 1); } }
                    public int SPUELSTOP_AKTIVIERT { get { return GetBits(11, 1); } }
                    public int BEDIENUNG_GESPERRT { get { return GetBits(12, 1); } }
                    public int WESCHE_ENTNEHMEN { get { return GetBits(13, 1); } }
                    public int WAESCHE_NACHLEGEN_TUER_SCHLIESSEN { get { return GetBits(14, 1); } }
                    public int WASCHMITTEL_UNGEEIGNET { get { return GetBits(15, 1); } }
                    public int DAMPF_DREH_OPTIMIERT { get { return GetBits(16, 1); } }
                    public int DAMPF_OPT_DREH_VERLASSEN { get { return GetBits(17, 1); } }
                    public int DAMPF_DREH_ZURUECKGESETZT { get { return GetBits(18, 1); } }
                    public int AutoDosBehaelter_1_Gesteckt { get { return GetBits(19, 1); } }
                    public int AutoDosBehaelter_2_Gesteckt { get { return GetBits(20, 1); } }
                    /// <summary>
                    /// Positions 21–31 are returned as one number (21 + 11 = 32).
                    /// </summary>
                    public int Reserve { get { return GetBits(21, 11); } }
                };
                /// <summary>
                /// A whole-mask reserve, as in HinweiseSLT.
                /// </summary>
                public class BitField1BitField : BaseDopObject
                {
                    public BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = BaseDopObject.TransformToBits(hexString, true);
                    }
                    public int Reserve { get { return GetBits(0, 32); } }
                };
            };

            /// <summary>
            /// A two-byte section with no child objects. Its constructors only set up the base, so
            /// HasErrors here comes from the base alone.
            /// </summary>
            public class Waschmittelempfehlungen : BaseDopObject
            {
                public Waschmittelempfehlungen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                }

                public Waschmittelempfehlungen(byte[] databytes) : base(databytes, false)
                {
                }

                /// <summary>
                /// One byte each, at offsets 0 and 1, returned as short.
                /// </summary>
                public short Behaelter1Field { get { return GetU8(0); } }
                public short Behaelter2Field { get { return GetU8(1); } }
            };

            /// <summary>
            /// A four-byte section holding a single 32-bit value, with no child objects.
            /// </summary>
            public class ParamResult : BaseDopObject
            {
                public ParamResult(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                }

                public ParamResult(byte[] databytes) : base(databytes, false)
                {
                }

                /// <summary>
                /// GetU32 at 0 reads all four bytes of the section. The explicit cast accepts any
                /// value, whether or not it matches a named member of the enum.
                /// </summary>
                public WA_ParamResultEnum ParamResultField { get { return (WA_ParamResultEnum)GetU32(0); } }
            };
        }
    }
}
