/*
 * Translates washing machine program selections between the domain model
 * (WashingMachineProgrammSelection) and DOP2 protocol messages, working only on the first instance
 * of each message. Outbound, GetDtoFromModel fills a program select message; when it sends
 * parameters, it derives a TemperatureInfo, writes it back into the selection and uses it to
 * choose the temperature table. GetUserInteractionsSelection and GetTwinDosSetRequest fill user
 * request messages in place. Inbound, GetModelFromDto builds a fresh selection by running its Map
 * helpers in a fixed order, turning wire bytes back into enums by scanning the same dictionaries
 * by value. Because both directions share the tables, changing one entry changes reading and
 * writing alike.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.ManualConstants;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Protocols.Dop2.Dto.WM;
using Torrito.Core.Protocols.Dop2.Dto.WM.EnumDefinitions;
using Torrito.Core.Protocols.Utils;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Extensions;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    /// Holds the translation tables as instance fields, except the program id table, which is
    /// static so that the static GetProtocolIdByDomainModelId can use it. The outbound methods
    /// return the very message object they receive after setting some of its fields, so any field
    /// they skip keeps whatever the caller put there.
    /// </summary>
    public class WashingMachineDop2Mapper
    {
        /// <summary>
        /// Each spin speed is sent as one tenth of the number in its member name, so _1200U_MIN
        /// goes out as 120 and NO_SPIN as 0; the largest value, 200, still fits in a byte.
        /// GetDtoFromModel reads this table by indexer, and GetSpinningSpeedEnum scans it by value.
        /// Both throw KeyNotFoundException for a speed or byte not listed here, so a new speed has
        /// to be entered in this table before either direction can handle it.
        /// </summary>
        private Dictionary<SpinningSpeed, int> SpinningSpeedMapping =
            new Dictionary<SpinningSpeed, int>()
            { 
                { SpinningSpeed.NO_SPIN, 0 },
                { SpinningSpeed._400U_MIN, 40 },
                { SpinningSpeed._500U_MIN, 50 },
                { SpinningSpeed._600U_MIN, 60 },
                { SpinningSpeed._700U_MIN, 70 },
                { SpinningSpeed._800U_MIN, 80 },
                { SpinningSpeed._900U_MIN, 90 },
                { SpinningSpeed._1000U_MIN, 100 },
                { SpinningSpeed._1100U_MIN, 110 },
                { SpinningSpeed._1200U_MIN, 120 },
                { SpinningSpeed._1300U_MIN, 130 },
                { SpinningSpeed._1400U_MIN, 140 },
                { SpinningSpeed._1500U_MIN, 150 },
                { SpinningSpeed._1600U_MIN, 160 },
                { SpinningSpeed._1700U_MIN, 170 },
                { SpinningSpeed._1800U_MIN, 180 },
                { SpinningSpeed._1900U_MIN, 190 },
                { SpinningSpeed._2000U_MIN, 200 },
            };

        /// <summary>
        /// Plain washing temperatures, each sent as its degree value, for example _60_DEG as 60.
        /// Only members whose info class is Washing may be looked up here, because an eco or cold
        /// member would throw in GetDtoFromModel's indexer; that method therefore picks the table
        /// from TemperatureInfo first. On reading, GetTemperatureEnum turns any byte missing from
        /// this table, such as 85 or 0, into _20_DEG instead of failing.
        /// </summary>
        private Dictionary<Temperature, int> TemperatureMapping =
            new Dictionary<Temperature, int>()
            {
                { Temperature._20_DEG, 20 },
                { Temperature._25_DEG, 25 },
                { Temperature._30_DEG, 30 },
                { Temperature._35_DEG, 35 },
                { Temperature._40_DEG, 40 },
                { Temperature._45_DEG, 45 },
                { Temperature._50_DEG, 50 },
                { Temperature._55_DEG, 55 },
                { Temperature._60_DEG, 60 },
                { Temperature._65_DEG, 65 },
                { Temperature._70_DEG, 70 },
                { Temperature._75_DEG, 75 },
                { Temperature._80_DEG, 80 },
                { Temperature._90_DEG, 90 },
                { Temperature._95_DEG, 95 }
            };

        /// <summary>
        /// Eco temperatures reuse the bytes 40 and 60 that TemperatureMapping also uses, so the
        /// byte alone cannot tell them apart. The accompanying TemperatureInfo byte, ECOWash, is
        /// what selects this table on both the write path and the read path.
        /// </summary>
        private Dictionary<Temperature, int> EcoTemperatureMapping =
            new Dictionary<Temperature, int>()
            {
                { Temperature.ECO_40_39_DEG, 40 },
                { Temperature.ECO_60_59_DEG, 60 }
            };

        /// <summary>
        /// The single cold entry: with info ColdWash, the byte 0 stands for Cold.
        /// </summary>
        private Dictionary<Temperature, int> ColdTemperatureMapping =
            new Dictionary<Temperature, int>()
            {
                { Temperature.Cold, 0 }
            };

        /// <summary>
        /// Pairs protocol program ids with domain program ids. Some ids keep their number (4 to 4,
        /// 151 to 151), the others move into the range 153 to 298, and the two high protocol ids
        /// 255 and 32767 map to 296 and 297. The table is read only in reverse, by
        /// GetProtocolIdByDomainModelId. GetDtoFromModel does not use it: that method casts the
        /// selection's program number straight to GLOBAL_EnumPrgId through GetProgId.
        /// </summary>
        private static Dictionary<GLOBAL_EnumPrgId, WashingMachineProgrammId> Dop2ProgIdMapping =
            new Dictionary<GLOBAL_EnumPrgId, WashingMachineProgrammId>()
            { 
                { (GLOBAL_EnumPrgId)0, (WashingMachineProgrammId)153 },
                { (GLOBAL_EnumPrgId)1, (WashingMachineProgrammId)154 },
                { (GLOBAL_EnumPrgId)2, (WashingMachineProgrammId)155 },
                { (GLOBAL_EnumPrgId)3, (WashingMachineProgrammId)156 },
                { (GLOBAL_EnumPrgId)4, (WashingMachineProgrammId)4 },
                { (GLOBAL_EnumPrgId)5, (WashingMachineProgrammId)157 },
                { (GLOBAL_EnumPrgId)6, (WashingMachineProgrammId)158 },
                { (GLOBAL_EnumPrgId)7, (WashingMachineProgrammId)159 },
                { (GLOBAL_EnumPrgId)8, (WashingMachineProgrammId)160 },
                { (GLOBAL_EnumPrgId)9, (WashingMachineProgrammId)161 },
                { (GLOBAL_EnumPrgId)10, (WashingMachineProgrammId)162 },
                { (GLOBAL_EnumPrgId)11, (WashingMachineProgrammId)163 },
                { (GLOBAL_EnumPrgId)12, (WashingMachineProgrammId)164 },
                { (GLOBAL_EnumPrgId)13, (WashingMachineProgrammId)165 },
                { (GLOBAL_EnumPrgId)14, (WashingMachineProgrammId)14 },
                { (GLOBAL_EnumPrgId)15, (WashingMachineProgrammId)15 },
                { (GLOBAL_EnumPrgId)16, (WashingMachineProgrammId)16 },
                { (GLOBAL_EnumPrgId)17, (WashingMachineProgrammId)17 },
                { (GLOBAL_EnumPrgId)18, (WashingMachineProgrammId)166 },
                { (GLOBAL_EnumPrgId)19, (WashingMachineProgrammId)167 },
                { (GLOBAL_EnumPrgId)20, (WashingMachineProgrammId)168 },
                { (GLOBAL_EnumPrgId)21, (WashingMachineProgrammId)169 },
                { (GLOBAL_EnumPrgId)22, (WashingMachineProgrammId)170 },
                { (GLOBAL_EnumPrgId)23, (WashingMachineProgrammId)23 },
                { (GLOBAL_EnumPrgId)24, (WashingMachineProgrammId)171 },
                { (GLOBAL_EnumPrgId)25, (WashingMachineProgrammId)25 },
                { (GLOBAL_EnumPrgId)26, (WashingMachineProgrammId)26 },
                { (GLOBAL_EnumPrgId)27, (WashingMachineProgrammId)27 },
                { (GLOBAL_EnumPrgId)28, (WashingMachineProgrammId)298 },
                { (GLOBAL_EnumPrgId)29, (WashingMachineProgrammId)29 },
                { (GLOBAL_EnumPrgId)30, (WashingMachineProgrammId)172 },
                { (GLOBAL_EnumPrgId)31, (WashingMachineProgrammId)31 },
                { (GLOBAL_EnumPrgId)32, (WashingMachineProgrammId)173 },
                { (GLOBAL_EnumPrgId)33, (WashingMachineProgrammId)33 },
                { (GLOBAL_EnumPrgId)34, (WashingMachineProgrammId)174 },
                { (GLOBAL_EnumPrgId)35, (WashingMachineProgrammId)175 },
                { (GLOBAL_EnumPrgId)36, (WashingMachineProgrammId)176 },
                { (GLOBAL_EnumPrgId)37, (WashingMachineProgrammId)177 },
                { (GLOBAL_EnumPrgId)38, (WashingMachineProgrammId)38 },
                { (GLOBAL_EnumPrgId)39, (WashingMachineProgrammId)39 },
                { (GLOBAL_EnumPrgId)40, (WashingMachineProgrammId)178 },
                { (GLOBAL_EnumPrgId)41, (WashingMachineProgrammId)179 },
                { (GLOBAL_EnumPrgId)42, (WashingMachineProgrammId)180 },
                { (GLOBAL_EnumPrgId)43, (WashingMachineProgrammId)181 },
                { (GLOBAL_EnumPrgId)44, (WashingMachineProgrammId)44 },
                { (GLOBAL_EnumPrgId)45, (WashingMachineProgrammId)182 },
                { (GLOBAL_EnumPrgId)46, (WashingMachineProgrammId)183 },
                { (GLOBAL_EnumPrgId)47, (WashingMachineProgrammId)47 },
                { (GLOBAL_EnumPrgId)48, (WashingMachineProgrammId)48 },
                { (GLOBAL_EnumPrgId)49, (WashingMachineProgrammId)49 },
                { (GLOBAL_EnumPrgId)50, (WashingMachineProgrammId)184 },
                { (GLOBAL_EnumPrgId)51, (WashingMachineProgrammId)185 },
                { (GLOBAL_EnumPrgId)52, (WashingMachineProgrammId)186 },
                { (GLOBAL_EnumPrgId)53, (WashingMachineProgrammId)187 },
                { (GLOBAL_EnumPrgId)54, (WashingMachineProgrammId)188 },
                { (GLOBAL_EnumPrgId)55, (WashingMachineProgrammId)189 },
                { (GLOBAL_EnumPrgId)56, (WashingMachineProgrammId)56 },
                { (GLOBAL_EnumPrgId)57, (WashingMachineProgrammId)57 },
                { (GLOBAL_EnumPrgId)58, (WashingMachineProgrammId)58 },
                { (GLOBAL_EnumPrgId)59, (WashingMachineProgrammId)190 },
                { (GLOBAL_EnumPrgId)60, (WashingMachineProgrammId)191 },
                { (GLOBAL_EnumPrgId)61, (WashingMachineProgrammId)192 },
                { (GLOBAL_EnumPrgId)62, (WashingMachineProgrammId)193 },
                { (GLOBAL_EnumPrgId)63, (WashingMachineProgrammId)194 },
                { (GLOBAL_EnumPrgId)64, (WashingMachineProgrammId)195 },
                { (GLOBAL_EnumPrgId)65, (WashingMachineProgrammId)196 },
                { (GLOBAL_EnumPrgId)66, (WashingMachineProgrammId)66 },
                { (GLOBAL_EnumPrgId)67, (WashingMachineProgrammId)67 },
                { (GLOBAL_EnumPrgId)68, (WashingMachineProgrammId)68 },
                { (GLOBAL_EnumPrgId)69, (WashingMachineProgrammId)197 },
                { (GLOBAL_EnumPrgId)70, (WashingMachineProgrammId)198 },
                { (GLOBAL_EnumPrgId)71, (WashingMachineProgrammId)199 },
                { (GLOBAL_EnumPrgId)72, (WashingMachineProgrammId)200 },
                { (GLOBAL_EnumPrgId)73, (WashingMachineProgrammId)73 },
                { (GLOBAL_EnumPrgId)74, (WashingMachineProgrammId)201 },
                { (GLOBAL_EnumPrgId)75, (WashingMachineProgrammId)202 },
                { (GLOBAL_EnumPrgId)76, (WashingMachineProgrammId)203 },
                { (GLOBAL_EnumPrgId)77, (WashingMachineProgrammId)204 },
                { (GLOBAL_EnumPrgId)78, (WashingMachineProgrammId)205 },
                { (GLOBAL_EnumPrgId)79, (WashingMachineProgrammId)79 },
                { (GLOBAL_EnumPrgId)80, (WashingMachineProgrammId)80 },
                { (GLOBAL_EnumPrgId)81, (WashingMachineProgrammId)206 },
                { (GLOBAL_EnumPrgId)82, (WashingMachineProgrammId)207 },
                { (GLOBAL_EnumPrgId)83, (WashingMachineProgrammId)208 },
                { (GLOBAL_EnumPrgId)84, (WashingMachineProgrammId)209 },
                { (GLOBAL_EnumPrgId)85, (WashingMachineProgrammId)210 },
                { (GLOBAL_EnumPrgId)86, (WashingMachineProgrammId)211 },
                { (GLOBAL_EnumPrgId)87, (WashingMachineProgrammId)212 },
                { (GLOBAL_EnumPrgId)88, (WashingMachineProgrammId)213 },
                { (GLOBAL_EnumPrgId)89, (WashingMachineProgrammId)89 },
                { (GLOBAL_EnumPrgId)90, (WashingMachineProgrammId)214 },
                { (GLOBAL_EnumPrgId)91, (WashingMachineProgrammId)215 },
                { (GLOBAL_EnumPrgId)92, (WashingMachineProgrammId)92 },
                { (GLOBAL_EnumPrgId)93, (WashingMachineProgrammId)216 },
                { (GLOBAL_EnumPrgId)94, (WashingMachineProgrammId)217 },
                { (GLOBAL_EnumPrgId)95, (WashingMachineProgrammId)218 },
                { (GLOBAL_EnumPrgId)96, (WashingMachineProgrammId)219 },
                { (GLOBAL_EnumPrgId)97, (WashingMachineProgrammId)220 },
                { (GLOBAL_EnumPrgId)98, (WashingMachineProgrammId)221 },
                { (GLOBAL_EnumPrgId)99, (WashingMachineProgrammId)222 },
                { (GLOBAL_EnumPrgId)100, (WashingMachineProgrammId)223 },
                { (GLOBAL_EnumPrgId)101, (WashingMachineProgrammId)224 },
                { (GLOBAL_EnumPrgId)102, (WashingMachineProgrammId)225 },
                { (GLOBAL_EnumPrgId)103, (WashingMachineProgrammId)226 },
                { (GLOBAL_EnumPrgId)104, (WashingMachineProgrammId)227 },
                { (GLOBAL_EnumPrgId)105, (WashingMachineProgrammId)228 },
                { (GLOBAL_EnumPrgId)106, (WashingMachineProgrammId)229 },
                { (GLOBAL_EnumPrgId)107, (WashingMachineProgrammId)230 },
                { (GLOBAL_EnumPrgId)108, (WashingMachineProgrammId)231 },
                { (GLOBAL_EnumPrgId)109, (WashingMachineProgrammId)232 },
                { (GLOBAL_EnumPrgId)110, (WashingMachineProgrammId)233 },
                { (GLOBAL_EnumPrgId)111, (WashingMachineProgrammId)234 },
                { (GLOBAL_EnumPrgId)112, (WashingMachineProgrammId)235 },
                { (GLOBAL_EnumPrgId)113, (WashingMachineProgrammId)236 },
                { (GLOBAL_EnumPrgId)114, (WashingMachineProgrammId)237 },
                { (GLOBAL_EnumPrgId)115, (WashingMachineProgrammId)115 },
                { (GLOBAL_EnumPrgId)116, (WashingMachineProgrammId)238 },
                { (GLOBAL_EnumPrgId)117, (WashingMachineProgrammId)117 },
                { (GLOBAL_EnumPrgId)118, (WashingMachineProgrammId)118 },
                { (GLOBAL_EnumPrgId)119, (WashingMachineProgrammId)239 },
                { (GLOBAL_EnumPrgId)120, (WashingMachineProgrammId)240 },
                { (GLOBAL_EnumPrgId)121, (WashingMachineProgrammId)241 },
                { (GLOBAL_EnumPrgId)122, (WashingMachineProgrammId)122 },
                { (GLOBAL_EnumPrgId)123, (WashingMachineProgrammId)242 },
                { (GLOBAL_EnumPrgId)124, (WashingMachineProgrammId)243 },
                { (GLOBAL_EnumPrgId)125, (WashingMachineProgrammId)244 },
                { (GLOBAL_EnumPrgId)126, (WashingMachineProgrammId)245 },
                { (GLOBAL_EnumPrgId)127, (WashingMachineProgrammId)246 },
                { (GLOBAL_EnumPrgId)128, (WashingMachineProgrammId)247 },
                { (GLOBAL_EnumPrgId)129, (WashingMachineProgrammId)248 },
                { (GLOBAL_EnumPrgId)130, (WashingMachineProgrammId)249 },
                { (GLOBAL_EnumPrgId)131, (WashingMachineProgrammId)250 },
                { (GLOBAL_EnumPrgId)132, (WashingMachineProgrammId)251 },
                { (GLOBAL_EnumPrgId)133, (WashingMachineProgrammId)252 },
                { (GLOBAL_EnumPrgId)134, (WashingMachineProgrammId)253 },
                { (GLOBAL_EnumPrgId)135, (WashingMachineProgrammId)254 },
                { (GLOBAL_EnumPrgId)136, (WashingMachineProgrammId)255 },
                { (GLOBAL_EnumPrgId)137, (WashingMachineProgrammId)256 },
                { (GLOBAL_EnumPrgId)138, (WashingMachineProgrammId)257 },
                { (GLOBAL_EnumPrgId)139, (WashingMachineProgrammId)258 },
                { (GLOBAL_EnumPrgId)140, (WashingMachineProgrammId)259 },
                { (GLOBAL_EnumPrgId)141, (WashingMachineProgrammId)260 },
                { (GLOBAL_EnumPrgId)142, (WashingMachineProgrammId)261 },
                { (GLOBAL_EnumPrgId)143, (WashingMachineProgrammId)262 },
                { (GLOBAL_EnumPrgId)144, (WashingMachineProgrammId)263 },
                { (GLOBAL_EnumPrgId)145, (WashingMachineProgrammId)264 },
                { (GLOBAL_EnumPrgId)146, (WashingMachineProgrammId)265 },
                { (GLOBAL_EnumPrgId)147, (WashingMachineProgrammId)266 },
                { (GLOBAL_EnumPrgId)148, (WashingMachineProgrammId)267 },
                { (GLOBAL_EnumPrgId)149, (WashingMachineProgrammId)268 },
                { (GLOBAL_EnumPrgId)150, (WashingMachineProgrammId)269 },
                { (GLOBAL_EnumPrgId)151, (WashingMachineProgrammId)151 },
                { (GLOBAL_EnumPrgId)152, (WashingMachineProgrammId)270 },
                { (GLOBAL_EnumPrgId)153, (WashingMachineProgrammId)271 },
                { (GLOBAL_EnumPrgId)154, (WashingMachineProgrammId)272 },
                { (GLOBAL_EnumPrgId)155, (WashingMachineProgrammId)273 },
                { (GLOBAL_EnumPrgId)156, (WashingMachineProgrammId)274 },
                { (GLOBAL_EnumPrgId)157, (WashingMachineProgrammId)275 },
                { (GLOBAL_EnumPrgId)158, (WashingMachineProgrammId)276 },
                { (GLOBAL_EnumPrgId)159, (WashingMachineProgrammId)277 },
                { (GLOBAL_EnumPrgId)160, (WashingMachineProgrammId)278 },
                { (GLOBAL_EnumPrgId)161, (WashingMachineProgrammId)279 },
                { (GLOBAL_EnumPrgId)162, (WashingMachineProgrammId)280 },
                { (GLOBAL_EnumPrgId)163, (WashingMachineProgrammId)281 },
                { (GLOBAL_EnumPrgId)164, (WashingMachineProgrammId)282 },
                { (GLOBAL_EnumPrgId)165, (WashingMachineProgrammId)283 },
                { (GLOBAL_EnumPrgId)166, (WashingMachineProgrammId)284 },
                { (GLOBAL_EnumPrgId)167, (WashingMachineProgrammId)285 },
                { (GLOBAL_EnumPrgId)168, (WashingMachineProgrammId)286 },
                { (GLOBAL_EnumPrgId)169, (WashingMachineProgrammId)287 },
                { (GLOBAL_EnumPrgId)170, (WashingMachineProgrammId)288 },
                { (GLOBAL_EnumPrgId)171, (WashingMachineProgrammId)289 },
                { (GLOBAL_EnumPrgId)172, (WashingMachineProgrammId)290 },
                { (GLOBAL_EnumPrgId)173, (WashingMachineProgrammId)291 },
                { (GLOBAL_EnumPrgId)174, (WashingMachineProgrammId)292 },
                { (GLOBAL_EnumPrgId)175, (WashingMachineProgrammId)293 },
                { (GLOBAL_EnumPrgId)176, (WashingMachineProgrammId)294 },
                { (GLOBAL_EnumPrgId)177, (WashingMachineProgrammId)295 },
                { (GLOBAL_EnumPrgId)255, (WashingMachineProgrammId)296 },
                { (GLOBAL_EnumPrgId)32767, (WashingMachineProgrammId)297 }
            };

        /// <summary>
        /// Lists the domain interactions that GetUserInteractionsSelection can turn into a user
        /// request id. The lookup runs by value, so an interaction missing from this table makes
        /// that method throw. The filling level request is not listed here, because
        /// GetTwinDosSetRequest sets that request id directly.
        /// </summary>
        public Dictionary<GLOBAL_EnumUserRequestId, UserInteraction> Dop2UserInteractions =
           new Dictionary<GLOBAL_EnumUserRequestId, UserInteraction>()
                   {
                        { GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_START, UserInteraction.START },
                        { GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_RESUME, UserInteraction.RESUME },
                        { GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_CANCEL, UserInteraction.CANCEL },
                        { GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_TWINDOS_INIT, UserInteraction.TWINDOS_INIT }
                   };
        /// <summary>
        /// Turns the passed request message into a filling level request for one TwinDos container
        /// and returns the same object. The container index travels in ParameterField and that
        /// container's fill level in Parameter1Field. For example, container 1 with a ContainerTwo
        /// fill level of 3 gives ParameterField 1 and Parameter1Field 3. An index other than 0 or 1
        /// still sets the request id and ParameterField, but leaves Parameter1Field at whatever the
        /// message already held.
        /// </summary>
        internal Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request> GetTwinDosSetRequest(WashingMachineProgrammSelection selection, Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request> readmessage, int container)
        {
            // Overwrites whatever request id the message carried before.
            readmessage.Instances[0].Object.RequestField = GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_TWINDOS_SET_FILLING_LEVEL;
            readmessage.Instances[0].Object.ParameterField = (ushort)container;
            if (container == 0)
            {
                readmessage.Instances[0].Object.Parameter1Field = (ushort)selection.ContainerOne.FillLevel.Value;
            }
            if (container == 1)
            {
                readmessage.Instances[0].Object.Parameter1Field = (ushort)selection.ContainerTwo.FillLevel.Value;
            }
            return readmessage;
        }

        /// <summary>
        /// Finds the first table entry whose interaction equals the selection's and writes its
        /// request id into the message; for example, RESUME becomes GLOBAL_USER_REQ_RESUME. Only
        /// RequestField is set, so any parameters already in writeMessage go out unchanged.
        /// </summary>
        internal Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request> GetUserInteractionsSelection(WashingMachineProgrammSelection selection, Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request> writeMessage)
        {
            // The scan stops at the first match, and each interaction appears once in the table.
            foreach (var t in Dop2UserInteractions)
            {
                if (t.Value == selection.Interactions.Value)
                {
                    writeMessage.Instances[0].Object.RequestField = t.Key;
                    return writeMessage;
                }
            }
            // Reached when no entry matches, for example an interaction other than the four in
            // Dop2UserInteractions. The message names the value that failed.
            throw new KeyNotFoundException(String.Format("Userinteraction {0} cannot be found in translation dictionary", selection.Interactions.Value));
        }

        /// <summary>
        /// Copies the program ids of a program list into longs, taking only the first
        /// ValidElementsField entries and ignoring any array slots past that count. A
        /// ValidElementsField of 0 gives an empty list. The loop takes the count as given and does
        /// not compare it with the array length.
        /// </summary>
        internal List<long> GetPossibleProgramms(Protocols.Utils.Dop2Message<GLOBAL_ProgramList> programcontext)
        {
            List<long> returnlist = new List<long>();
            var temparray = programcontext.Instances[0].Object.ProgramIdsField.DataArray;
            for (int i = 0; i < programcontext.Instances[0].Object.ValidElementsField; i++)
            {
                returnlist.Add(temparray[i].GetData());
            }
            return returnlist;
        }

        /// <summary>
        /// Fills a program select message from the selection and returns the same message. The
        /// program id and the delayed start are handled first on every call. The remaining
        /// parameters follow only when currentDevice reports the selected program as its current
        /// one, and on that path the method writes a derived TemperatureInfo back into the caller's
        /// selection. The temperature and spin speed lookups throw KeyNotFoundException for values
        /// outside their tables.
        /// </summary>
        internal Protocols.Utils.Dop2Message<GLOBAL_PS_Select> GetDtoFromModel(Protocols.Utils.Dop2Message<GLOBAL_PS_Select> writemessage, WashingMachineProgrammSelection selection, Device currentDevice = null)
        {
            // An id that is not a defined GLOBAL_EnumPrgId member is sent as
            // GLOBAL_PRG_RESERVED_INVALID rather than as the raw number.
            writemessage.Instances[0].Object.ProgIdField = GetProgId(selection.Programm.Value);
            // If the user did not set a start time, both delayed start fields keep whatever the
            // message already had.
            if (selection.StartTime.HasUserValue)
            {

                // For every mode except Relative, the TimeSpan is sent as whole minutes, with the
                // fraction cut off by the cast: 2 h 30 min 40 s gives 150.
                if (selection.StartMode.Value != (byte)Dop2DelayedStartMode.Relative)
                {
                    writemessage.Instances[0].Object.SelectionParaWMField.DelayedStartField = (ulong)selection.StartTime.Value.TotalMinutes;
                    writemessage.Instances[0].Object.SelectionParaWMField.DelayedStartModeField = selection.StartMode.Value;
                }
                else
                {
                    // For Relative, the offset is added to the current UTC time and that point is
                    // converted through ToUnixTimeInSeconds, so the value sent depends on when
                    // this method runs.
                    DateTime tempstartime = DateTime.UtcNow;
                    tempstartime = tempstartime.Add(selection.StartTime.Value);
                    writemessage.Instances[0].Object.SelectionParaWMField.DelayedStartField = (UInt64)tempstartime.ToUnixTimeInSeconds();
                    writemessage.Instances[0].Object.SelectionParaWMField.DelayedStartModeField = selection.StartMode.Value;
                }
            }


            // When the selection names a different program than the device currently runs, only
            // the program id and the delayed start are sent, as a WRITE. Temperature, spin,
            // dosing, extras and stains are applied only when the program already matches, as an
            // APPLY. This early return has to stay ahead of those steps. Without a device the
            // running program is unknown, so the selection goes out as a WRITE.
            if (currentDevice?.DeviceState.ProgramId != selection.Programm.Value)
            {
                writemessage.Instances[0].Object.SelectionTypeField = GLOBAL_EnumSelectionType.GLOBAL_INITIAL_DEFAULT;
                return writemessage;
            }

            // The dosing array is replaced only when at least one container has a detergent
            // selected; otherwise the container array in the message is left untouched. When it is
            // built, it always has two entries: index 0 for ContainerOne and index 1 for
            // ContainerTwo, with detergent byte 0 for an unselected container.
            if (selection.ContainerOne.IsDetergentSelected.Value || selection.ContainerTwo.IsDetergentSelected.Value)
            {
                // Each Dop2_U8 is created with its slot index as the first argument, matching its
                // position in the array.
                Dop2_U8[] temparray = new Dop2_U8[2];

                if (selection.ContainerOne.IsDetergentSelected.Value)
                {
                    temparray[0] = new Dop2_U8(0, (byte)selection.ContainerOne.Detergent.Value);
                }
                else
                {
                    temparray[0] = new Dop2_U8(0, (byte)0);
                }

                if (selection.ContainerTwo.IsDetergentSelected.Value)
                {
                    temparray[1] = new Dop2_U8(1, (byte)selection.ContainerTwo.Detergent.Value);
                }
                else
                {
                    temparray[1] = new Dop2_U8(1, (byte)0);
                }
                // Replaces the whole container array rather than editing single entries.
                writemessage.Instances[0].Object.SelectionParaWMField.AutoDosingField.ContainerField.DataArray = temparray;
            }
            // Derives the info class from the temperature and stores it in the caller's selection:
            // the two eco members give ECOWash, Cold gives ColdWash, and every other member gives
            // Washing. MapPSContext uses the same rule, so a selection that is read and then
            // written back keeps its class.
            if (selection.Temperature.Value == Temperature.ECO_40_39_DEG ||
                selection.Temperature.Value == Temperature.ECO_60_59_DEG)
            {
                selection.TemperatureInfo.Value = TemperatureInfo.ECOWash;
            }
            else if (selection.Temperature.Value == Temperature.Cold)
            {
                selection.TemperatureInfo.Value = TemperatureInfo.ColdWash;
            }
            else
            {
                selection.TemperatureInfo.Value = TemperatureInfo.Washing;
            }

            // The info class picks the table that holds the member. ECO_40_39_DEG goes out as byte
            // 40 with info ECOWash, and _40_DEG also goes out as 40 but with info Washing. The
            // info byte set below is what keeps the two apart.
            if (selection.TemperatureInfo.Value == TemperatureInfo.Washing)
            {
                // Washing members are looked up in TemperatureMapping, so _30_DEG gives 30.
                writemessage.Instances[0].Object.SelectionParaWMField.TemperatureField = (byte)TemperatureMapping[selection.Temperature.Value];
            }
            else if (selection.TemperatureInfo.Value == TemperatureInfo.ECOWash)
            {
                writemessage.Instances[0].Object.SelectionParaWMField.TemperatureField = (byte)EcoTemperatureMapping[selection.Temperature.Value];
            }
            else if (selection.TemperatureInfo.Value == TemperatureInfo.ColdWash)
            {
                // Cold always gives the byte 0.
                writemessage.Instances[0].Object.SelectionParaWMField.TemperatureField = (byte)ColdTemperatureMapping[selection.Temperature.Value];
            }

            writemessage.Instances[0].Object.SelectionParaWMField.TemperatureInfoField = (byte)selection.TemperatureInfo.Value;

            // This uses the indexer, so a speed missing from SpinningSpeedMapping throws
            // KeyNotFoundException here and no message is returned.
            writemessage.Instances[0].Object.SelectionParaWMField.SpinSpeedField = (byte)SpinningSpeedMapping[selection.SpinningSpeed.Value];

            // Set only on this path; the early return above uses GLOBAL_INITIAL_DEFAULT instead.
            writemessage.Instances[0].Object.SelectionTypeField = GLOBAL_EnumSelectionType.GLOBAL_PARAMETRIZATION;

            // A KeyNotFoundException raised while reading the soiling value or storing it is
            // ignored. SoilingDegreeField then keeps its previous content, and the method goes on.
            try
            {
                writemessage.Instances[0].Object.SelectionParaWMField.SoilingDegreeField = (byte)selection.Soiling.Value;
            }
            catch (KeyNotFoundException)
            {
            }

            // The cast keeps only the low byte of the cap value, so 3 stays 3 while 259 would
            // become 3 as well.
            writemessage.Instances[0].Object.SelectionParaWMField.CapField = (byte)selection.CapType.Value;

            // The stain bitmask goes to StainsSelectionField first. If that assignment throws
            // KeyNotFoundException, the mask is stored in StainsSelectionDepricatedField instead.
            try
            {
                writemessage.Instances[0].Object.SelectionParaWMField.StainsSelectionField = GenerateStains(selection);
            }
            catch (KeyNotFoundException)
            {
                // The mask is computed again from the same selection, so both attempts carry the
                // same value.
                writemessage.Instances[0].Object.SelectionParaWMField.StainsSelectionDepricatedField = GenerateStains(selection);
            }

            // Each extra is copied as it stands, but several names differ between the two sides:
            // ExtreGentle feeds GentleField, ExtraQuick feeds QuickField and Soaking feeds
            // SoakField.
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.AllergoWashField = selection.AllergoWash.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.EcoField = selection.Eco.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.ExtraQuietField = selection.ExtraQuiet.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.GentleField = selection.ExtreGentle.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.IntensiveField = selection.Intensive.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.MicrofibreField = selection.Microfibre.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.PreRinseField = selection.PreRinse.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.PreWashField = selection.PreWash.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.QuickField = selection.ExtraQuick.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.RinseHoldField = selection.RinseHold.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.MicrofibreField = selection.Microfibre.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.SoakField = selection.Soaking.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.SteamSmoothingField = selection.SteamSmoothing.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.WaterPlusField = selection.WaterPlus.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.SingleWashField = selection.SingleWash.Value;
            writemessage.Instances[0].Object.SelectionParaWMField.ExtrasField.RinsingPlusField = selection.RinsingPlus.Value;

            return writemessage;
        }

        /// <summary>
        /// Builds the stain bitmask by OR-ing in one Dop2StainConstant flag for each stain whose
        /// Value is true; with no stain set, the result is 0. For example, Blood and Tea give Blood
        /// | Tea. This is the write-side counterpart of the stain reading in MapPSContext, which
        /// tests the same flags with HasFlag.
        /// </summary>
        private UInt32 GenerateStains(WashingMachineProgrammSelection selection)
        {
            Dop2StainConstant tempvalue = (Dop2StainConstant)0;

            if (selection.StainsBlood.Value)
            {
                tempvalue |= Dop2StainConstant.Blood;
            }
            if (selection.StainsCola.Value)
            {
                tempvalue |= Dop2StainConstant.Cola;
            }
            if (selection.StainsEgg.Value)
            {
                tempvalue |= Dop2StainConstant.Egg;
            }
            if (selection.StainsFat.Value)
            {
                tempvalue |= Dop2StainConstant.Fat;
            }
            if (selection.StainsJuice.Value)
            {
                tempvalue |= Dop2StainConstant.Fruit_Vegetable_Juice;
            }
            if (selection.StainsVegetables.Value)
            {
                tempvalue |= Dop2StainConstant.Vegetable;
            }
            if (selection.StainsGrass.Value)
            {
                tempvalue |= Dop2StainConstant.Grass;
            }
            if (selection.StainsCoffee.Value)
            {
                tempvalue |= Dop2StainConstant.Coffee;
            }
            if (selection.StainsCocoa.Value)
            {
                tempvalue |= Dop2StainConstant.Cocoa;
            }
            if (selection.StainsKetchup.Value)
            {
                tempvalue |= Dop2StainConstant.Ketchup;
            }
            if (selection.StainsCollarSoiling.Value)
            {
                tempvalue |= Dop2StainConstant.Collar_Soiling;
            }
            if (selection.StainsLipStick.Value)
            {
                tempvalue |= Dop2StainConstant.Lipstick;
            }
            if (selection.StainsMakeUp.Value)
            {
                tempvalue |= Dop2StainConstant.MakeUp;
            }
            if (selection.StainsMayo.Value)
            {
                tempvalue |= Dop2StainConstant.Mayonnaise;
            }
            if (selection.StainsFruit.Value)
            {
                tempvalue |= Dop2StainConstant.Fruit;
            }
            if (selection.StainsOilGrease.Value)
            {
                tempvalue |= Dop2StainConstant.Oil_Grease;
            }
            if (selection.StainsRedWine.Value)
            {
                tempvalue |= Dop2StainConstant.Redwine;
            }
            if (selection.StainsSandSoil.Value)
            {
                tempvalue |= Dop2StainConstant.Sand_Soil;
            }
            if (selection.StainsChocolate.Value)
            {
                tempvalue |= Dop2StainConstant.Chocolate;
            }
            if (selection.StainsSweat.Value)
            {
                tempvalue |= Dop2StainConstant.Sweat;
            }
            if (selection.StainsTea.Value)
            {
                tempvalue |= Dop2StainConstant.Tea;
            }
            if (selection.StainsUrine.Value)
            {
                tempvalue |= Dop2StainConstant.Urine;
            }
            if (selection.StainsUniversal.Value)
            {
                tempvalue |= Dop2StainConstant.Universal;
            }

            // The combined flags are sent as a 32-bit unsigned value.
            return (UInt32)tempvalue;
        }

        /// <summary>
        /// Casts the domain number to the protocol enum and keeps it only if Enum.IsDefined finds a
        /// member with exactly that value. Any other number becomes GLOBAL_PRG_RESERVED_INVALID.
        /// </summary>
        private GLOBAL_EnumPrgId GetProgId(long givenValue)
        {
            var protocolId = (GLOBAL_EnumPrgId)givenValue;
            if (Enum.IsDefined(typeof(GLOBAL_EnumPrgId), protocolId))
                return protocolId;
            else
                return GLOBAL_EnumPrgId.GLOBAL_PRG_RESERVED_INVALID;
        }

        /// <summary>
        /// Builds a new selection from four messages. MapPSContext runs before MapDeviceContext and
        /// both write Programm, so the program id from the device context is the one that remains.
        /// Each selection flag compares the program context's dosing data with the detergent
        /// message passed in for that container. Any exception from a helper, such as one for an
        /// unknown spin byte, stops the whole mapping.
        /// </summary>
        internal WashingMachineProgrammSelection GetModelFromDto(Protocols.Utils.Dop2Message<GLOBAL_PS_Context> programContextMessage, Protocols.Utils.Dop2Message<GLOBAL_DeviceContext> deviceContextMessage, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer1DetergentMessage, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer2DetergentMessage)
        {
            // Starts from a new selection on each call, so any property no helper sets keeps the
            // value the WashingMachineProgrammSelection constructor gave it.
            WashingMachineProgrammSelection result = new WashingMachineProgrammSelection();

            MapPSContext(ref result, programContextMessage);
            MapDeviceContext(ref result, deviceContextMessage);
            MapTwindosContainer1Detergent(ref result, twindosContainer1DetergentMessage);
            MapTwindosContainer2Detergent(ref result, twindosContainer2DetergentMessage);
            
            MapTwinDosContainer1Selection(ref result, programContextMessage, twindosContainer1DetergentMessage);
            MapTwinDosContainer2Selection(ref result, programContextMessage, twindosContainer2DetergentMessage);

            return result;
        }



        /// <summary>
        /// Copies the program, start mode, temperature, spin speed, soiling, caps, extras and
        /// stains from the program context into result. The method only changes the object's
        /// properties and never assigns result itself.
        /// </summary>
        private void MapPSContext(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_PS_Context> programContextMessage)
        {
            var programContext = programContextMessage.Instances[0].Object;

            // Program attributes are optional in the message. When they are absent, Programm keeps
            // its current value, and GetModelFromDto replaces it from the device context in any
            // case.
            if (programContext.ProgAttributesDWTDWMField != null)
            {
                result.Programm.Value = (long)programContext.ProgAttributesDWTDWMField.ProgIdField;
            }

            // Picks one start mode from the supported bits by precedence. Absolute_start beats
            // Absolute_end because its check runs later and overwrites it, and Relative is taken
            // only when neither absolute bit is present. Bits with Absolute_end and Relative give
            // Absolute_end. Bits with none of the three leave StartMode as the new selection had
            // it.
            Dop2DelayedStartMode tempstartmode =
                (Dop2DelayedStartMode)programContext.ContextParaWMField.DelayedStartModeField.SupportedBitsField;


            if (tempstartmode.HasFlag(Dop2DelayedStartMode.Absolute_end))
            {
                result.StartMode.Value = (byte)Dop2DelayedStartMode.Absolute_end;
            }
            if (tempstartmode.HasFlag(Dop2DelayedStartMode.Absolute_start))
            {
                result.StartMode.Value = (byte)Dop2DelayedStartMode.Absolute_start;
            }
            // The Relative branch requires both absolute bits to be absent so that it cannot
            // overwrite a choice made above.
            if (!tempstartmode.HasFlag(Dop2DelayedStartMode.Absolute_end) &&
               !tempstartmode.HasFlag(Dop2DelayedStartMode.Absolute_start) &&
               tempstartmode.HasFlag(Dop2DelayedStartMode.Relative))
            {
                result.StartMode.Value = (byte)Dop2DelayedStartMode.Relative;
            }

            // The current value is looked up in the table of its info class, as the possible values are.
            if (programContext.ContextParaWMField.TemperaturesField.CurrentValueInfoField == (byte)TemperatureInfo.ECOWash)
            {
                // An eco byte missing from EcoTemperatureMapping falls back to ECO_40_39_DEG, and
                // a cold byte always gives Cold. Any other info byte, not only Washing, is read
                // through TemperatureMapping with its _20_DEG fallback.
                result.Temperature.Value = GetEcoTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.CurrentValueField);
            }
            else if (programContext.ContextParaWMField.TemperaturesField.CurrentValueInfoField == (byte)TemperatureInfo.ColdWash)
            {
                result.Temperature.Value = GetColdTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.CurrentValueField);
            }
            else
            {
                result.Temperature.Value = GetTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.CurrentValueField);
            }
            // The possible values are read separately, and no check ties the current value to this
            // list.
            result.Temperature.PossibleValues = GetPossibleTemperatureValues(programContext);
            // TemperatureInfo is derived from the mapped member rather than copied from the info
            // byte, using the same rule as GetDtoFromModel. An unknown info byte therefore ends up
            // as Washing.
            if (result.Temperature.Value == Temperature.ECO_40_39_DEG ||
                result.Temperature.Value == Temperature.ECO_60_59_DEG)
            {
                result.TemperatureInfo.Value = TemperatureInfo.ECOWash;
            }
            else if (result.Temperature.Value == Temperature.Cold)
            {
                result.TemperatureInfo.Value = TemperatureInfo.ColdWash;
            }
            else
            {
                result.TemperatureInfo.Value = TemperatureInfo.Washing;
            }


            // GetSpinningSpeedEnum throws for a byte missing from SpinningSpeedMapping, which ends
            // GetModelFromDto with KeyNotFoundException. Temperatures, in contrast, fall back to
            // defaults.
            result.SpinningSpeed.Value = GetSpinningSpeedEnum(programContext.ContextParaWMField.SpinSpeedsField.CurrentValueField);
            result.SpinningSpeed.PossibleValues = GetPossibleSpinningSpeeds(programContext);

            // The soiling degree is kept as the raw byte value, with no table in between.
            result.Soiling.Value = programContext.ContextParaWMField.SoilingDegreesField.CurrentValueField;
            result.Soiling.PossibleValues = GetPossibleSoilingDegrees(programContext);

            // Replaces the whole CapType property, request mask included, rather than updating
            // only its value.
            result.CapType = GenerateCapsField(programContext.ContextParaWMField.CapsField);
            
            // these values are optional

            if (programContext.ContextParaWMField.ExtrasField != null)
            {
                // Each extra is rebuilt as a DomainProperty from its request mask and current
                // value, using the same field pairing that GetDtoFromModel writes back. When
                // ExtrasField is null, these properties stay as the new selection created them.
                result.Intensive = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.IntensiveField.RequestMaskField,
                                                        programContext.ContextParaWMField.ExtrasField.IntensiveField.CurrentValueField);
                result.Eco = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.EcoField.RequestMaskField, 
                                                        programContext.ContextParaWMField.ExtrasField.EcoField.CurrentValueField);

                result.ExtraQuiet = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.ExtraQuietField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.ExtraQuietField.CurrentValueField);
                
                result.AllergoWash = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.AllergoWashField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.AllergoWashField.CurrentValueField);

                result.Soaking = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.SoakField.RequestMaskField,
                                                            programContext.ContextParaWMField.ExtrasField.SoakField.CurrentValueField);

                result.ExtraQuick = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.QuickField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.QuickField.CurrentValueField);

                result.RinseHold = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.RinseHoldField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.RinseHoldField.CurrentValueField);

                result.PreWash = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.PreWashField.RequestMaskField,
                                                            programContext.ContextParaWMField.ExtrasField.PreWashField.CurrentValueField);

                result.WaterPlus = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.WaterPlusField.RequestMaskField,
                                                            programContext.ContextParaWMField.ExtrasField.WaterPlusField.CurrentValueField);

                result.RinsingPlus = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.RinsingPlusField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.RinsingPlusField.CurrentValueField);
                
                result.SteamSmoothing = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.SteamSmoothingField.RequestMaskField,
                                                                 programContext.ContextParaWMField.ExtrasField.SteamSmoothingField.CurrentValueField);

                result.PreRinse = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.PreRinseField.RequestMaskField,
                                                            programContext.ContextParaWMField.ExtrasField.PreRinseField.CurrentValueField);

                result.Microfibre = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.MicrofibreField.RequestMaskField,
                                                            programContext.ContextParaWMField.ExtrasField.MicrofibreField.CurrentValueField);

                result.SingleWash = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.SingleWashField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.SingleWashField.CurrentValueField);

                result.ExtreGentle = new DomainProperty<bool>(programContext.ContextParaWMField.ExtrasField.GentleField.RequestMaskField,
                                                                programContext.ContextParaWMField.ExtrasField.GentleField.CurrentValueField);
            }

            // Stains are read here only from the deprecated field, although the write side tries
            // StainsSelectionField first. The first pass replaces each stain the device supports
            // with a property built as (true, true), in the same argument order the extras use for
            // request mask and current value. Stains that are not supported keep the object the
            // new selection gave them.
            if (programContext.ContextParaWMField.StainsSelectionDepricatedField != null)
            {
                //Stains
                Dop2StainConstant tempstains = (Dop2StainConstant)programContext.ContextParaWMField.StainsSelectionDepricatedField.SupportedBitsField;

                if (tempstains.HasFlag(Dop2StainConstant.Blood))
                {
                    result.StainsBlood = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Cola))
                {
                    result.StainsCola = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Egg))
                {
                    result.StainsEgg = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Fat))
                {
                    result.StainsFat = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Fruit_Vegetable_Juice))
                {
                    result.StainsJuice = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Vegetable))
                {
                    result.StainsVegetables = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Grass))
                {
                    result.StainsGrass = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Coffee))
                {
                    result.StainsCoffee = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Cocoa))
                {
                    result.StainsCocoa = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Ketchup))
                {
                    result.StainsKetchup = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Collar_Soiling))
                {
                    result.StainsCollarSoiling = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Lipstick))
                {
                    result.StainsLipStick = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.MakeUp))
                {
                    result.StainsMakeUp = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Mayonnaise))
                {
                    result.StainsMayo = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Fruit))
                {
                    result.StainsFruit = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Oil_Grease))
                {
                    result.StainsOilGrease = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Redwine))
                {
                    result.StainsRedWine = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Sand_Soil))
                {
                    result.StainsSandSoil = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Chocolate))
                {
                    result.StainsChocolate = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Sweat))
                {
                    result.StainsSweat = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Tea))
                {
                    result.StainsTea = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Urine))
                {
                    result.StainsUrine = new DomainProperty<bool>(true, true);
                }
                if (tempstains.HasFlag(Dop2StainConstant.Universal))
                {
                    result.StainsUniversal = new DomainProperty<bool>(true, true);
                }


                // The second pass ORs in the current bits for every stain, supported or not, so
                // each stain property must already exist on the fresh selection. OR can only turn
                // a Value on: a stain ends true when either the first pass or the device's current
                // bits set it.
                Dop2StainConstant currentstains =
               (Dop2StainConstant)programContext.ContextParaWMField.StainsSelectionDepricatedField.CurrentValueField;

                result.StainsBlood.Value |= currentstains.HasFlag(Dop2StainConstant.Blood);
                result.StainsCola.Value |= currentstains.HasFlag(Dop2StainConstant.Cola);
                result.StainsEgg.Value |= currentstains.HasFlag(Dop2StainConstant.Egg);
                result.StainsFat.Value |= currentstains.HasFlag(Dop2StainConstant.Fat);
                result.StainsJuice.Value |= currentstains.HasFlag(Dop2StainConstant.Fruit_Vegetable_Juice);
                result.StainsVegetables.Value |= currentstains.HasFlag(Dop2StainConstant.Vegetable);
                result.StainsGrass.Value |= currentstains.HasFlag(Dop2StainConstant.Grass);
                result.StainsCoffee.Value |= currentstains.HasFlag(Dop2StainConstant.Coffee);
                result.StainsCocoa.Value |= currentstains.HasFlag(Dop2StainConstant.Cocoa);
                result.StainsKetchup.Value |= currentstains.HasFlag(Dop2StainConstant.Ketchup);
                result.StainsCollarSoiling.Value |= currentstains.HasFlag(Dop2StainConstant.Collar_Soiling);
                result.StainsLipStick.Value |= currentstains.HasFlag(Dop2StainConstant.Lipstick);
                result.StainsMakeUp.Value |= currentstains.HasFlag(Dop2StainConstant.MakeUp);
                result.StainsMayo.Value |= currentstains.HasFlag(Dop2StainConstant.Mayonnaise);
                result.StainsFruit.Value |= currentstains.HasFlag(Dop2StainConstant.Fruit);
                result.StainsOilGrease.Value |= currentstains.HasFlag(Dop2StainConstant.Oil_Grease);
                result.StainsRedWine.Value |= currentstains.HasFlag(Dop2StainConstant.Redwine);
                result.StainsSandSoil.Value |= currentstains.HasFlag(Dop2StainConstant.Sand_Soil);
                result.StainsChocolate.Value |= currentstains.HasFlag(Dop2StainConstant.Chocolate);
                result.StainsSweat.Value |= currentstains.HasFlag(Dop2StainConstant.Sweat);
                result.StainsTea.Value |= currentstains.HasFlag(Dop2StainConstant.Tea);
                result.StainsUrine.Value |= currentstains.HasFlag(Dop2StainConstant.Urine);
                result.StainsUniversal.Value |= currentstains.HasFlag(Dop2StainConstant.Universal);
            }
        }

        /// <summary>
        /// Reads NumOfElementsField entries and takes each value's info class from the same index
        /// of ValueInfoField to choose the table. Entries whose info byte is not Washing, ECOWash
        /// or ColdWash are skipped, so the list can be shorter than the count. Because of the table
        /// fallbacks, the list can also contain repeats: Washing bytes 85 and 20 both give _20_DEG.
        /// </summary>
        private List<Temperature> GetPossibleTemperatureValues(GLOBAL_PS_Context programContext)
        {
            List<Temperature> returnValue = new List<Temperature>();
            // The loop is bounded only by NumOfElementsField and indexes ValueInfoField and
            // ParameterArrayField in step, so both arrays must hold at least that many entries.
            for (int i = 0; i < programContext.ContextParaWMField.TemperaturesField.NumOfElementsField; i++)
            {
                if (programContext.ContextParaWMField.TemperaturesField.ValueInfoField.DataArray[i].GetData() == (byte)TemperatureInfo.Washing)
                {
                    returnValue.Add(GetTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.ParameterArrayField.DataArray[i].GetData()));
                }
                else if (programContext.ContextParaWMField.TemperaturesField.ValueInfoField.DataArray[i].GetData() == (byte)TemperatureInfo.ECOWash)
                {
                    returnValue.Add(GetEcoTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.ParameterArrayField.DataArray[i].GetData()));
                }
                else if (programContext.ContextParaWMField.TemperaturesField.ValueInfoField.DataArray[i].GetData() == (byte)TemperatureInfo.ColdWash)
                {
                    returnValue.Add(GetColdTemperatureEnum(programContext.ContextParaWMField.TemperaturesField.ParameterArrayField.DataArray[i].GetData()));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Converts each of the first NumOfElementsField spin bytes; for example, bytes 40 and 120
        /// give _400U_MIN and _1200U_MIN. A single unknown byte throws, and no list is returned.
        /// </summary>
        private List<SpinningSpeed> GetPossibleSpinningSpeeds(GLOBAL_PS_Context programContext)
        {
            List<SpinningSpeed> returnValue = new List<SpinningSpeed>();
            for (int i = 0; i < programContext.ContextParaWMField.SpinSpeedsField.NumOfElementsField; i++)
            {
                returnValue.Add(GetSpinningSpeedEnum(programContext.ContextParaWMField.SpinSpeedsField.ParameterArrayField.DataArray[i].GetData()));
            }
            return returnValue;
        }

        /// <summary>
        /// Returns NumOfElementsField soiling bytes and pads with 0 where the count runs past the
        /// array: a count of 4 over the array 1, 3 gives 1, 3, 0, 0. A count of 0 gives an empty
        /// list.
        /// </summary>
        private List<Int64> GetPossibleSoilingDegrees(GLOBAL_PS_Context programContext)
        {
            var temparray = programContext.ContextParaWMField.SoilingDegreesField.ParameterArrayField.DataArray;
            List<Int64> returnValue = new List<Int64>();
            for (int i = 0; i < programContext.ContextParaWMField.SoilingDegreesField.NumOfElementsField; i++)
            {
                // This check guards against a count larger than the array, which the temperature
                // and spin loops do not do.
                if (i < temparray.Length)
                {
                    byte temp = temparray[i].GetData();
                    returnValue.Add(temp); 
                }
                else
                {
                    returnValue.Add(0);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Runs after MapPSContext, so this program id replaces the one read from the program
        /// context.
        /// </summary>
        private void MapDeviceContext(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_DeviceContext> deviceContextMessage)
        {
            var deviceContext = deviceContextMessage.Instances[0].Object;
            result.Programm.Value = (long)deviceContext.ProgAttributesDWTDWMField.ProgIdField;
        }

        /// <summary>
        /// Stores container one's detergent exactly as the value message reports it.
        /// </summary>
        private void MapTwindosContainer1Detergent(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer1DetergentMessage)
        {
            var twindosContainer1Detergent = twindosContainer1DetergentMessage.Instances[0].Object;
            result.ContainerOne.Detergent.Value = twindosContainer1Detergent.CurrentValueField;
        }

        /// <summary>
        /// The container two counterpart of MapTwindosContainer1Detergent.
        /// </summary>
        private void MapTwindosContainer2Detergent(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer2DetergentMessage)
        {
            var twindosContainer2Detergent = twindosContainer2DetergentMessage.Instances[0].Object;
            result.ContainerTwo.Detergent.Value = twindosContainer2Detergent.CurrentValueField;
        }

        /// <summary>
        /// Marks container one's detergent as selected when byte 16 of the first dosing container
        /// object, as returned by GetAsByte, equals the detergent value in that container's value
        /// message. For example, byte 2 against value 2 gives true, and byte 2 against value 3
        /// gives false.
        /// </summary>
        private void MapTwinDosContainer1Selection(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_PS_Context> programContextMessage, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer1DetergentMessage)
        {
            var programContext = programContextMessage.Instances[0].Object;
            var twindosContainer1Detergent = twindosContainer1DetergentMessage.Instances[0].Object;

            result.ContainerOne.IsDetergentSelected.Value = (programContext.ContextParaWMField.AutoDosingField.ContainerField.GetDop2Objects()[0].GetAsByte()[16] == twindosContainer1Detergent.CurrentValueField);
        }

        /// <summary>
        /// Makes the same comparison for container two, using the second dosing container object
        /// and the second detergent message.
        /// </summary>
        private void MapTwinDosContainer2Selection(ref WashingMachineProgrammSelection result, Protocols.Utils.Dop2Message<GLOBAL_PS_Context> programContextMessage, Protocols.Utils.Dop2Message<GLOBAL_SF_Value> twindosContainer2DetergentMessage)
        {
            var programContext = programContextMessage.Instances[0].Object;
            var twindosContainer2Detergent = twindosContainer2DetergentMessage.Instances[0].Object;

            result.ContainerTwo.IsDetergentSelected.Value = (programContext.ContextParaWMField.AutoDosingField.ContainerField.GetDop2Objects()[1].GetAsByte()[16] == twindosContainer2Detergent.CurrentValueField);
        }

        /// <summary>
        /// Builds the cap property from the request mask and fills PossibleValues with the first
        /// NumOfElementsField bytes. It then sets Value to the current byte, which replaces the 0
        /// passed to the constructor.
        /// </summary>
        private DomainPropertyEnum<long> GenerateCapsField(Protocols.Dop2.Dto.WM.GLOBAL_GenericParameterValueArrayU8 capsField)
        {
            DomainPropertyEnum<long> result = new DomainPropertyEnum<long>(capsField.RequestMaskField, 0);
            List<long> possibleValues = new List<long>();

            for (int i = 0; i < capsField.NumOfElementsField; i++)
            {
                possibleValues.Add(capsField.ParameterArrayField.DataArray[i].GetData());
            }

            result.PossibleValues = possibleValues;
            // The current byte is stored whether or not it appears in the possible values.
            result.Value = (long)capsField.CurrentValueField;

            return result;
        }

        /// <summary>
        /// Finds the protocol id for a domain program id by scanning the table's values, the
        /// reverse of its key-to-value direction. For example, 298 gives 28, 4 gives 4 and 297
        /// gives 32767. A domain id that is not among the values, such as 152, throws
        /// KeyNotFoundException.
        /// </summary>
        public static int GetProtocolIdByDomainModelId(int DomainModelId)
        {
            WashingMachineProgrammId idToFind = (WashingMachineProgrammId)DomainModelId;

            // Each call scans the table linearly, and the table holds 180 entries.
            foreach (var item in Dop2ProgIdMapping)
            {
                if (item.Value == idToFind)
                {
                    return (int)item.Key;
                }
            }

            // The exception message does not include the id that was requested.
            throw new KeyNotFoundException(string.Format("Dop2 value could not be found"));
        }

        /// <summary>
        /// Looks up a plain temperature by scanning TemperatureMapping by value. A byte not in the
        /// table gives _20_DEG instead of failing, so 20 and 85 both read as _20_DEG.
        /// </summary>
        private Temperature GetTemperatureEnum(byte v)
        {
            foreach (var item in TemperatureMapping)
            {
                if (item.Value == v)
                    return item.Key;
            }

            return Temperature._20_DEG;
        }

        /// <summary>
        /// Eco reverse lookup: 60 gives ECO_60_59_DEG, and every other byte, 40 included, gives
        /// ECO_40_39_DEG.
        /// </summary>
        private Temperature GetEcoTemperatureEnum(byte v)
        {
            foreach (var item in EcoTemperatureMapping)
            {
                if (item.Value == v)
                    return item.Key;
            }

            return Temperature.ECO_40_39_DEG;
        }

        /// <summary>
        /// Every byte yields Cold: 0 through the table entry, and anything else through the
        /// fallback.
        /// </summary>
        private Temperature GetColdTemperatureEnum(byte v)
        {
            foreach (var item in ColdTemperatureMapping)
            {
                if (item.Value == v)
                    return item.Key;
            }

            return Temperature.Cold;
        }

        /// <summary>
        /// Reverse spin lookup: 120 gives _1200U_MIN and 0 gives NO_SPIN. Unlike the temperature
        /// lookups, it has no fallback, so a byte such as 45 throws KeyNotFoundException.
        /// </summary>
        private SpinningSpeed GetSpinningSpeedEnum(byte v)
        {
            foreach (var item in SpinningSpeedMapping)
            {
                if (item.Value == v)
                    return item.Key;
            }

            throw new KeyNotFoundException(String.Format("Given value could not be found in Mapping dictionary"));
        }
    }
}
