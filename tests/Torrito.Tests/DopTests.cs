/*
 * Round-trip tests for the Dop data classes. Raw byte buffers are decoded into readers whose
 * fields are checked against expected enum and number values. The readers' values are then copied
 * into write objects, whose GenerateRequestBytes output must match the original bytes as a hex
 * string. Short buffers must be flagged, and unknown enum values must keep their number.
 */
using System;
using Dop.Base;
using Xunit;
using DW = Dop.Dto.DW;
using TD = Dop.Dto.Dop.Dto.TD;
using WM = Dop.Dto.Dop.Dto.WM;

namespace Torrito.Tests
{
    public class DopTests
    {
        /// <summary>
        /// Gives the first count bytes as lowercase hex. Convert.ToHexString returns uppercase, and
        /// GenerateRequestBytes is compared as a lowercase string (see "01030501"), so the lowering
        /// is needed for the equality to hold.
        /// </summary>
        private static string Hex(byte[] data, int count) => Convert.ToHexString(data, 0, count).ToLowerInvariant();

        [Fact]
        public void WashingMachineSelectionIsReadBigEndianAndWrittenBackToTheSameBytes()
        {
            // The buffer is longer than the 25 bytes filled in, and the rest stays zero. Only that
            // 25-byte prefix must come back from the write object, so the extra length only has to
            // satisfy the reader.
            var data = new byte[136];
            new byte[] { 0x01, 0x00, 0x02, 0x00, 0x28, 0x04, 0xB0, 0x02, 0x07, 0x08, 0x01, 0x05, 0xFF,
                0x00, 0x00, 0x01, 0x04, 0x01, 0x00, 0x04, 0x00, 0x02, 0x00, 0x00, 0x00 }.CopyTo(data, 0);
            // The selection sits in the reader's AktiveParameterInstance. The asserts below check
            // a single-value enum, a flags enum with two members set, and two bits of the first
            // extras field.
            var read = new WM.WA_Programmwahl_Lesen(data).AktiveParameterInstance;
            Assert.Equal(WM.Enumerations.WA_DrehzahlEnum._1200U_min, read.DrehzahlField);
            Assert.Equal(WM.Enumerations.WA_MultiartikelEnum.Bettwaesche | WM.Enumerations.WA_MultiartikelEnum.Jeans, read.MultiartikelField);
            Assert.Equal(WM.Enumerations.EinAusEnum.EIN, read.Extras_BitField0Instance.ExtraFleckenUniversal);
            Assert.Equal(WM.Enumerations.EinAusEnum.AUS, read.Extras_BitField0Instance.ExtraVorwaesche);

            // Each scalar field is copied one to one from its *Field counterpart. The write side
            // names them without the suffix, and it takes the extras bits as ints through separate
            // bit-field objects.
            var write = new WM.WA_Programmwahl_Setzen.SettingsWriteObject
            {
                Programm_ID = read.Programm_IDField, Typ = read.TypField, Temperatur = read.TemperaturField,
                Drehzahl = read.DrehzahlField, Verschmutzungsgrad = read.VerschmutzungsgradField,
                Auto_DOSBehaelter1 = read.Auto_DOSBehaelter1Field, Auto_DOSBehaelter2 = read.Auto_DOSBehaelter2Field,
                Kapseldosierung = read.KapseldosierungField, Mastercare = read.MastercareField,
                FavoritenNr = read.FavoritenNrField, Multiartikel = read.MultiartikelField
            };
            // Only three extras bits are carried over. The hex comparison relies on every other
            // bit's default on the write side producing the same bytes as the input.
            write.Extras_BitField0.ExtraEinweichen = (int)read.Extras_BitField0Instance.ExtraEinweichen;
            write.Extras_BitField0.ExtraFleckenUniversal = (int)read.Extras_BitField0Instance.ExtraFleckenUniversal;
            write.Extras_BitField1.ExtraFleckenSchokolade = (int)read.Extras_BitField1Instance.ExtraFleckenSchokolade;
            Assert.Equal(Hex(data, 25), write.GenerateRequestBytes());
        }

        [Fact]
        public void DishWasherStateIsReadLittleEndianWithItsBitFields()
        {
            // All bytes not set below stay zero, so every other field and bit reads as its zero
            // value.
            var data = new byte[49];
            data[5] = 0x02; data[6] = 0x01;        // programme id 0x0102
            data[13] = 0xFF; data[14] = 0xFF;      // target temperature -1
            data[21] = 0x02;                       // alert byte: error bit only
            data[28] = 0x02;                       // error bit field 1, bit 9
            data[43] = 3;                          // salt level
            data[46] = 0x01;                       // external dosing active
            var state = new DW.DeviceState_ProfiLine_(data);

            // Bytes 0x02, 0x01 at offsets 5 and 6 give 0x0102 = 258, which shows the little-endian
            // order.
            Assert.Equal(258, state.ProgrammIdInstance.ProgrammIdField);
            // 0xFF 0xFF is read as a signed value, so the cast yields -1 rather than 65535.
            Assert.Equal(-1, (int)state.Soll_TemperaturInstance.Soll_TemperarturField);
            // Meldungen is reached through two nested instances. Only the error bit of its byte is
            // set, so the note flag must read inactive.
            Assert.Equal(DW.Enumerations.AktivInaktivEnum.aktiv, state.MeldungenInstance.MeldungenInstance.Fehler);
            Assert.Equal(DW.Enumerations.AktivInaktivEnum.inaktiv, state.MeldungenInstance.MeldungenInstance.Hinweis);
            Assert.Equal(DW.Enumerations.JaNeinEnum.JA, state.ZusatzinformationenDataInstance.Fehlerbitfeld01Instance.F25);
            Assert.Equal(3, state.ZusatzinformationenDataInstance.Fuellstand_Salz_GSDField);
            Assert.Equal(DW.Enumerations.JaNeinEnum.JA, state.ZusatzinformationenDataInstance.Features_aktiv_GSDInstance.extDosierungaktiviert);
        }

