/*
 * Simulates tumble dryer data for programme selection, device readings and demo dryer details,
 * without contacting a real appliance. Results are generated on first request and then cached per
 * fabrication number in static dictionaries, so every factory instance returns the same objects
 * for the same dryer. Demo devices get fixed values from a generated TumbleDryer model, while
 * other devices get random extras and programme ids. SetProgrammAsync stores a selection, makes
 * sure the read instance and dryer model exist, and then copies the chosen programme into the
 * cached dryer.
 */
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.ProgrammSelection;
using System;
using System.Collections.Generic;

using System.Threading.Tasks;

namespace Torrito.Core.DomainMapping.Mocks
{
    public class TumbleDryerMockFactory
    {
        /// <summary>
        /// Per-instance generator used for random extras, programme ids and energy readings, so
        /// random values differ between factory instances while the caches are shared.
        /// </summary>
        private Random rand = new Random();

        /// <summary>
        /// Cached read-side data keyed by fabrication number; static, so it lives for the whole
        /// process and is shared by all factories.
        /// </summary>
        private static Dictionary<string, ProtocolTumbleDryer> _mockreadinstances = new Dictionary<string, ProtocolTumbleDryer>();
        /// <summary>
        /// Cached programme selections keyed by fabrication number; overwritten by SetProgrammAsync
        /// and filled lazily by GetProgrammSelection.
        /// </summary>
        private static Dictionary<string, TumbleDryerProgrammSelection> _mockwriteinstances = new Dictionary<string, TumbleDryerProgrammSelection>();
        /// <summary>
        /// Cached dryer models keyed by fabrication number; demo branches read from it with the
        /// indexer, which throws KeyNotFoundException when no entry was created yet.
        /// </summary>
        private static Dictionary<string, TumbleDryer> _mockTumbledryer = new Dictionary<string, TumbleDryer>();

        public TumbleDryerMockFactory()
        {

        }

        /// <summary>
        /// Returns the cached selection for the fabrication number, generating it on the first
        /// call, so later calls and later SetProgrammAsync writes are seen by the same object.
        /// </summary>
        public async Task<TumbleDryerProgrammSelection> GetProgrammSelection(string fabnumber, Device device)
        {
            return await Task.Run(() =>
                {
                    if (!_mockwriteinstances.ContainsKey(fabnumber))
                    {
                        _mockwriteinstances.Add(fabnumber, GenerateProgrammSelection(fabnumber, device));
                    }

                    return _mockwriteinstances[fabnumber];
                });
        }

