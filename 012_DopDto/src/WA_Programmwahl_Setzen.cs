/*
 * Decodes a 136-byte block into nine sections at fixed offsets, and builds a hex request from a
 * writable copy of the first section's layout. The outer constructor cuts its _rawData into the
 * sections in byte order. Each section is a BaseDopObject that reads fixed positions of its own
 * slice, and most sections also build 4-byte or 1-byte bit-field objects as soon as they are
 * constructed. Every child's HasErrors is ORed into its parent's flag, so the single flag on the
 * outer object reports a problem raised at any depth. The write path is SettingsWriteObject: set
 * its typed properties and the two extra-flag objects, then call GenerateRequestBytes for the
 * payload text; GenerateRequestHeaderBytes gives a separate fixed header string.
 */
using System;
using System.Collections.Generic;
using ByteReader;
using Dop.Base;

namespace Dop.Dto
{
    namespace Dop.Dto.WM
    {
        /// <summary>
        /// Root object of the block. Its sections sit back to back: AktiveParameter 0–24,
        /// UnterstuetzteParameter 25–50, MoeglicheParameter 51–81, Attribute 82–109,
        /// Bedienanforderungen 110–113, HinweiseSLT 114–121, HinweiseBAE 122–129,
        /// Waschmittelempfehlungen 130–131 and ParamResult 132–135, which makes 136 bytes in all.
        /// The nested types are either read-only section parsers or, in the case of
        /// SettingsWriteObject, the write side that mirrors AktiveParameter.
        /// </summary>
        public class WA_Programmwahl_Setzen : BaseDopObject
        {
            /// <summary>
            /// Section of 25 bytes. Scalar fields at offsets 0–16 are decoded on each property
            /// read. Two 4-byte extra-flag words at 17–20 and 21–24 are decoded once, in the
            /// constructor, into bit-field objects. SettingsWriteObject writes the same offsets
            /// 0–16 and the same two flag words, so a change to this layout has to be repeated
            /// there.
            /// </summary>
            public class AktiveParameter : BaseDopObject
            {
                /// <summary>
                /// Called by the outer constructor with offset 0 and length 25. The two slices
                /// start at 17 and 21 and take 4 bytes each, so the last one ends at 17 + 4 + 4 =
                /// 25, matching that length.
                /// </summary>
                public AktiveParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // Builds the first flag word now, so its bit representation is computed once
                    // here instead of on every flag read.
                    Extras_BitField0Instance = new Extras_BitField0BitField(_rawData.SubArray(17, 4));
                    // HasErrors is only ever ORed. It keeps whatever the base constructor set,
                    // becomes true if a child reports errors, and nothing later in the constructor
                    // clears it.
                    HasErrors = HasErrors || Extras_BitField0Instance.HasErrors;
                    Extras_BitField1Instance = new Extras_BitField1BitField(_rawData.SubArray(21, 4));
                    HasErrors = HasErrors || Extras_BitField1Instance.HasErrors;
                }

                /// <summary>
                /// Variant for a caller that already holds exactly this section's bytes. It runs
                /// the same four steps as the offset constructor, so an edit to one body belongs in
                /// the other.
                /// </summary>
                public AktiveParameter(byte[] databytes) : base(databytes, false)
                {
                    Extras_BitField0Instance = new Extras_BitField0BitField(_rawData.SubArray(17, 4));
                    HasErrors = HasErrors || Extras_BitField0Instance.HasErrors;
                    Extras_BitField1Instance = new Extras_BitField1BitField(_rawData.SubArray(21, 4));
                    HasErrors = HasErrors || Extras_BitField1Instance.HasErrors;
                }

                /// <summary>
                /// First extra-flag word, section bytes 17–20. A caller can replace it through the
                /// public setter, but HasErrors is combined only at construction, so a
                /// replacement's errors are not reflected in this section's flag.
                /// </summary>
                public Extras_BitField0BitField Extras_BitField0Instance { get; set; }

                /// <summary>
                /// Second extra-flag word, section bytes 21–24. It follows the same rule on
                /// replacement as the first.
                /// </summary>
                public Extras_BitField1BitField Extras_BitField1Instance { get; set; }

                /// <summary>
                /// Thirty-two one-bit flags read from a 4-byte slice; positions 0 through 31 all
                /// have a property, so this word has no reserve. Each property casts
                /// GetBits(position, 1) to EinAusEnum. A C# enum cast does not validate, so a
                /// number with no named member still comes through as that number.
                /// </summary>
                public class Extras_BitField0BitField : BaseDopObject
                {
                    /// <summary>
                    /// The base call receives the 4-byte slice. TransformToBits(hexString, true)
                    /// then fills _bits, the representation that every GetBits call below reads, so
                    /// each property reflects the bytes as they were at construction.
                    /// </summary>
                    public Extras_BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Positions count within the _bits built in the constructor. The flags below
                    /// run upward one bit at a time, from 1 to 31.
                    /// </summary>
                    public Enumerations.EinAusEnum ExtraEinweichen => (Enumerations.EinAusEnum)GetBits(0, 1);

                    public Enumerations.EinAusEnum ExtraVorwaesche => (Enumerations.EinAusEnum)GetBits(1, 1);

                    public Enumerations.EinAusEnum ExtraKurz => (Enumerations.EinAusEnum)GetBits(2, 1);

                    public Enumerations.EinAusEnum ExtraWasserplus => (Enumerations.EinAusEnum)GetBits(3, 1);

                    public Enumerations.EinAusEnum ExtraSpuelstop => (Enumerations.EinAusEnum)GetBits(4, 1);

                    public Enumerations.EinAusEnum ExtraIntensiv => (Enumerations.EinAusEnum)GetBits(5, 1);

                    public Enumerations.EinAusEnum ExtraSpuelenplus => (Enumerations.EinAusEnum)GetBits(6, 1);

                    public Enumerations.EinAusEnum ExtraStaerkeStop => (Enumerations.EinAusEnum)GetBits(7, 1);

                    public Enumerations.EinAusEnum ExtraKeineSeife => (Enumerations.EinAusEnum)GetBits(8, 1);

                    public Enumerations.EinAusEnum ExtraExtraleise => (Enumerations.EinAusEnum)GetBits(9, 1);

                    public Enumerations.EinAusEnum ExtraSchonen => (Enumerations.EinAusEnum)GetBits(10, 1);

                    public Enumerations.EinAusEnum ExtraDampfglaetten => (Enumerations.EinAusEnum)GetBits(11, 1);

                    public Enumerations.EinAusEnum ExtraECO => (Enumerations.EinAusEnum)GetBits(12, 1);

                    /// <summary>
                    /// Position 13 keeps its numeric name and is read like any other flag.
                    /// </summary>
                    public Enumerations.EinAusEnum Extra13 => (Enumerations.EinAusEnum)GetBits(13, 1);

                    /// <summary>
                    /// Positions 14–31 hold the Flecken flags, which continue in the second word at
                    /// positions 0–4.
                    /// </summary>
                    public Enumerations.EinAusEnum ExtraFleckenBlut => (Enumerations.EinAusEnum)GetBits(14, 1);

                    public Enumerations.EinAusEnum ExtraFleckenCola => (Enumerations.EinAusEnum)GetBits(15, 1);

                    public Enumerations.EinAusEnum ExtraFleckenEi => (Enumerations.EinAusEnum)GetBits(16, 1);

                    public Enumerations.EinAusEnum ExtraFleckenFett => (Enumerations.EinAusEnum)GetBits(17, 1);

                    public Enumerations.EinAusEnum ExtraFleckenUniversal => (Enumerations.EinAusEnum)GetBits(18, 1);

                    public Enumerations.EinAusEnum ExtraFleckenFrucht_Gemuese => (Enumerations.EinAusEnum)GetBits(19, 1);

                    public Enumerations.EinAusEnum ExtraFleckenGemuese => (Enumerations.EinAusEnum)GetBits(20, 1);

                    public Enumerations.EinAusEnum ExtraFleckenGras => (Enumerations.EinAusEnum)GetBits(21, 1);

                    public Enumerations.EinAusEnum ExtraFleckenKaffee => (Enumerations.EinAusEnum)GetBits(22, 1);

                    public Enumerations.EinAusEnum ExtraFleckenKakao => (Enumerations.EinAusEnum)GetBits(23, 1);

                    public Enumerations.EinAusEnum ExtraFleckenKetchup => (Enumerations.EinAusEnum)GetBits(24, 1);

                    public Enumerations.EinAusEnum ExtraFleckenKragenschmutz => (Enumerations.EinAusEnum)GetBits(25, 1);

                    public Enumerations.EinAusEnum ExtraFleckenLippenstift => (Enumerations.EinAusEnum)GetBits(26, 1);

                    public Enumerations.EinAusEnum ExtraFleckenMakeup => (Enumerations.EinAusEnum)GetBits(27, 1);

                    public Enumerations.EinAusEnum ExtraFleckenMayonnaise => (Enumerations.EinAusEnum)GetBits(28, 1);

                    public Enumerations.EinAusEnum ExtraFleckenObst => (Enumerations.EinAusEnum)GetBits(29, 1);

                    public Enumerations.EinAusEnum ExtraFleckenOele => (Enumerations.EinAusEnum)GetBits(30, 1);

                    /// <summary>
                    /// Position 31 is the last one: positions 0 through 31 together use the whole
                    /// 32-bit slice.
                    /// </summary>
                    public Enumerations.EinAusEnum ExtraFleckenRotwein => (Enumerations.EinAusEnum)GetBits(31, 1);
                }