        [Fact]
        public void DishWasherSelectionIsWrittenBackToTheSameBytes()
        {
            // Only four of the fifteen bytes are filled, and the write object produces exactly
            // those four bytes.
            var data = new byte[15];
            new byte[] { 0x01, 0x03, 0x05, 0x01 }.CopyTo(data, 0);
            var read = new DW.SmartControl_GSD_Programmwahl_Lesen(data).AktiveParameterInstance;
            var extras = read.Extras_BitFieldInstance;
            Assert.Equal(DW.Enumerations.EinAusEnum.EIN, extras.ExtraTrocken);
            Assert.Equal(DW.Enumerations.EinAusEnum.AUS, extras.ExtraSparsam);

            // Only the version, the programme id and three extras bits are set; the other
            // selection fields are not copied. The expected output is still the full four-byte
            // input.
            var write = new DW.SmartControl_GSD_Programmwahl_Setzen.SettingsWriteObject { Version = read.VersionField, Programm_ID = read.Programm_IDField };
            write.Extras_BitField.ExtraKurz = (int)extras.ExtraKurz;
            write.Extras_BitField.ExtraTrocken = (int)extras.ExtraTrocken;
            write.Extras_BitField.Reserve = (int)extras.Reserve;
            Assert.Equal("01030501", write.GenerateRequestBytes());
        }

        [Fact]
        public void TumbleDryerSelectionIsReadAndWrittenBackToTheSameBytes()
        {
            var data = new byte[56];
            new byte[] { 0x01, 0x00, 0x09, 0x01, 0x02, 0x00, 0x00, 0x00, 0x05, 0x02, 0x00, 0x5A,
                0x01, 0x00, 0x01, 0x00, 0x00, 0x01, 0x00 }.CopyTo(data, 0);
            // The reader exposes its fields through StatusInstance. The programme id decodes to a
            // named member, and the drying time decodes to 90.
            var s = new TD.AppDataProgrammwahlSetzen_LE_(data).StatusInstance;
            Assert.Equal(TD.Enumerations.AppDataProgrammwahlProgrammIdEnum.Baumwolle, s.Programm_IDField);
            Assert.Equal(90, s.TrockenzeitField);

            // The write object is named SettingWriteObject, without the s, and its first field
            // StrukturVersion takes the reader's VersionderStrukturField.
            var write = new TD.AppDataProgrammwahlSetzen_LE_.SettingWriteObject
            {
                StrukturVersion = s.VersionderStrukturField, Programm_ID = s.Programm_IDField, Typ = s.TypField,
                FavoritenNr = s.FavoritenNrField, Multiartikel = s.MultiartikelField, RestfeuchteStufe = s.RestfeuchteStufeField,
                Trockenzeit = s.TrockenzeitField, ExtraSchonen = s.ExtraSchonenField, ExtraKurz = s.ExtraKurzField,
                ExtraHygiene = s.ExtraHygieneField, ExtraAuffrischen = s.ExtraAuffrischenField,
                ExtraMengenautomatik = s.ExtraMengenautomatikField, ExtraEco = s.ExtraEcoField,
                ExtraKnitterschutz = s.ExtraKnitterschutzField
            };
            // The write object must reproduce the 19 filled bytes exactly.
            Assert.Equal(Hex(data, 19), write.GenerateRequestBytes());
        }

        [Fact]
        public void ShortBufferIsFlaggedAndUnknownEnumValuesKeepTheirNumber()
        {
            // Built over a 24-byte buffer, the header sets HasErrors. Reading a field then throws
            // IndexOutOfRangeException instead of returning a value. The same arguments with one
            // more byte pass.
            var header = new DW.DeviceState_ProfiLine_.ZusatzinformationenHeader(new byte[24], 22, 3);
            Assert.True(header.HasErrors);
            Assert.Throws<IndexOutOfRangeException>(() => header.EXT_VERSIONField);
            Assert.False(new DW.DeviceState_ProfiLine_.ZusatzinformationenHeader(new byte[25], 22, 3).HasErrors);

            var list = new byte[101];
            // Only bytes 1 and 2 are set. The first array element is read from them, and all other
            // bytes stay zero.
            list[1] = 0xFF; list[2] = 0xFF;
            var first = new WM.WA_Programmliste(list).ReadInstance.Programm0150Field[0];
            // 65535 matches no member of the programme id enum. It is kept as its number rather
            // than rejected or mapped to a default.
            Assert.Equal(65535, (int)first);
            Assert.False(Enum.IsDefined(first));
            // Constructing the array directly with these arguments is expected to throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new DopArray<WM.Enumerations.WA_ProgrammIdEnum>(list, 2, 0));
        }
    }
}