        /// <summary>
        /// Builds a new selection whose programme comes from the device state; extras are random
        /// for real devices and copied from the cached dryer model for demo devices.
        /// </summary>
        private TumbleDryerProgrammSelection GenerateProgrammSelection(string fabnumber, Device device)
        {
            var selection = new TumbleDryerProgrammSelection();
            selection.Programm.Value = device.DeviceState.ProgramId;

            // Demo devices take the branch below, which needs GetTumbleDryerDetails to have run
            // for this fabrication number first.
            if (!(device is DemoDevice))
            {
                selection.ExtraEco = GenerateRandomExtra();
                selection.ExtraShort = GenerateRandomExtra();
                selection.ExtraGentle = GenerateRandomExtra();
                selection.ExtraHygiene = GenerateRandomExtra();
                selection.ExtraRefresh = GenerateRandomExtra();
                selection.ExtraAntiCrease = GenerateRandomExtra();
                selection.ExtraAutomaticLoadControl = GenerateRandomExtra();
            }
            else
            {
                selection.ExtraEco = _mockTumbledryer[fabnumber].ExtraEco;
                selection.ExtraShort = _mockTumbledryer[fabnumber].ExtraShort;
                selection.ExtraGentle = _mockTumbledryer[fabnumber].ExtraGentle;
                // The dryer model calls this extra ExtraSanitize, and it is mapped onto the
                // selection's ExtraHygiene.
                selection.ExtraHygiene = _mockTumbledryer[fabnumber].ExtraSanitize;
                selection.ExtraRefresh = _mockTumbledryer[fabnumber].ExtraRefresh;
                selection.ExtraAntiCrease = _mockTumbledryer[fabnumber].ExtraAntiCrease;
                selection.ExtraAutomaticLoadControl = _mockTumbledryer[fabnumber].ExtraAutomaticLoadControl;
            }

            // Six moisture levels are offered, and each gets a localization key in the dictionary
            // below.
            selection.ResidualMoisture.PossibleValues.AddRange(new List<ResidualMoistureLevel>() {
                ResidualMoistureLevel.None, ResidualMoistureLevel.ClosetDry, ResidualMoistureLevel.SlightlyDry,
                ResidualMoistureLevel.ClosetDryPlus, ResidualMoistureLevel.IronHumid1, ResidualMoistureLevel.ExtraDry
            });

            // Each key is the format prefix followed by the level's integer value, so the key text
            // changes if the enum numbering changes.
            selection.ResidualMoisture.PossibleValuesLocalizationKeys = new Dictionary<ResidualMoistureLevel, string>()
            {
                { ResidualMoistureLevel.None,            string.Format("TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{0}" ,(int)ResidualMoistureLevel.None)},
                { ResidualMoistureLevel.ClosetDry,    string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",(int)ResidualMoistureLevel.ClosetDry)},
                { ResidualMoistureLevel.SlightlyDry,     string.Format("WA__VERSCHMUTZUNGSGRADENUM_{0}",(int)ResidualMoistureLevel.SlightlyDry)},
                { ResidualMoistureLevel.ClosetDryPlus,           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",(int)ResidualMoistureLevel.ClosetDryPlus)},
                { ResidualMoistureLevel.IronHumid1,    string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",(int)ResidualMoistureLevel.IronHumid1)},
                { ResidualMoistureLevel.ExtraDry,   string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",(int)ResidualMoistureLevel.ExtraDry)}
            };

            return selection;
        }

        /// <summary>
        /// Saves the selection as the current one for this fabrication number, then ensures the
        /// read instance and dryer model exist before writing the programme id into the dryer.
        /// </summary>
        public async Task<TumbleDryerProgrammSelection> SetProgrammAsync(TumbleDryerProgrammSelection selection, string fabnumber, Device device)
        {
            // Covers both a first write and a later overwrite, so the newest selection always
            // replaces any generated one.
            if (!_mockwriteinstances.ContainsKey(fabnumber))
            {
                _mockwriteinstances.Add(fabnumber, selection);
            }
            else
            {
                _mockwriteinstances[fabnumber] = selection;
            }

            if (!_mockreadinstances.ContainsKey(fabnumber))
            {
                await this.GetDeviceDetails(fabnumber, device);
            }

            // The dryer model must exist before SetDetails, because SetDetails indexes the cache
            // directly.
            if (!_mockTumbledryer.ContainsKey(fabnumber))
            {
                await this.GetTumbleDryerDetails(fabnumber, device);
            }

            // Returns the cached entry, which is the same selection object that was passed in.
            this.SetDetails(selection, device);
            return _mockwriteinstances[fabnumber];
        }

        /// <summary>
        /// Always yields an empty product list.
        /// </summary>
        public async Task<List<ProductListItem>> GetProductList()
        {
            return await Task.Run(() =>
            {
                return new List<ProductListItem>();
            });
        }

        /// <summary>
        /// Copies the chosen programme into the cached dryer, looked up by the device's own
        /// FabricationNumber rather than the fabnumber argument.
        /// </summary>
        private void SetDetails(TumbleDryerProgrammSelection selection, Device device)
        {
            _mockTumbledryer[device.FabricationNumber].ProgramId.Value = selection.Programm.Value;
        }

        /// <summary>
        /// Picks any member of TumbleDryerProgrammId with equal chance and widens its integer value
        /// to long.
        /// </summary>
        public long GetRandomProgrammId()
        {
            var values = Enum.GetValues(typeof(TumbleDryerProgrammId));
            // rand.Next(n) returns 0 to n-1, so for an enum of n members every index is in range;
            // the boxed enum is unboxed through an int cast.
            return (int)values.GetValue(this.rand.Next(values.Length));
        }

        /// <summary>
        /// NextDouble lies in [0, 1), so values above 0.5 make roughly half of the extras true.
        /// </summary>
        private DomainProperty<bool> GenerateRandomExtra()
        {
            return new DomainProperty<bool>()
            {
                IsVisible = true, IsWritable = true, Value = rand.NextDouble() > 0.5
            };
        }

        /// <summary>
        /// Demo devices get a fixed list of fourteen programmes with the cached dryer's current
        /// programme; other devices get every programme except keinProgrammgewaehlt and a random
        /// current value.
        /// </summary>
        public async Task<BaseProgrammSelection<long>> GetProgrammList(Device device)
        {
            return await Task.Run(() =>
            {
                if (device is DemoDevice)
                {
                    var selection = new TumbleDryerProgrammSelection();
                    // Reads the programme stored by SetDetails or by the demo defaults, so a
                    // programme set through SetProgrammAsync is shown here as the current value.
                    selection.Programm.Value = _mockTumbledryer[device.FabricationNumber].ProgramId.Value;
                    selection.Programm.PossibleValues = new List<long>()
                    {
                        (int)TumbleDryerProgrammId.Baumwolle,
                        (int)TumbleDryerProgrammId.Express,
                        (int)TumbleDryerProgrammId.Sport,
                        (int)TumbleDryerProgrammId.Fein,
                        (int)TumbleDryerProgrammId.Pflegeleicht,
                        (int)TumbleDryerProgrammId.Jeans,
                        (int)TumbleDryerProgrammId.Automatik,
                        (int)TumbleDryerProgrammId.Hygiene,
                        (int)TumbleDryerProgrammId.Schonglaetten,
                        (int)TumbleDryerProgrammId.Glaetten,
                        (int)TumbleDryerProgrammId.Wolle,
                        (int)TumbleDryerProgrammId.ZeitWarm,
                        (int)TumbleDryerProgrammId.ZeitKalt,
                        (int)TumbleDryerProgrammId.Reaktivieren,
                    };
                    selection.Programm.IsWritable = true;
                    selection.Programm.IsVisible = true;

                    return selection;
                }

                var list = new List<long>();

                foreach (var item in Enum.GetValues(typeof(TumbleDryerProgrammId)))
                {
                    // The "no programme" member is left out of the offered choices.
                    if ((TumbleDryerProgrammId)item != TumbleDryerProgrammId.keinProgrammgewaehlt)
                        list.Add((int)item);
                }

                var rnd = new TumbleDryerProgrammSelection();
                // The random current value is chosen from the whole enum, so it is not limited to
                // the filtered list.
                rnd.Programm.Value = this.GetRandomProgrammId();
                rnd.Programm.PossibleValues = list;
                rnd.Programm.IsWritable = true;
                rnd.Programm.IsVisible = true;
                return rnd;
            });
        }

        /// <summary>
        /// Generates the read instance once per fabrication number and returns the cached instance
        /// afterwards.
        /// </summary>
        public async Task<ProtocolTumbleDryer> GetDeviceDetails(string fabnumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockreadinstances.ContainsKey(fabnumber))
                {
                    _mockreadinstances.Add(fabnumber, this.GenerateReadInstance(device));
                }

                return _mockreadinstances[fabnumber];
            });
        }

        /// <summary>
        /// The two energy values come from rand.Next(0, 100), giving 0 to 99 inclusive, and the
        /// programme id is random.
        /// </summary>
        private ProtocolTumbleDryer GenerateReadInstance(Device device)
        {
            var instance = new ProtocolTumbleDryer();

            instance.EcoFeedBackEnegeryForeCast.Value = rand.Next(0, 100);
            instance.EcoFeedBackEnegeryConsumptionCurrent.Value = rand.Next(0, 100);
            instance.ProgramId.Value = this.GetRandomProgrammId();

            return instance;
        }

        /// <summary>
        /// Every dryer, demo or not, is built from the fixed demo details.
        /// </summary>
        private TumbleDryer GenerateTumbleDryer(Device device)
        {
            return GenerateDemoDeviceDetails(device);
        }

        /// <summary>
        /// Fills a dryer model with visible, mostly fixed demo values: cotton programme, 93 minutes
        /// remaining, a maximum load of 5, drying step ClosetDry and only the eco extra switched
        /// on.
        /// </summary>
        private TumbleDryer GenerateDemoDeviceDetails(Device device)
        {
            var dryer = new TumbleDryer();

            dryer.IsMobileControlOn.Value = true;
            dryer.IsMobileControlOn.IsVisible = true;

            dryer.ProgramId.Value = (int)TumbleDryerProgrammId.Baumwolle;
            dryer.ProgramId.IsVisible = true;
            dryer.ProgramId.LocalizationKey = "TR__APPDATAPROGRAMMWAHLPROGRAMMIDENUM__1";

            // Status is taken from the device, and the remaining time is written back into the
            // device state, so building this model also changes the passed device.
            dryer.State.Value = device.DeviceState.Status;
            dryer.RemainingTime.Value = TimeSpan.FromMinutes(93);
            device.DeviceState.RemainingTime = dryer.RemainingTime.Value;
            dryer.RemainingTime.IsVisible = true;

            dryer.StartTime.IsVisible = true;
            dryer.Duration.IsVisible = true;

            //maxload
            dryer.MaxLoad.Value = 5;
            dryer.MaxLoad.IsVisible = true;

            //dryingstep
            dryer.DryingStep.Value = (int)ResidualMoistureLevel.ClosetDry;
            dryer.DryingStep.LocalizationKey = "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__2";
            dryer.DryingStep.IsVisible = true;
            // Drying steps 1 to 4 are offered; the dictionary below keys each one by its value,
            // for example step 3 maps to the prefix ending in "__3".
            dryer.DryingStep.PossibleValues.AddRange(new List<long>()
            {
                1,
                2,
                3,
                4
            });

            dryer.DryingStep.PossibleValuesLocalizationKeys = new Dictionary<long, string>
            {
                {
                    dryer.DryingStep.PossibleValues[0],string.Format(
                        "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{0}",
                        dryer.DryingStep.PossibleValues[0])
                },
                {
                    dryer.DryingStep.PossibleValues[1],string.Format(
                        "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{0}",
                        dryer.DryingStep.PossibleValues[1])
                },
                {
                    dryer.DryingStep.PossibleValues[2],string.Format(
                        "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{0}",
                        dryer.DryingStep.PossibleValues[2])
                },
                {
                    dryer.DryingStep.PossibleValues[3],string.Format(
                        "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{0}",
                        dryer.DryingStep.PossibleValues[3])
                },
            };

            //eco
            dryer.ExtraEco.IsVisible = true;
            dryer.ExtraEco.IsWritable = true;
            dryer.ExtraEco.Value = true;
            dryer.ExtraEco.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAECO";

            //short
            dryer.ExtraShort.IsVisible = true;
            dryer.ExtraShort.IsWritable = true;
            dryer.ExtraShort.Value = false;
            dryer.ExtraShort.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAKURZ";

            //gentle
            dryer.ExtraGentle.IsVisible = true;
            dryer.ExtraGentle.IsWritable = true;
            dryer.ExtraGentle.Value = false;
            dryer.ExtraGentle.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRASCHONEN";

            //refresh
            dryer.ExtraRefresh.IsVisible = true;
            dryer.ExtraRefresh.IsWritable = true;
            dryer.ExtraRefresh.Value = false;
            dryer.ExtraRefresh.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAAUFFRISCHEN";

            //sanitize
            dryer.ExtraSanitize.IsVisible = true;
            dryer.ExtraSanitize.IsWritable = true;
            dryer.ExtraSanitize.Value = false;
            dryer.ExtraSanitize.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAHYGIENE";

            //anticrease
            dryer.ExtraAntiCrease.IsVisible = true;
            dryer.ExtraAntiCrease.IsWritable = true;
            dryer.ExtraAntiCrease.Value = false;
            dryer.ExtraAntiCrease.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAKNITTERSCHUTZ";

            //ldc
            dryer.ExtraAutomaticLoadControl.IsVisible = true;
            dryer.ExtraAutomaticLoadControl.IsWritable = true;
            dryer.ExtraAutomaticLoadControl.Value = false;
            dryer.ExtraAutomaticLoadControl.LocalizationKey = "TR__APPDATAPROGRAMMWAHLSETZENLE__SETTINGEXTRAMENGENAUTOMATIK";

            //ecopreview
            dryer.EcoFeedBackEnegeryForeCast.Value = 6;
            dryer.EcoFeedBackEnegeryForeCast.IsVisible = true;

            // Only visibility is set for the start action, and it is returned together with the
            // rest of the model.
            dryer.StartAction.IsVisible = true;
            return dryer;
        }

        /// <summary>
        /// Creates the dryer model on the first request for a fabrication number and returns the
        /// cached one afterwards; SetProgrammAsync calls it before SetDetails, and the demo
        /// branches depend on it.
        /// </summary>
        internal async Task<TumbleDryer> GetTumbleDryerDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockTumbledryer.ContainsKey(fabricationNumber))
                {
                    _mockTumbledryer.Add(fabricationNumber, this.GenerateTumbleDryer(device));
                }

                return _mockTumbledryer[fabricationNumber];
            });
        }
    }
}