                /// <summary>
                /// Second extra-flag word. It holds five one-bit Flecken flags at positions 0–4 and
                /// a Reserve over the remaining 27 bits.
                /// </summary>
                public class Extras_BitField1BitField : BaseDopObject
                {
                    /// <summary>
                    /// Same construction as the first word: the slice goes to the base, and
                    /// TransformToBits fills _bits for the readers.
                    /// </summary>
                    public Extras_BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Continues the Flecken list from the first word's position 31, starting again
                    /// at position 0 here.
                    /// </summary>
                    public Enumerations.EinAusEnum ExtraFleckenSandundErde => (Enumerations.EinAusEnum)GetBits(0, 1);

                    public Enumerations.EinAusEnum ExtraFleckenSchokolade => (Enumerations.EinAusEnum)GetBits(1, 1);

                    public Enumerations.EinAusEnum ExtraFleckenSchweiss => (Enumerations.EinAusEnum)GetBits(2, 1);

                    public Enumerations.EinAusEnum ExtraFleckenTee => (Enumerations.EinAusEnum)GetBits(3, 1);

                    public Enumerations.EinAusEnum ExtraFleckenUrin => (Enumerations.EinAusEnum)GetBits(4, 1);

                    /// <summary>
                    /// Reserve covers positions 5 through 31, since 5 + 27 = 32. It is still cast
                    /// to EinAusEnum, so any nonzero pattern there becomes an enum value equal to
                    /// the number GetBits returns, whether or not that number is a named member.
                    /// </summary>
                    public Enumerations.EinAusEnum Reserve => (Enumerations.EinAusEnum)GetBits(5, 27);
                }

                /// <summary>
                /// Scalar fields are read from _rawData on every access and are not cached. Version
                /// is the byte at offset 0.
                /// </summary>
                public Enumerations.WA_VersionEnum VersionField => (Enumerations.WA_VersionEnum)GetU8(0);

                /// <summary>
                /// Programm_ID is a 16-bit read at bytes 1–2, which is why Typ starts at 3. The
                /// byte order is whatever GetU16 uses, and the setter in SettingsWriteObject goes
                /// through the matching SetU16.
                /// </summary>
                public Enumerations.WA_ProgrammIdEnum Programm_IDField => (Enumerations.WA_ProgrammIdEnum)GetU16(1);

                /// <summary>
                /// Typ (3) and Temperatur (4) are one byte each.
                /// </summary>
                public Enumerations.WA_ProgrammTypEnum TypField => (Enumerations.WA_ProgrammTypEnum)GetU8(3);

                public Enumerations.WA_TemperaturEnum TemperaturField => (Enumerations.WA_TemperaturEnum)GetU8(4);

                /// <summary>
                /// Drehzahl is 16 bits at bytes 5–6, so Verschmutzungsgrad follows at 7.
                /// </summary>
                public Enumerations.WA_DrehzahlEnum DrehzahlField => (Enumerations.WA_DrehzahlEnum)GetU16(5);

                public Enumerations.WA_VerschmutzungsgradEnum VerschmutzungsgradField =>
                    (Enumerations.WA_VerschmutzungsgradEnum)GetU8(7);

                /// <summary>
                /// Bytes 8 and 9 are decoded with the same WA_WaschmittelArtenEnum, one for each
                /// Behaelter.
                /// </summary>
                public Enumerations.WA_WaschmittelArtenEnum Auto_DOSBehaelter1Field =>
                    (Enumerations.WA_WaschmittelArtenEnum)GetU8(8);

                public Enumerations.WA_WaschmittelArtenEnum Auto_DOSBehaelter2Field =>
                    (Enumerations.WA_WaschmittelArtenEnum)GetU8(9);

                /// <summary>
                /// Kapseldosierung (10), Mastercare (11) and FavoritenNr (12) are single bytes,
                /// each cast to its own enum.
                /// </summary>
                public Enumerations.WA_KapseldosierungEnum KapseldosierungField =>
                    (Enumerations.WA_KapseldosierungEnum)GetU8(10);

                public Enumerations.WA_MastercareEnum MastercareField => (Enumerations.WA_MastercareEnum)GetU8(11);

                public Enumerations.WA_FavoritenEnum FavoritenNrField => (Enumerations.WA_FavoritenEnum)GetU8(12);

                /// <summary>
                /// Multiartikel is a 32-bit read at bytes 13–16 and ends exactly where the first
                /// flag word begins, at 17.
                /// </summary>
                public Enumerations.WA_MultiartikelEnum MultiartikelField => (Enumerations.WA_MultiartikelEnum)GetU32(13);
            }

            /// <summary>
            /// Section of 26 bytes at parent offset 25. Each byte is split into two 4-bit values
            /// typed WA_MaskeUnterstuetztEnum, one for each parameter named in that byte's type
            /// name, which gives 52 slots. The constructor builds all 26 one-byte bit fields at
            /// once, in byte order 0–25, and ORs each one's HasErrors into this section's flag.
            /// </summary>
            public class UnterstuetzteParameter : BaseDopObject
            {
                /// <summary>
                /// Each SubArray call takes one byte at consecutive positions 0 through 25. The
                /// last one at 25 is why the parent passes a length of exactly 26.
                /// </summary>
                public UnterstuetzteParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset,
                    length)
                {
                    // Byte 0 holds Typ and ProgrammID. The same pair of statements, construct and
                    // then OR HasErrors, repeats for each following byte.
                    Typ_ProgrammIDInstance = new Typ_ProgrammIDBitField(_rawData.SubArray(0, 1));
                    HasErrors = HasErrors || Typ_ProgrammIDInstance.HasErrors;
                    Temperatur_DrehzahlInstance = new Temperatur_DrehzahlBitField(_rawData.SubArray(1, 1));
                    HasErrors = HasErrors || Temperatur_DrehzahlInstance.HasErrors;
                    Verschmutzungsgrad_KapseldosierungInstance =
                        new Verschmutzungsgrad_KapseldosierungBitField(_rawData.SubArray(2, 1));
                    HasErrors = HasErrors || Verschmutzungsgrad_KapseldosierungInstance.HasErrors;
                    AutoDosBehaelter1_AutoDosBehaelter2Instance =
                        new AutoDosBehaelter1_AutoDosBehaelter2BitField(_rawData.SubArray(3, 1));
                    HasErrors = HasErrors || AutoDosBehaelter1_AutoDosBehaelter2Instance.HasErrors;
                    Mastercare_FavoritenNrInstance = new Mastercare_FavoritenNrBitField(_rawData.SubArray(4, 1));
                    HasErrors = HasErrors || Mastercare_FavoritenNrInstance.HasErrors;
                    ExtraEinweichen_ExtraVorwaescheInstance =
                        new ExtraEinweichen_ExtraVorwaescheBitField(_rawData.SubArray(5, 1));
                    HasErrors = HasErrors || ExtraEinweichen_ExtraVorwaescheInstance.HasErrors;
                    // Bytes 5–11 hold the Extra parameters, two per byte.
                    ExtraKurz_ExtraWasserPlusInstance = new ExtraKurz_ExtraWasserPlusBitField(_rawData.SubArray(6, 1));
                    HasErrors = HasErrors || ExtraKurz_ExtraWasserPlusInstance.HasErrors;
                    ExtraSpuelStop_ExtraIntensivInstance =
                        new ExtraSpuelStop_ExtraIntensivBitField(_rawData.SubArray(7, 1));
                    HasErrors = HasErrors || ExtraSpuelStop_ExtraIntensivInstance.HasErrors;
                    ExtraSpuelenPlus_ExtraStaerkeStopInstance =
                        new ExtraSpuelenPlus_ExtraStaerkeStopBitField(_rawData.SubArray(8, 1));
                    HasErrors = HasErrors || ExtraSpuelenPlus_ExtraStaerkeStopInstance.HasErrors;
                    ExtraKeineSeife_ExtraExtraLeiseInstance =
                        new ExtraKeineSeife_ExtraExtraLeiseBitField(_rawData.SubArray(9, 1));
                    HasErrors = HasErrors || ExtraKeineSeife_ExtraExtraLeiseInstance.HasErrors;
                    ExtraSchonen_ExtraDampfglaettenInstance =
                        new ExtraSchonen_ExtraDampfglaettenBitField(_rawData.SubArray(10, 1));
                    HasErrors = HasErrors || ExtraSchonen_ExtraDampfglaettenInstance.HasErrors;
                    ExtraEco_Extra13Instance = new ExtraEco_Extra13BitField(_rawData.SubArray(11, 1));
                    HasErrors = HasErrors || ExtraEco_Extra13Instance.HasErrors;
                    // Bytes 12–24 hold the Fleck parameters, two per byte, with Fleck23, Fleck24
                    // and Startvorwahl in bytes 23 and 24.
                    FleckBlut_FleckColaInstance = new FleckBlut_FleckColaBitField(_rawData.SubArray(12, 1));
                    HasErrors = HasErrors || FleckBlut_FleckColaInstance.HasErrors;
                    FleckEi_FleckFettInstance = new FleckEi_FleckFettBitField(_rawData.SubArray(13, 1));
                    HasErrors = HasErrors || FleckEi_FleckFettInstance.HasErrors;
                    FleckFleckenUniversal_FleckFruchtGemueseSaftInstance =
                        new FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(_rawData.SubArray(14, 1));
                    HasErrors = HasErrors || FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.HasErrors;
                    FleckGemuese_FleckGrasInstance = new FleckGemuese_FleckGrasBitField(_rawData.SubArray(15, 1));
                    HasErrors = HasErrors || FleckGemuese_FleckGrasInstance.HasErrors;
                    FleckKaffee_FleckKakaoInstance = new FleckKaffee_FleckKakaoBitField(_rawData.SubArray(16, 1));
                    HasErrors = HasErrors || FleckKaffee_FleckKakaoInstance.HasErrors;
                    FleckKetchup_FleckKragenschmutzInstance =
                        new FleckKetchup_FleckKragenschmutzBitField(_rawData.SubArray(17, 1));
                    HasErrors = HasErrors || FleckKetchup_FleckKragenschmutzInstance.HasErrors;
                    FleckLippenstift_FleckMakeupInstance = new FleckLippenstift_FleckMakeupBitField(_rawData.SubArray(18, 1));
                    HasErrors = HasErrors || FleckLippenstift_FleckMakeupInstance.HasErrors;
                    FleckMayonnaise_FleckObstInstance = new FleckMayonnaise_FleckObstBitField(_rawData.SubArray(19, 1));
                    HasErrors = HasErrors || FleckMayonnaise_FleckObstInstance.HasErrors;
                    FleckOelSchmiere_FleckRotweinInstance =
                        new FleckOelSchmiere_FleckRotweinBitField(_rawData.SubArray(20, 1));
                    HasErrors = HasErrors || FleckOelSchmiere_FleckRotweinInstance.HasErrors;
                    FleckSandErde_FleckSchokoladeInstance = new FleckSandErde_FleckSchokoladeBitField(_rawData.SubArray(21, 1));
                    HasErrors = HasErrors || FleckSandErde_FleckSchokoladeInstance.HasErrors;
                    FleckSchweiss_FleckTeeInstance = new FleckSchweiss_FleckTeeBitField(_rawData.SubArray(22, 1));
                    HasErrors = HasErrors || FleckSchweiss_FleckTeeInstance.HasErrors;
                    FleckUrin_Fleck23Instance = new FleckUrin_Fleck23BitField(_rawData.SubArray(23, 1));
                    HasErrors = HasErrors || FleckUrin_Fleck23Instance.HasErrors;
                    Fleck24_StartvorwahlInstance = new Fleck24_StartvorwahlBitField(_rawData.SubArray(24, 1));
                    HasErrors = HasErrors || Fleck24_StartvorwahlInstance.HasErrors;
                    // Byte 25 is the final slot and carries MultiArtikel and Reserve.
                    MultiArtikel_ReserveInstance = new MultiArtikel_ReserveBitField(_rawData.SubArray(25, 1));
                    HasErrors = HasErrors || MultiArtikel_ReserveInstance.HasErrors;
                }

                /// <summary>
                /// Runs the same 26 constructions as the offset variant; when a byte is added, both
                /// lists need the new entry.
                /// </summary>
                public UnterstuetzteParameter(byte[] databytes) : base(databytes, false)
                {
                    Typ_ProgrammIDInstance = new Typ_ProgrammIDBitField(_rawData.SubArray(0, 1));
                    HasErrors = HasErrors || Typ_ProgrammIDInstance.HasErrors;
                    Temperatur_DrehzahlInstance = new Temperatur_DrehzahlBitField(_rawData.SubArray(1, 1));
                    HasErrors = HasErrors || Temperatur_DrehzahlInstance.HasErrors;
                    Verschmutzungsgrad_KapseldosierungInstance =
                        new Verschmutzungsgrad_KapseldosierungBitField(_rawData.SubArray(2, 1));
                    HasErrors = HasErrors || Verschmutzungsgrad_KapseldosierungInstance.HasErrors;
                    AutoDosBehaelter1_AutoDosBehaelter2Instance =
                        new AutoDosBehaelter1_AutoDosBehaelter2BitField(_rawData.SubArray(3, 1));
                    HasErrors = HasErrors || AutoDosBehaelter1_AutoDosBehaelter2Instance.HasErrors;
                    Mastercare_FavoritenNrInstance = new Mastercare_FavoritenNrBitField(_rawData.SubArray(4, 1));
                    HasErrors = HasErrors || Mastercare_FavoritenNrInstance.HasErrors;
                    ExtraEinweichen_ExtraVorwaescheInstance =
                        new ExtraEinweichen_ExtraVorwaescheBitField(_rawData.SubArray(5, 1));
                    HasErrors = HasErrors || ExtraEinweichen_ExtraVorwaescheInstance.HasErrors;
                    ExtraKurz_ExtraWasserPlusInstance = new ExtraKurz_ExtraWasserPlusBitField(_rawData.SubArray(6, 1));
                    HasErrors = HasErrors || ExtraKurz_ExtraWasserPlusInstance.HasErrors;
                    ExtraSpuelStop_ExtraIntensivInstance =
                        new ExtraSpuelStop_ExtraIntensivBitField(_rawData.SubArray(7, 1));
                    HasErrors = HasErrors || ExtraSpuelStop_ExtraIntensivInstance.HasErrors;
                    ExtraSpuelenPlus_ExtraStaerkeStopInstance =
                        new ExtraSpuelenPlus_ExtraStaerkeStopBitField(_rawData.SubArray(8, 1));
                    HasErrors = HasErrors || ExtraSpuelenPlus_ExtraStaerkeStopInstance.HasErrors;
                    ExtraKeineSeife_ExtraExtraLeiseInstance =
                        new ExtraKeineSeife_ExtraExtraLeiseBitField(_rawData.SubArray(9, 1));
                    HasErrors = HasErrors || ExtraKeineSeife_ExtraExtraLeiseInstance.HasErrors;
                    ExtraSchonen_ExtraDampfglaettenInstance =
                        new ExtraSchonen_ExtraDampfglaettenBitField(_rawData.SubArray(10, 1));
                    HasErrors = HasErrors || ExtraSchonen_ExtraDampfglaettenInstance.HasErrors;
                    ExtraEco_Extra13Instance = new ExtraEco_Extra13BitField(_rawData.SubArray(11, 1));
                    HasErrors = HasErrors || ExtraEco_Extra13Instance.HasErrors;
                    FleckBlut_FleckColaInstance = new FleckBlut_FleckColaBitField(_rawData.SubArray(12, 1));
                    HasErrors = HasErrors || FleckBlut_FleckColaInstance.HasErrors;
                    FleckEi_FleckFettInstance = new FleckEi_FleckFettBitField(_rawData.SubArray(13, 1));
                    HasErrors = HasErrors || FleckEi_FleckFettInstance.HasErrors;
                    FleckFleckenUniversal_FleckFruchtGemueseSaftInstance =
                        new FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(_rawData.SubArray(14, 1));
                    HasErrors = HasErrors || FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.HasErrors;
                    FleckGemuese_FleckGrasInstance = new FleckGemuese_FleckGrasBitField(_rawData.SubArray(15, 1));
                    HasErrors = HasErrors || FleckGemuese_FleckGrasInstance.HasErrors;
                    FleckKaffee_FleckKakaoInstance = new FleckKaffee_FleckKakaoBitField(_rawData.SubArray(16, 1));
                    HasErrors = HasErrors || FleckKaffee_FleckKakaoInstance.HasErrors;
                    FleckKetchup_FleckKragenschmutzInstance =
                        new FleckKetchup_FleckKragenschmutzBitField(_rawData.SubArray(17, 1));
                    HasErrors = HasErrors || FleckKetchup_FleckKragenschmutzInstance.HasErrors;
                    FleckLippenstift_FleckMakeupInstance = new FleckLippenstift_FleckMakeupBitField(_rawData.SubArray(18, 1));
                    HasErrors = HasErrors || FleckLippenstift_FleckMakeupInstance.HasErrors;
                    FleckMayonnaise_FleckObstInstance = new FleckMayonnaise_FleckObstBitField(_rawData.SubArray(19, 1));
                    HasErrors = HasErrors || FleckMayonnaise_FleckObstInstance.HasErrors;
                    FleckOelSchmiere_FleckRotweinInstance =
                        new FleckOelSchmiere_FleckRotweinBitField(_rawData.SubArray(20, 1));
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
                /// One property for each byte's bit field. They are assigned only in the
                /// constructors, and a value a caller sets later does not change HasErrors.
                /// </summary>
                public Typ_ProgrammIDBitField Typ_ProgrammIDInstance { get; set; }

                public Temperatur_DrehzahlBitField Temperatur_DrehzahlInstance { get; set; }

                public Verschmutzungsgrad_KapseldosierungBitField Verschmutzungsgrad_KapseldosierungInstance { get; set;

                }

                public AutoDosBehaelter1_AutoDosBehaelter2BitField AutoDosBehaelter1_AutoDosBehaelter2Instance { get;
                    set; }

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

                public FleckFleckenUniversal_FleckFruchtGemueseSaftBitField
                    FleckFleckenUniversal_FleckFruchtGemueseSaftInstance
                {
                    get;
                    set;
                }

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
                /// Pattern shared by all 26 one-byte fields: one TransformToBits call, then two
                /// WA_MaskeUnterstuetztEnum reads. Positions 4–7 give the first-named parameter and
                /// positions 0–3 the second.
                /// </summary>
                public class Typ_ProgrammIDBitField : BaseDopObject
                {
                    public Typ_ProgrammIDBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// GetBits(4, 4) returns a 4-bit value, so the enum cast receives a number from
                    /// 0 to 15. Numbers outside the named members pass through unchanged.
                    /// </summary>
                    public Enumerations.WA_MaskeUnterstuetztEnum Typ =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    /// <summary>
                    /// Positions 0–3 do not overlap positions 4–7, so the two values in a byte are
                    /// independent of each other.
                    /// </summary>
                    public Enumerations.WA_MaskeUnterstuetztEnum ProgrammID =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class Temperatur_DrehzahlBitField : BaseDopObject
                {
                    public Temperatur_DrehzahlBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Same split as the first byte: Temperatur comes from positions 4–7 and
                    /// Drehzahl from 0–3.
                    /// </summary>
                    public Enumerations.WA_MaskeUnterstuetztEnum Temperatur =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum Drehzahl =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class Verschmutzungsgrad_KapseldosierungBitField : BaseDopObject
                {
                    public Verschmutzungsgrad_KapseldosierungBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum Verschmutzungsgrad =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum Kapseldosierung =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class AutoDosBehaelter1_AutoDosBehaelter2BitField : BaseDopObject
                {
                    public AutoDosBehaelter1_AutoDosBehaelter2BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum AutoDosBehaelter1 =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum AutoDosBehaelter2 =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class Mastercare_FavoritenNrBitField : BaseDopObject
                {
                    public Mastercare_FavoritenNrBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum Mastercare =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FavoritenNr =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraEinweichen_ExtraVorwaescheBitField : BaseDopObject
                {
                    public ExtraEinweichen_ExtraVorwaescheBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraEinweichen =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraVorwaesche =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraKurz_ExtraWasserPlusBitField : BaseDopObject
                {
                    public ExtraKurz_ExtraWasserPlusBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraKurz =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraWasserPlus =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraSpuelStop_ExtraIntensivBitField : BaseDopObject
                {
                    public ExtraSpuelStop_ExtraIntensivBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraSpuelStop =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraIntensiv =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraSpuelenPlus_ExtraStaerkeStopBitField : BaseDopObject
                {
                    public ExtraSpuelenPlus_ExtraStaerkeStopBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraSpuelenPlus =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraStaerkeStop =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraKeineSeife_ExtraExtraLeiseBitField : BaseDopObject
                {
                    public ExtraKeineSeife_ExtraExtraLeiseBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraKeineSeife =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraExtraLeise =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraSchonen_ExtraDampfglaettenBitField : BaseDopObject
                {
                    public ExtraSchonen_ExtraDampfglaettenBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraSchonen =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraDampfglaetten =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class ExtraEco_Extra13BitField : BaseDopObject
                {
                    public ExtraEco_Extra13BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum ExtraEco =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum Extra13 =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckBlut_FleckColaBitField : BaseDopObject
                {
                    public FleckBlut_FleckColaBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckBlut =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckCola =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckEi_FleckFettBitField : BaseDopObject
                {
                    public FleckEi_FleckFettBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckEi =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckFett =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckFleckenUniversal_FleckFruchtGemueseSaftBitField : BaseDopObject
                {
                    public FleckFleckenUniversal_FleckFruchtGemueseSaftBitField(byte[] hexString) : base(hexString,
                        false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckFleckenUniversal =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckFruchtGemueseSaft =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckGemuese_FleckGrasBitField : BaseDopObject
                {
                    public FleckGemuese_FleckGrasBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckGemuese =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckGras =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckKaffee_FleckKakaoBitField : BaseDopObject
                {
                    public FleckKaffee_FleckKakaoBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckKaffee =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckKakao =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckKetchup_FleckKragenschmutzBitField : BaseDopObject
                {
                    public FleckKetchup_FleckKragenschmutzBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckKetchup =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckKragenschmutz =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckLippenstift_FleckMakeupBitField : BaseDopObject
                {
                    public FleckLippenstift_FleckMakeupBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckLippenstift =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckMakeup =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckMayonnaise_FleckObstBitField : BaseDopObject
                {
                    public FleckMayonnaise_FleckObstBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckMayonnaise =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckObst =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckOelSchmiere_FleckRotweinBitField : BaseDopObject
                {
                    public FleckOelSchmiere_FleckRotweinBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckOelSchmiere =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckRotwein =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckSandErde_FleckSchokoladeBitField : BaseDopObject
                {
                    public FleckSandErde_FleckSchokoladeBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckSandErde =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckSchokolade =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckSchweiss_FleckTeeBitField : BaseDopObject
                {
                    public FleckSchweiss_FleckTeeBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckSchweiss =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckTee =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class FleckUrin_Fleck23BitField : BaseDopObject
                {
                    public FleckUrin_Fleck23BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum FleckUrin =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum Fleck23 =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class Fleck24_StartvorwahlBitField : BaseDopObject
                {
                    public Fleck24_StartvorwahlBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum Fleck24 =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    public Enumerations.WA_MaskeUnterstuetztEnum Startvorwahl =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }

                public class MultiArtikel_ReserveBitField : BaseDopObject
                {
                    public MultiArtikel_ReserveBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public Enumerations.WA_MaskeUnterstuetztEnum MultiArtikel =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(4, 4);

                    /// <summary>
                    /// Reserve is still typed WA_MaskeUnterstuetztEnum and is read like the other
                    /// nibbles.
                    /// </summary>
                    public Enumerations.WA_MaskeUnterstuetztEnum Reserve =>
                        (Enumerations.WA_MaskeUnterstuetztEnum)GetBits(0, 4);
                }
            }

            /// <summary>
            /// Section of 31 bytes at parent offset 51. It holds five count bytes at 0–4, a
            /// temperature flag word at 5–8, a speed flag word at 9–12, and three lists of one byte
            /// per entry at 13–17, 18–22 and 23–30. Only the two flag words are built in the
            /// constructor; the counts and lists are decoded each time their properties are read.
            /// </summary>
            public class MoeglicheParameter : BaseDopObject
            {
                public MoeglicheParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset,
                    length)
                {
                    // The Temperatur word starts right after the five count bytes (0–4).
                    Temperatur_BitFieldInstance = new Temperatur_BitFieldBitField(_rawData.SubArray(5, 4));
                    HasErrors = HasErrors || Temperatur_BitFieldInstance.HasErrors;
                    // The Drehzahl word follows at 9, so the lists can begin at 9 + 4 = 13.
                    Drehzahl_BitFieldInstance = new Drehzahl_BitFieldBitField(_rawData.SubArray(9, 4));
                    HasErrors = HasErrors || Drehzahl_BitFieldInstance.HasErrors;
                }

                public MoeglicheParameter(byte[] databytes) : base(databytes, false)
                {
                    Temperatur_BitFieldInstance = new Temperatur_BitFieldBitField(_rawData.SubArray(5, 4));
                    HasErrors = HasErrors || Temperatur_BitFieldInstance.HasErrors;
                    Drehzahl_BitFieldInstance = new Drehzahl_BitFieldBitField(_rawData.SubArray(9, 4));
                    HasErrors = HasErrors || Drehzahl_BitFieldInstance.HasErrors;
                }

                /// <summary>
                /// Assigned only by the constructors; replacing either word later does not update
                /// HasErrors.
                /// </summary>
                public Temperatur_BitFieldBitField Temperatur_BitFieldInstance { get; set; }

                public Drehzahl_BitFieldBitField Drehzahl_BitFieldInstance { get; set; }

                /// <summary>
                /// Nineteen one-bit flags at positions 0–18 and a 13-bit Reserve, since 19 + 13 =
                /// 32. The properties return a plain int from GetBits, not an enum.
                /// </summary>
                public class Temperatur_BitFieldBitField : BaseDopObject
                {
                    public Temperatur_BitFieldBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Kalt is position 0. C20 through C95 take the positions that follow, with
                    /// ECO40 between C35 and C40 at 5 and ECO60 between C55 and C60 at 10.
                    /// </summary>
                    public int Kalt => GetBits(0, 1);

                    public int C20 => GetBits(1, 1);

                    public int C25 => GetBits(2, 1);

                    public int C30 => GetBits(3, 1);

                    public int C35 => GetBits(4, 1);

                    public int ECO40 => GetBits(5, 1);

                    public int C40 => GetBits(6, 1);

                    public int C45 => GetBits(7, 1);

                    public int C50 => GetBits(8, 1);

                    public int C55 => GetBits(9, 1);

                    public int ECO60 => GetBits(10, 1);

                    public int C60 => GetBits(11, 1);

                    public int C65 => GetBits(12, 1);

                    public int C70 => GetBits(13, 1);

                    public int C75 => GetBits(14, 1);

                    public int C80 => GetBits(15, 1);

                    public int C85 => GetBits(16, 1);

                    public int C90 => GetBits(17, 1);

                    public int C95 => GetBits(18, 1);

                    /// <summary>
                    /// Reserve covers positions 19–31.
                    /// </summary>
                    public int Reserve => GetBits(19, 13);
                }

                /// <summary>
                /// Eighteen one-bit flags: D0 at position 0, then D400 through D2000 in steps of
                /// 100 at positions 1–17. For D1200, for example, the step count is (1200 − 300) /
                /// 100 = 9, and 9 is its position. A 14-bit Reserve fills positions 18–31.
                /// </summary>
                public class Drehzahl_BitFieldBitField : BaseDopObject
                {
                    public Drehzahl_BitFieldBitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public int D0 => GetBits(0, 1);

                    public int D400 => GetBits(1, 1);

                    public int D500 => GetBits(2, 1);

                    public int D600 => GetBits(3, 1);

                    public int D700 => GetBits(4, 1);

                    public int D800 => GetBits(5, 1);

                    public int D900 => GetBits(6, 1);

                    public int D1000 => GetBits(7, 1);

                    public int D1100 => GetBits(8, 1);

                    public int D1200 => GetBits(9, 1);

                    public int D1300 => GetBits(10, 1);

                    public int D1400 => GetBits(11, 1);

                    public int D1500 => GetBits(12, 1);

                    public int D1600 => GetBits(13, 1);

                    public int D1700 => GetBits(14, 1);

                    public int D1800 => GetBits(15, 1);

                    public int D1900 => GetBits(16, 1);

                    public int D2000 => GetBits(17, 1);

                    /// <summary>
                    /// 18 + 14 = 32, so the Reserve ends at the last bit of the word.
                    /// </summary>
                    public int Reserve => GetBits(18, 14);
                }

                /// <summary>
                /// Five GetU8 reads at bytes 0–4, typed as short. Nothing here uses them to size
                /// the lists below, which are cut from fixed-size slices whatever the counts say.
                /// </summary>
                public short TemperaturAnzahlField => GetU8(0);

                public short DrehzahlAnzahlField => GetU8(1);

                public short VerschmutzungsgradAnzahlField => GetU8(2);

                public short KapseldosierungAnzahlField => GetU8(3);

                public short MastercareAnzahlField => GetU8(4);

                /// <summary>
                /// A new DopArray and a new list are built on each read, so a caller that reads
                /// this in a loop should keep the result. The slice is bytes 13–17, five bytes, and
                /// the arguments 1 and 5 match five one-byte entries.
                /// </summary>
                public List<Enumerations.WA_VerschmutzungsgradEnum> VerschmutzungsgradField => new DopArray<
                    Enumerations.WA_VerschmutzungsgradEnum>(
                    _rawData.SubArray(13, 5), 1, 5).GetConverted();

                /// <summary>
                /// Bytes 18–22, five one-byte entries, each converted to WA_KapseldosierungEnum.
                /// </summary>
                public List<Enumerations.WA_KapseldosierungEnum> KapseldosierungField => new DopArray<
                    Enumerations.WA_KapseldosierungEnum>(
                    _rawData.SubArray(18, 5), 1, 5).GetConverted();

                /// <summary>
                /// Bytes 23–30, eight one-byte entries; 23 + 8 = 31, the section length the parent
                /// passes.
                /// </summary>
                public List<Enumerations.WA_MastercareEnum> MastercareField => new DopArray<
                    Enumerations.WA_MastercareEnum>(
                    _rawData.SubArray(23, 8), 1, 8).GetConverted();
            }

            /// <summary>
            /// Section of 28 bytes at parent offset 82. The scalars run from Restzeit at 0 to
            /// AutoDosPflegeablaufSpuelen at 23, in mixed widths of 8, 16 and 32 bits. A 4-byte
            /// validity word at 24–27 is the only part the constructor decodes in advance.
            /// </summary>
            public class Attribute : BaseDopObject
            {
                public Attribute(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // The word starts at 24, right after the last scalar byte at 23; 24 + 4 = 28.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(24, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                public Attribute(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(24, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                /// <summary>
                /// Three one-bit validity flags at positions 0–2, named for Beladungsanzeige,
                /// Dosierungempfehlung and EcoFeedback, and a 29-bit Reserve, since 3 + 29 = 32.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// The three flags return plain ints from one-bit GetBits reads, not enums.
                    /// </summary>
                    public int BELADUNGSANZEIGE_GUELTIG => GetBits(0, 1);

                    public int DOSIERUNGEMPFEHLUNG_GUELTIG => GetBits(1, 1);

                    public int ECO_FEEDBACK_GUELTIG => GetBits(2, 1);

                    public int Reserve => GetBits(3, 29);
                }

                /// <summary>
                /// Assigned only by the constructors; replacing it later leaves HasErrors
                /// unchanged.
                /// </summary>
                public BitField0BitField BitField0Instance { get; set; }

                /// <summary>
                /// Restzeit (0–1) and Startvorwahlzeit (2–3) are 16-bit reads returned as ushort,
                /// so each ranges from 0 to 65535.
                /// </summary>
                public ushort RestzeitField => GetU16(0);

                public ushort StartvorwahlzeitField => GetU16(2);

                /// <summary>
                /// Bytes 4, 5 and 6 are single bytes. Beladungsanzeige and MaxBeladungTyp are cast
                /// to enums, while Dosierungempfehlung is returned as a number.
                /// </summary>
                public Enumerations.WA_BeladungsanzeigeEnum BeladungsanzeigeField =>
                    (Enumerations.WA_BeladungsanzeigeEnum)GetU8(4);

                public short DosierungempfehlungField => GetU8(5);

                public Enumerations.WA_MaxBeladungAnzeigeTypEnum MaxBeladungTypField =>
                    (Enumerations.WA_MaxBeladungAnzeigeTypEnum)GetU8(6);

                /// <summary>
                /// MaxBeladungWert spans bytes 7–8, so the EcoFeedback values start at 9.
                /// </summary>
                public ushort MaxBeladungWertField => GetU16(7);

                /// <summary>
                /// The Prognostizierter values take one byte each (9 and 10), the Aktueller values
                /// two bytes each (11–12 and 13–14), and the Kumulierter values four bytes each
                /// (15–18 and 19–22).
                /// </summary>
                public short EcoFeedbackPrognostizierterEnergieverbrauchField => GetU8(9);

                public short EcoFeedbackPrognostizierterWasserverbrauchField => GetU8(10);

                public ushort EcoFeedbackAktuellerEnergieverbrauchField => GetU16(11);

                public ushort EcoFeedbackAktuellerWasserverbrauchField => GetU16(13);

                /// <summary>
                /// The uint return keeps the full 32-bit range. 15 + 4 = 19 is where the water
                /// total starts.
                /// </summary>
                public uint EcoFeedbackKumulierterEnergieverbrauchField => GetU32(15);

                public uint EcoFeedbackKumulierterWasserverbrauchField => GetU32(19);

                /// <summary>
                /// Byte 23, the last scalar before the validity word at 24.
                /// </summary>
                public short AutoDosPflegeablaufSpuelenField => GetU8(23);
            }

            /// <summary>
            /// Section of 4 bytes at parent offset 110, a single flag word. Five operations (Start,
            /// Stop, Abbruch, Startvorwahl, Waeschenachlegen) each take four consecutive bits, in
            /// the order Schreibbar, Lesbar, Sichtbar, Unterstuetzt.
            /// </summary>
            public class Bedienanforderungen : BaseDopObject
            {
                public Bedienanforderungen(byte[] databytes, int offset, int length) : base(databytes, false, offset,
                    length)
                {
                    // The word is the whole section, so the slice starts at 0 and is 4 bytes long.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                public Bedienanforderungen(byte[] databytes) : base(databytes, false)
                {
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                }

                /// <summary>
                /// Operation n, counting from 0, takes positions 4n to 4n + 3. Startvorwahl is n =
                /// 3 and gets 12–15; Waeschenachlegen is n = 4 and gets 16–19. The Reserve holds
                /// the remaining 12 bits, 20–31.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Start takes positions 0–3, Stop 4–7 and Abbruch 8–11, each in the same
                    /// four-attribute order.
                    /// </summary>
                    public int StartSchreibbar => GetBits(0, 1);

                    public int StartLesbar => GetBits(1, 1);

                    public int StartSichtbar => GetBits(2, 1);

                    public int StartUnterstuetzt => GetBits(3, 1);

                    public int StopSchreibbar => GetBits(4, 1);

                    public int StopLesbar => GetBits(5, 1);

                    public int StopSichtbar => GetBits(6, 1);

                    public int StopUnterstuetzt => GetBits(7, 1);

                    public int AbbruchSchreibbar => GetBits(8, 1);

                    public int AbbruchLesbar => GetBits(9, 1);

                    public int AbbruchSichtbar => GetBits(10, 1);

                    public int AbbruchUnterstuetzt => GetBits(11, 1);

                    public int StartvorwahlSchreibbar => GetBits(12, 1);

                    public int StartvorwahlLesbar => GetBits(13, 1);

                    public int StartvorwahlSichtbar => GetBits(14, 1);

                    public int StartvorwahlUnterstuetzt => GetBits(15, 1);

                    public int WaeschenachlegenSchreibbar => GetBits(16, 1);

                    public int WaeschenachlegenLesbar => GetBits(17, 1);

                    public int WaeschenachlegenSichtbar => GetBits(18, 1);

                    public int WaeschenachlegenUnterstuetzt => GetBits(19, 1);

                    /// <summary>
                    /// 20 + 12 = 32, so the Reserve ends at the last bit of the word.
                    /// </summary>
                    public int Reserve => GetBits(20, 12);
                }

                public BitField0BitField BitField0Instance { get; set; }
            }

            /// <summary>
            /// Hint section with the SLT suffix, 8 bytes at parent offset 114, made of two flag
            /// words at 0–3 and 4–7. The first maps named hints to single bits typed
            /// AktivInaktivEnum; the second is read only as one Reserve value.
            /// </summary>
            public class HinweiseSLT : BaseDopObject
            {
                public HinweiseSLT(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // First word at section bytes 0–3.
                    BitField0Instance = new BitField0BitField(_rawData.SubArray(0, 4));
                    HasErrors = HasErrors || BitField0Instance.HasErrors;
                    // Second word at 4–7; 4 + 4 = 8, the length the parent passes.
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

                /// <summary>
                /// Position 0 and positions 5–26 carry named hints. Positions 1–4 have no property,
                /// so this type does not expose them, and positions 27–31 form the 5-bit reserviert
                /// value.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// Each hint is GetBits(position, 1) cast to AktivInaktivEnum. The cast does
                    /// not check that 0 or 1 is a defined member.
                    /// </summary>
                    public Enumerations.AktivInaktivEnum BitteTuerschliessen =>
                        (Enumerations.AktivInaktivEnum)GetBits(0, 1);

                    /// <summary>
                    /// The named hints skip from position 0 to position 5 here.
                    /// </summary>
                    public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglich =>
                        (Enumerations.AktivInaktivEnum)GetBits(5, 1);

                    public Enumerations.AktivInaktivEnum AutoDosBehaelter1fuellenWaschergebnisKontrollieren =>
                        (Enumerations.AktivInaktivEnum)GetBits(6, 1);

                    public Enumerations.AktivInaktivEnum AutoDosBehaelter1fuellen =>
                        (Enumerations.AktivInaktivEnum)GetBits(7, 1);

                    public Enumerations.AktivInaktivEnum AutoDosBehaelter2fuellenWaschergebnisKontrollieren =>
                        (Enumerations.AktivInaktivEnum)GetBits(8, 1);

                    public Enumerations.AktivInaktivEnum AutoDosBehaelter2fuellen =>
                        (Enumerations.AktivInaktivEnum)GetBits(9, 1);

                    public Enumerations.AktivInaktivEnum AutoDosWaschmittelartDosiermengeaendern =>
                        (Enumerations.AktivInaktivEnum)GetBits(10, 1);

                    public Enumerations.AktivInaktivEnum Transportsicherung =>
                        (Enumerations.AktivInaktivEnum)GetBits(11, 1);

                    public Enumerations.AktivInaktivEnum HygieneInfo => (Enumerations.AktivInaktivEnum)GetBits(12, 1);

                    public Enumerations.AktivInaktivEnum Warmwasserzulaufpruefen =>
                        (Enumerations.AktivInaktivEnum)GetBits(13, 1);

                    public Enumerations.AktivInaktivEnum Dosierungpruefen =>
                        (Enumerations.AktivInaktivEnum)GetBits(14, 1);

                    public Enumerations.AktivInaktivEnum Wasserhahngeschlossen =>
                        (Enumerations.AktivInaktivEnum)GetBits(15, 1);

                    public Enumerations.AktivInaktivEnum Geraetundicht => (Enumerations.AktivInaktivEnum)GetBits(16, 1);

                    public Enumerations.AktivInaktivEnum Tueroeffnennichtmoeglich =>
                        (Enumerations.AktivInaktivEnum)GetBits(17, 1);

                    public Enumerations.AktivInaktivEnum TuerschliessenundStartdruecken =>
                        (Enumerations.AktivInaktivEnum)GetBits(18, 1);

                    /// <summary>
                    /// Positions 19 and 20 split the AutoDos hint by Behaelter, alongside the
                    /// combined one at 5.
                    /// </summary>
                    public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglichBehaelter1 =>
                        (Enumerations.AktivInaktivEnum)GetBits(19, 1);

                    public Enumerations.AktivInaktivEnum AutoDosnurnochwenigeWaschgaengemoeglichBehaelter2 =>
                        (Enumerations.AktivInaktivEnum)GetBits(20, 1);

                    public Enumerations.AktivInaktivEnum F20Heizungsfehler =>
                        (Enumerations.AktivInaktivEnum)GetBits(21, 1);

                    public Enumerations.AktivInaktivEnum F37Waschautomatausrichten =>
                        (Enumerations.AktivInaktivEnum)GetBits(22, 1);

                    public Enumerations.AktivInaktivEnum F69UmflutungPumpereinigen =>
                        (Enumerations.AktivInaktivEnum)GetBits(23, 1);

                    public Enumerations.AktivInaktivEnum AutoDosunterdosiertWaschergebnisKontrollieren =>
                        (Enumerations.AktivInaktivEnum)GetBits(24, 1);

                    public Enumerations.AktivInaktivEnum KapselEntnehmen => (Enumerations.AktivInaktivEnum)GetBits(25, 1);

                    public Enumerations.AktivInaktivEnum Beladungpruefen => (Enumerations.AktivInaktivEnum)GetBits(26, 1);

                    /// <summary>
                    /// Five bits cast to AktivInaktivEnum, so this value can be anything from 0 to
                    /// 31, not just one flag.
                    /// </summary>
                    public Enumerations.AktivInaktivEnum reserviert => (Enumerations.AktivInaktivEnum)GetBits(27, 5);
                }

                /// <summary>
                /// The second SLT word, read whole as a single Reserve value.
                /// </summary>
                public class BitField1BitField : BaseDopObject
                {
                    public BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    /// <summary>
                    /// GetBits(0, 32) covers positions 0–31 in one call.
                    /// </summary>
                    public int Reserve => GetBits(0, 32);
                }

                public BitField0BitField BitField0Instance { get; set; }

                public BitField1BitField BitField1Instance { get; set; }
            }

            /// <summary>
            /// Hint section with the BAE suffix, 8 bytes at parent offset 122, split into two
            /// 4-byte words like HinweiseSLT. Its first word returns plain ints for 21 one-bit
            /// hints at positions 0–20 and an 11-bit Reserve at 21–31.
            /// </summary>
            public class HinweiseBAE : BaseDopObject
            {
                public HinweiseBAE(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
                {
                    // The two slices, 0–3 and 4–7, are the same as in HinweiseSLT; only the
                    // meaning of the bits differs.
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

                /// <summary>
                /// 21 + 11 = 32, and no position is left without a property, unlike in the SLT
                /// word.
                /// </summary>
                public class BitField0BitField : BaseDopObject
                {
                    public BitField0BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public int TUER_GEOEFFNET => GetBits(0, 1);

                    public int BEHAELTER_1_2_FUELLEN => GetBits(1, 1);

                    public int MASTERCARE_SPUELSTOP_AKTIVIERT => GetBits(2, 1);

                    public int FAVO_KAPSEL_ADD_NUTZEN => GetBits(3, 1);

                    public int FAVO_KAPSEL_PFL_NUTZEN => GetBits(4, 1);

                    public int FAVO_KAPSEL_WA_NUTZEN => GetBits(5, 1);

                    public int FLECKEN_SALZ => GetBits(6, 1);

                    public int FLECKEN_VORBEHANDLUNG => GetBits(7, 1);

                    public int FLECKEN_VORWAESCHE => GetBits(8, 1);

                    public int FLECKEN_VORWAESCHE_MIT_SALZ => GetBits(9, 1);

                    public int PROGRAMM_MIT_VORWAESCHE => GetBits(10, 1);

                    public int SPUELSTOP_AKTIVIERT => GetBits(11, 1);

                    public int BEDIENUNG_GESPERRT => GetBits(12, 1);

                    public int WESCHE_ENTNEHMEN => GetBits(13, 1);

                    public int WAESCHE_NACHLEGEN_TUER_SCHLIESSEN => GetBits(14, 1);

                    public int WASCHMITTEL_UNGEEIGNET => GetBits(15, 1);

                    public int DAMPF_DREH_OPTIMIERT => GetBits(16, 1);

                    public int DAMPF_OPT_DREH_VERLASSEN => GetBits(17, 1);

                    public int DAMPF_DREH_ZURUECKGESETZT => GetBits(18, 1);

                    /// <summary>
                    /// Positions 19 and 20 report the two AutoDos Behaelter separately.
                    /// </summary>
                    public int AutoDosBehaelter_1_Gesteckt => GetBits(19, 1);

                    public int AutoDosBehaelter_2_Gesteckt => GetBits(20, 1);

                    public int Reserve => GetBits(21, 11);
                }

                /// <summary>
                /// Second BAE word, read whole as a single 32-bit Reserve value.
                /// </summary>
                public class BitField1BitField : BaseDopObject
                {
                    public BitField1BitField(byte[] hexString) : base(hexString, false)
                    {
                        _bits = TransformToBits(hexString, true);
                    }

                    public int Reserve => GetBits(0, 32);
                }

                public BitField0BitField BitField0Instance { get; set; }

                public BitField1BitField BitField1Instance { get; set; }
            }

            /// <summary>
            /// Section of 2 bytes at parent offset 130. It has no bit fields, so both constructors
            /// only make the base call.
            /// </summary>
            public class Waschmittelempfehlungen : BaseDopObject
            {
                public Waschmittelempfehlungen(byte[] databytes, int offset, int length) : base(databytes, false,
                    offset, length)
                {
                }


                public Waschmittelempfehlungen(byte[] databytes) : base(databytes, false)
                {
                }

                /// <summary>
                /// Byte 0 for Behaelter1 and byte 1 for Behaelter2, each returned as a number
                /// rather than an enum.
                /// </summary>
                public short Behaelter1Field => GetU8(0);

                public short Behaelter2Field => GetU8(1);
            }

            /// <summary>
            /// The final 4 bytes, at parent offset 132. Since it ends at 136, this section fixes
            /// the full length of the block.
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
                /// A single 32-bit read cast to WA_ParamResultEnum; an unnamed value passes through
                /// as its number.
                /// </summary>
                public Enumerations.WA_ParamResultEnum ParamResultField => (Enumerations.WA_ParamResultEnum)GetU32(0);
            }

            /// <summary>
            /// Writable counterpart of AktiveParameter. Scalar properties write into a 29-byte
            /// _rawData at the same offsets 0–16. The two extra-flag words are not stored in that
            /// buffer; they live in separate writable bit-field objects. Use: construct it empty or
            /// from a preset, set the properties and flags, then call GenerateRequestBytes, which
            /// joins the scalar bytes and both words into one hex string.
            /// </summary>
            public class SettingsWriteObject : BaseDopObject
            {
                /// <summary>
                /// Starts from 29 zero bytes, so each scalar that has not been set reads as 0. Both
                /// flag objects start with all bits at 0.
                /// </summary>
                public SettingsWriteObject() : base(new byte[29], false)
                {
                    Extras_BitField0 = new Extras_BitField0WriteableBitField();
                    Extras_BitField1 = new Extras_BitField1WriteableBitField();
                }

                /// <summary>
                /// The preset goes through PadRight(29, 0) to reach the 29-byte size, so offsets up
                /// to 16 have bytes behind them even for a short preset. The flag objects are still
                /// built empty, so any flag bits in the preset's bytes 17 onward are not carried
                /// into them.
                /// </summary>
                public SettingsWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(29, 0), false)
                {
                    Extras_BitField0 = new Extras_BitField0WriteableBitField();
                    Extras_BitField1 = new Extras_BitField1WriteableBitField();
                }

                /// <summary>
                /// Returns the _rawData reference itself. Each setter reassigns _rawData to what
                /// SetU8, SetU16 or SetU32 returns, so fetch the buffer after the last set. The
                /// extra flags are not in it.
                /// </summary>
                public byte[] GetCurrentData()
                {
                    return _rawData;
                }

                /// <summary>
                /// Writable 32-bit flag word with the same positions as Extras_BitField0BitField.
                /// Getters read _bits, setters store what SetBits returns in _rawData, and ToString
                /// turns _bits into the hex that GenerateRequestBytes appends.
                /// </summary>
                public class Extras_BitField0WriteableBitField : BaseDopObject
                {
                    /// <summary>
                    /// Both the base buffer and _bits start from an empty array padded to 4 zero
                    /// bytes, so all 32 flags start at 0.
                    /// </summary>
                    public Extras_BitField0WriteableBitField() : base(new byte[] { }.PadLeft(4, 0), false)
                    {
                        _bits = TransformToBits(new byte[] { }.PadLeft(4, 0), true);
                    }

                    /// <summary>
                    /// Each flag is an int passed to SetBits(position, 1, value). What happens to
                    /// values other than 0 and 1 depends on how SetBits handles a width of one bit.
                    /// </summary>
                    public int ExtraEinweichen
                    {
                        get => GetBits(0, 1);
                        // The setter assigns SetBits' return value to _rawData, so the change
                        // depends on that assignment.
                        set { _rawData = SetBits(0, 1, value); }
                    }

                    public int ExtraVorwaesche
                    {
                        get => GetBits(1, 1);
                        set { _rawData = SetBits(1, 1, value); }
                    }

                    public int ExtraKurz
                    {
                        get => GetBits(2, 1);
                        set { _rawData = SetBits(2, 1, value); }
                    }

                    public int ExtraWasserplus
                    {
                        get => GetBits(3, 1);
                        set { _rawData = SetBits(3, 1, value); }
                    }

                    public int ExtraSpuelstop
                    {
                        get => GetBits(4, 1);
                        set { _rawData = SetBits(4, 1, value); }
                    }

                    public int ExtraIntensiv
                    {
                        get => GetBits(5, 1);
                        set { _rawData = SetBits(5, 1, value); }
                    }

                    public int ExtraSpuelenplus
                    {
                        get => GetBits(6, 1);
                        set { _rawData = SetBits(6, 1, value); }
                    }

                    public int ExtraStaerkeStop
                    {
                        get => GetBits(7, 1);
                        set { _rawData = SetBits(7, 1, value); }
                    }

                    public int ExtraKeineSeife
                    {
                        get => GetBits(8, 1);
                        set { _rawData = SetBits(8, 1, value); }
                    }

                    public int ExtraExtraleise
                    {
                        get => GetBits(9, 1);
                        set { _rawData = SetBits(9, 1, value); }
                    }

                    public int ExtraSchonen
                    {
                        get => GetBits(10, 1);
                        set { _rawData = SetBits(10, 1, value); }
                    }

                    public int ExtraDampfglaetten
                    {
                        get => GetBits(11, 1);
                        set { _rawData = SetBits(11, 1, value); }
                    }

                    public int ExtraECO
                    {
                        get => GetBits(12, 1);
                        set { _rawData = SetBits(12, 1, value); }
                    }

                    public int Extra13
                    {
                        get => GetBits(13, 1);
                        set { _rawData = SetBits(13, 1, value); }
                    }

                    /// <summary>
                    /// Positions 14–31 mirror the Flecken flags of the read-side word, one bit
                    /// each.
                    /// </summary>
                    public int ExtraFleckenBlut
                    {
                        get => GetBits(14, 1);
                        set { _rawData = SetBits(14, 1, value); }
                    }

                    public int ExtraFleckenCola
                    {
                        get => GetBits(15, 1);
                        set { _rawData = SetBits(15, 1, value); }
                    }

                    public int ExtraFleckenEi
                    {
                        get => GetBits(16, 1);
                        set { _rawData = SetBits(16, 1, value); }
                    }

                    public int ExtraFleckenFett
                    {
                        get => GetBits(17, 1);
                        set { _rawData = SetBits(17, 1, value); }
                    }

                    public int ExtraFleckenUniversal
                    {
                        get => GetBits(18, 1);
                        set { _rawData = SetBits(18, 1, value); }
                    }

                    public int ExtraFleckenFrucht_Gemuese
                    {
                        get => GetBits(19, 1);
                        set { _rawData = SetBits(19, 1, value); }
                    }

                    public int ExtraFleckenGemuese
                    {
                        get => GetBits(20, 1);
                        set { _rawData = SetBits(20, 1, value); }
                    }

                    public int ExtraFleckenGras
                    {
                        get => GetBits(21, 1);
                        set { _rawData = SetBits(21, 1, value); }
                    }

                    public int ExtraFleckenKaffee
                    {
                        get => GetBits(22, 1);
                        set { _rawData = SetBits(22, 1, value); }
                    }

                    public int ExtraFleckenKakao
                    {
                        get => GetBits(23, 1);
                        set { _rawData = SetBits(23, 1, value); }
                    }

                    public int ExtraFleckenKetchup
                    {
                        get => GetBits(24, 1);
                        set { _rawData = SetBits(24, 1, value); }
                    }

                    public int ExtraFleckenKragenschmutz
                    {
                        get => GetBits(25, 1);
                        set { _rawData = SetBits(25, 1, value); }
                    }

                    public int ExtraFleckenLippenstift
                    {
                        get => GetBits(26, 1);
                        set { _rawData = SetBits(26, 1, value); }
                    }

                    public int ExtraFleckenMakeup
                    {
                        get => GetBits(27, 1);
                        set { _rawData = SetBits(27, 1, value); }
                    }

                    public int ExtraFleckenMayonnaise
                    {
                        get => GetBits(28, 1);
                        set { _rawData = SetBits(28, 1, value); }
                    }

                    public int ExtraFleckenObst
                    {
                        get => GetBits(29, 1);
                        set { _rawData = SetBits(29, 1, value); }
                    }

                    public int ExtraFleckenOele
                    {
                        get => GetBits(30, 1);
                        set { _rawData = SetBits(30, 1, value); }
                    }

                    public int ExtraFleckenRotwein
                    {
                        get => GetBits(31, 1);
                        set { _rawData = SetBits(31, 1, value); }
                    }

                    /// <summary>
                    /// Produces the hex text of this word for GenerateRequestBytes, built from
                    /// _bits.
                    /// </summary>
                    public override string ToString()
                    {
                        return BitStringToHex(_bits);
                    }
                }

                /// <summary>
                /// Writable second word: five flags at positions 0–4 and a writable 27-bit Reserve
                /// at 5–31.
                /// </summary>
                public class Extras_BitField1WriteableBitField : BaseDopObject
                {
                    public Extras_BitField1WriteableBitField() : base(new byte[] { }.PadLeft(4, 0), false)
                    {
                        _bits = TransformToBits(new byte[] { }.PadLeft(4, 0), true);
                    }

                    /// <summary>
                    /// Position 0 here follows position 31 of the first word in the Flecken
                    /// sequence.
                    /// </summary>
                    public int ExtraFleckenSandundErde
                    {
                        get => GetBits(0, 1);
                        set { _rawData = SetBits(0, 1, value); }
                    }

                    public int ExtraFleckenSchokolade
                    {
                        get => GetBits(1, 1);
                        set { _rawData = SetBits(1, 1, value); }
                    }

                    public int ExtraFleckenSchweiss
                    {
                        get => GetBits(2, 1);
                        set { _rawData = SetBits(2, 1, value); }
                    }

                    public int ExtraFleckenTee
                    {
                        get => GetBits(3, 1);
                        set { _rawData = SetBits(3, 1, value); }
                    }

                    public int ExtraFleckenUrin
                    {
                        get => GetBits(4, 1);
                        set { _rawData = SetBits(4, 1, value); }
                    }

                    /// <summary>
                    /// Reserve is written with width 27 through SetBits. A value that fits 27 bits
                    /// lies between 0 and 2^27 − 1 = 134217727.
                    /// </summary>
                    public int Reserve
                    {
                        get => GetBits(5, 27);
                        set { _rawData = SetBits(5, 27, value); }
                    }

                    /// <summary>
                    /// Same conversion as the first word; GenerateRequestBytes appends this text
                    /// last.
                    /// </summary>
                    public override string ToString()
                    {
                        return BitStringToHex(_bits);
                    }
                }

                /// <summary>
                /// Both flag objects are created in each constructor. GenerateRequestBytes reaches
                /// them with ?., so if null is assigned here that word is left out of the request
                /// instead of causing an exception.
                /// </summary>
                public Extras_BitField0WriteableBitField Extras_BitField0 { get; set; }

                public Extras_BitField1WriteableBitField Extras_BitField1 { get; set; }

                /// <summary>
                /// Each scalar has a typed property and a Raw method at the same offset. The setter
                /// casts the enum to short for SetU8 and stores the returned buffer in _rawData.
                /// </summary>
                public Enumerations.WA_VersionEnum Version
                {
                    get => (Enumerations.WA_VersionEnum)GetU8(0);
                    set => _rawData = SetU8(0, (short)value);
                }

                /// <summary>
                /// Bytes of the Version field. GenerateRequestBytes does not call this method; it
                /// writes 0x01 in that position instead.
                /// </summary>
                public byte[] VersionRaw()
                {
                    return GetU8Raw(0);
                }

                /// <summary>
                /// Two-byte field at 1–2, cast to ushort for SetU16.
                /// </summary>
                public Enumerations.WA_ProgrammIdEnum Programm_ID
                {
                    get => (Enumerations.WA_ProgrammIdEnum)GetU16(1);
                    set => _rawData = SetU16(1, (ushort)value);
                }

                /// <summary>
                /// Its Raw bytes come second in the request, right after the fixed first byte.
                /// </summary>
                public byte[] Programm_IDRaw()
                {
                    return GetU16Raw(1);
                }

                /// <summary>
                /// Typ (3) and Temperatur (4) are single bytes written through SetU8 with a short
                /// cast.
                /// </summary>
                public Enumerations.WA_ProgrammTypEnum Typ
                {
                    get => (Enumerations.WA_ProgrammTypEnum)GetU8(3);
                    set => _rawData = SetU8(3, (short)value);
                }

                public byte[] TypRaw()
                {
                    return GetU8Raw(3);
                }

                public Enumerations.WA_TemperaturEnum Temperatur
                {
                    get => (Enumerations.WA_TemperaturEnum)GetU8(4);
                    set => _rawData = SetU8(4, (short)value);
                }

                public byte[] TemperaturRaw()
                {
                    return GetU8Raw(4);
                }

                /// <summary>
                /// Drehzahl is also two bytes, at 5–6, which is why Verschmutzungsgrad sits at 7.
                /// </summary>
                public Enumerations.WA_DrehzahlEnum Drehzahl
                {
                    get => (Enumerations.WA_DrehzahlEnum)GetU16(5);
                    set => _rawData = SetU16(5, (ushort)value);
                }

                public byte[] DrehzahlRaw()
                {
                    return GetU16Raw(5);
                }

                public Enumerations.WA_VerschmutzungsgradEnum Verschmutzungsgrad
                {
                    get => (Enumerations.WA_VerschmutzungsgradEnum)GetU8(7);
                    set => _rawData = SetU8(7, (short)value);
                }

                public byte[] VerschmutzungsgradRaw()
                {
                    return GetU8Raw(7);
                }

                /// <summary>
                /// Bytes 8 and 9 take the same WA_WaschmittelArtenEnum, one for each Behaelter.
                /// </summary>
                public Enumerations.WA_WaschmittelArtenEnum Auto_DOSBehaelter1
                {
                    get => (Enumerations.WA_WaschmittelArtenEnum)GetU8(8);
                    set => _rawData = SetU8(8, (short)value);
                }

                public byte[] Auto_DOSBehaelter1Raw()
                {
                    return GetU8Raw(8);
                }

                public Enumerations.WA_WaschmittelArtenEnum Auto_DOSBehaelter2
                {
                    get => (Enumerations.WA_WaschmittelArtenEnum)GetU8(9);
                    set => _rawData = SetU8(9, (short)value);
                }

                public byte[] Auto_DOSBehaelter2Raw()
                {
                    return GetU8Raw(9);
                }

                /// <summary>
                /// Kapseldosierung (10), Mastercare (11) and FavoritenNr (12) are single bytes,
                /// like their read-side counterparts.
                /// </summary>
                public Enumerations.WA_KapseldosierungEnum Kapseldosierung
                {
                    get => (Enumerations.WA_KapseldosierungEnum)GetU8(10);
                    set => _rawData = SetU8(10, (short)value);
                }

                public byte[] KapseldosierungRaw()
                {
                    return GetU8Raw(10);
                }

                public Enumerations.WA_MastercareEnum Mastercare
                {
                    get => (Enumerations.WA_MastercareEnum)GetU8(11);
                    set => _rawData = SetU8(11, (short)value);
                }

                public byte[] MastercareRaw()
                {
                    return GetU8Raw(11);
                }

                public Enumerations.WA_FavoritenEnum FavoritenNr
                {
                    get => (Enumerations.WA_FavoritenEnum)GetU8(12);
                    set => _rawData = SetU8(12, (short)value);
                }

                public byte[] FavoritenNrRaw()
                {
                    return GetU8Raw(12);
                }

                /// <summary>
                /// Four bytes at 13–16, written through SetU32 with a uint cast. It is the last
                /// scalar of the request.
                /// </summary>
                public Enumerations.WA_MultiartikelEnum Multiartikel
                {
                    get => (Enumerations.WA_MultiartikelEnum)GetU32(13);
                    set => _rawData = SetU32(13, (uint)value);
                }

                public byte[] MultiartikelRaw()
                {
                    return GetU32Raw(13);
                }

                /// <summary>
                /// Builds the request payload as lowercase hex. It starts with a 0x01 byte, then
                /// adds the Raw bytes of each scalar in layout order (offsets 1, 3, 4, 5, 7, 8, 9,
                /// 10, 11, 12, 13), then the text of the two flag words. By those offsets the
                /// scalar part is 17 bytes, or 34 hex digits. The result does not include the
                /// header from GenerateRequestHeaderBytes.
                /// </summary>
                public string GenerateRequestBytes()
                {
                    var requestHex = string.Empty;
                    // Raw bytes are gathered first and turned into hex in one pass below.
                    var bytes = new List<byte>();
                    // Fixed first byte in the Version position, so setting Version has no effect
                    // on the request.
                    bytes.Add(0x01);
                    // The calls run in ascending offset order, so the payload bytes line up with
                    // the positions AktiveParameter reads. Reordering them would change the
                    // meaning of every later byte.
                    bytes.AddRange(Programm_IDRaw());
                    bytes.AddRange(TypRaw());
                    bytes.AddRange(TemperaturRaw());
                    bytes.AddRange(DrehzahlRaw());
                    bytes.AddRange(VerschmutzungsgradRaw());
                    bytes.AddRange(Auto_DOSBehaelter1Raw());
                    bytes.AddRange(Auto_DOSBehaelter2Raw());
                    bytes.AddRange(KapseldosierungRaw());
                    bytes.AddRange(MastercareRaw());
                    bytes.AddRange(FavoritenNrRaw());
                    // Multiartikel is the last scalar, and its four bytes end the 17-byte scalar
                    // prefix.
                    bytes.AddRange(MultiartikelRaw());
                    // Each byte becomes exactly two hex characters.
                    foreach (var aByte in bytes)
                    {
                        // Convert.ToString(byte, 16) gives lowercase digits with no leading zero:
                        // 10 becomes "a" and 171 becomes "ab".
                        var hexByte = Convert.ToString(aByte, 16);
                        // PadLeft restores the missing zero ("a" becomes "0a"), so each byte takes
                        // exactly two characters and later fields stay at fixed positions in the
                        // string.
                        hexByte = hexByte.PadLeft(2, '0');
                        requestHex += hexByte;
                    }

                    // Appending null to a string adds nothing, so a null flag object quietly makes
                    // the request shorter by its word.
                    requestHex += Extras_BitField0?.ToString();
                    // The second word is appended after the first, matching the 17–20 then 21–24
                    // order of AktiveParameter.
                    requestHex += Extras_BitField1?.ToString();
                    return requestHex;
                }
            }

            /// <summary>
            /// Static, so the header is available without an instance. It is returned separately
            /// from the payload and is not added by GenerateRequestBytes.
            /// </summary>
            public static string GenerateRequestHeaderBytes()
            {
                return "8201";
            }

            /// <summary>
            /// The sections are assigned by the constructors; setting one later does not update
            /// HasErrors.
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
            /// Neither constructor assigns this property, so it stays null until a caller sets it.
            /// </summary>
            public SettingsWriteObject SettingsWriteObjectInstance { get; set; }

            /// <summary>
            /// Offset variant: the outer object itself is built from a window of the caller's
            /// buffer, and the sections are then cut from this object's _rawData.
            /// </summary>
            public WA_Programmwahl_Setzen(byte[] databytes, int offset, int length) : base(databytes, false, offset,
                length)
            {
                // Offsets add up one after another: 0 + 25 = 25, 25 + 26 = 51, 51 + 31 = 82, 82 +
                // 28 = 110, 110 + 4 = 114, 114 + 8 = 122, 122 + 8 = 130, 130 + 2 = 132, 132 + 4 =
                // 136. Changing one section's length means moving every later offset.
                AktiveParameterInstance = new AktiveParameter(_rawData, 0, 25);
                // HasErrors is ORed after each section, so it ends true if the base, any section,
                // or any bit field inside a section reported errors.
                HasErrors = HasErrors || AktiveParameterInstance.HasErrors;
                UnterstuetzteParameterInstance = new UnterstuetzteParameter(_rawData, 25, 26);
                HasErrors = HasErrors || UnterstuetzteParameterInstance.HasErrors;
                // Starts at 51, right after the 26 bytes of support masks.
                MoeglicheParameterInstance = new MoeglicheParameter(_rawData, 51, 31);
                HasErrors = HasErrors || MoeglicheParameterInstance.HasErrors;
                // 51 + 31 = 82, the length of MoeglicheParameter.
                AttributeInstance = new Attribute(_rawData, 82, 28);
                HasErrors = HasErrors || AttributeInstance.HasErrors;
                // The single flag word of Bedienanforderungen, 110–113.
                BedienanforderungenInstance = new Bedienanforderungen(_rawData, 110, 4);
                HasErrors = HasErrors || BedienanforderungenInstance.HasErrors;
                // The two hint sections take 8 bytes each, at 114 and 122.
                HinweiseSLTInstance = new HinweiseSLT(_rawData, 114, 8);
                HasErrors = HasErrors || HinweiseSLTInstance.HasErrors;
                HinweiseBAEInstance = new HinweiseBAE(_rawData, 122, 8);
                HasErrors = HasErrors || HinweiseBAEInstance.HasErrors;
                // Two bytes at 130, followed by the final result at 132.
                WaschmittelempfehlungenInstance = new Waschmittelempfehlungen(_rawData, 130, 2);
                HasErrors = HasErrors || WaschmittelempfehlungenInstance.HasErrors;
                // Last section, ending at byte 136.
                ParamResultInstance = new ParamResult(_rawData, 132, 4);
                HasErrors = HasErrors || ParamResultInstance.HasErrors;
            }

            /// <summary>
            /// Whole-buffer variant that builds the same nine sections at the same offsets, so both
            /// lists need to stay identical.
            /// </summary>
            public WA_Programmwahl_Setzen(byte[] databytes) : base(databytes, false)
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
        }
    }
}
