/*
 * Lets the user set the fill levels of the two TwinDos containers of one appliance, identified by
 * its fabrication number. The constructor takes the preset levels, which containers are present
 * and the detergent names. SetFillLevel later reads the bound FillLevel values, builds a program
 * selection, sends it over a new cloud connection, shows a toast and then runs the optional
 * success callback. Localized texts for the screen are exposed as read-only properties, and a
 * nested bundle carries the same presets in one object.
 */
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Client.TestIds;
using Torrito.Core;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Order.ViewModels;
using Torrito.Appliances.ViewModels;
using System;
namespace Torrito.Appliances.ViewModels
{
    public class TwinDosFillLevelViewModel : ViewModelBase
    {
        public TwinDosFillLevelViewModel (IMainThreadDispatcher mainThreadDispatcher, IRestClient client, string fabricationNumber, int presetFill1, int presetFill2, bool enableFill1, bool enableFill2, string det1, string det2, Action successSet = null)
            : base (mainThreadDispatcher)
        {
            _client = client;
            _fabricationNumber = fabricationNumber;
            FillLevel1 = presetFill1;
            FillLevel2 = presetFill2;
            EnableFill1 = enableFill1;
            EnableFill2 = enableFill2;
            SelectedDetergent1 = det1;
            SelectedDetergent2 = det2;
            _successfullSet = successSet;
        }

        string               _fabricationNumber;
        IRestClient         _client;
        private Action       _successfullSet;

        public virtual async Task SetFillLevel ()
        {
            // The device is looked up by fabrication number; if the repository has no managed
            // device for it, the null-conditional passes null on to the connection factory.
            CloudDeviceConnection conn = CloudDeviceConnectionFactory.GetNewConnection (_client, GlobalAppContext.Instance.DeviceRepository.GetManagedDevice (_fabricationNumber)?.Device);
            // The nested initializers do not create containers: they set Value on the FillLevel
            // objects that ContainerOne and ContainerTwo already hold, so those must exist after
            // the selection's constructor. Casting int to short in an unchecked context wraps
            // values above 32767, so 40000 becomes -25536.
            WashingMachineProgrammSelection twindosProg = new WashingMachineProgrammSelection
            {
                ContainerOne = {
                    FillLevel = {
                        Value = (short)FillLevel1
                    }
                },
                ContainerTwo = {
                    FillLevel = {
                        Value =(short)FillLevel2
                    }
                },
                FillingLevelSet = true
            };
            // The toast and the success callback only run after this call completes; an exception
            // here propagates and skips both.
            await conn.SetProgrammAsync (twindosProg);
            GlobalAppContext.Instance.ToastService.Toast (FillLevelSuccessText);
            // The callback is optional and defaults to null in the constructor.
            if (_successfullSet!=null)
            {
                _successfullSet.Invoke();
            }
        }


        #region Strings

        public string NavigationTitle
        {
            get { return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_NAV_TITLE_LABEL__INFO".Localize (); }
        }

        public string Header
        {
            get { return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_CONTENT_HEADING__INFO".Localize (); }
        }

        public string SubHeader
        {
            get { return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_CONTENT_DSCRIPTION__INFO".Localize (); }
        }
        public string SetFillLevelButtonText
        {
            get{ return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_BUTTON_LABEL__INFO".Localize(); }
        }
           

        public string FillLevelSuccessText
        {
            get{ return "APP__UPDATE_ALERT_SUCCESS_DESCRIPTION__INFO".Localize(); }
        }

        public string NetworkFailureText
        {
            get{ return "APP__NETWORK_FAILURE_COMMUNICATION_ERROR_TITLE__INFO".Localize(); }
        }

        public string CartridgeOneTitle
        {
            get{ return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_SLOT1__INFO".Localize(); }
        }

        public string CartridgeTwoTitle
        {
            get{ return "APP__SHOP_MVP_SET_TWINDOS_FILL_LEVELS_SLOT2__INFO".Localize(); }
        }
        #endregion

        #region bindable


        int _fillLevel1;
        /// <summary>
        /// Each level is cast to short when sent, so only values within the short range reach the
        /// device unchanged.
        /// </summary>
        public int FillLevel1
        {
            get
            {
                return _fillLevel1;
            }
            set
            {
                SetProperty (ref _fillLevel1, value);
            }
        }

        int _fillLevel2;
        public int FillLevel2
        {
            get
            {
                return _fillLevel2;
            }
            set
            {
                SetProperty (ref _fillLevel2, value);
            }
        }

        /// <summary>
        /// A disabled container shows the localized removed text instead of the detergent name; the
        /// result is recomputed from EnableFill1 on every read.
        /// </summary>
        public string Detergent1
        {
            get
            {
                if (!_enableFill1)
                {
                    return "WA__WA_TWINDOS_CONTAINER_REMOVED__INFO".Localize();
                }
                return SelectedDetergent1;
            }
        }

        /// <summary>
        /// Mirrors Detergent1 for the second container, keyed on EnableFill2.
        /// </summary>
        public string Detergent2
        {
            get
            {
                if (!_enableFill2)
                {
                    return "WA__WA_TWINDOS_CONTAINER_REMOVED__INFO".Localize();
                }
                return SelectedDetergent2;
            }
        }
        /// <summary>
        /// The enable flags are written straight to their fields, not through SetProperty as the
        /// fill levels are.
        /// </summary>
        bool _enableFill1;
        public bool EnableFill1
        {
            get
            {
                return _enableFill1;
            }
            set
            {
                _enableFill1 = value;
            }
        }

        bool _enableFill2;
        public bool EnableFill2
        {
            get
            {
                return _enableFill2;
            }
            set
            {
                _enableFill2 = value;
            }
        }



        public string SelectedDetergent1
        {
            get;
            set;
        }

        public string SelectedDetergent2
        {
            get;
            set;
        }

        /// <summary>
        /// Groups the constructor inputs for this screen in one object, except that the detergents
        /// are held as long values while the view model takes detergent strings.
        /// </summary>
        public class TwindosFillLevelBundle
        {
            public TwindosFillLevelBundle (string fabNumber, int preset1, int preset2, bool enable1, bool enable2, long selDetergent1, long selDetergent2)
            {
                FabNumber       = fabNumber;
                PresetFill1     = preset1;
                PresetFill2     = preset2;
                EnableFill1     = enable1;
                EnableFill2     = enable2;
                Detergent1      = selDetergent1;
                Detergent2      = selDetergent2;
            }

            public string FabNumber { get; set; }

            public int PresetFill1 { get; set; }

            public int PresetFill2 { get; set; }

            public bool EnableFill1 { get; set; }

            public bool EnableFill2 { get; set; }

            public long Detergent1 { get; set; }

            public long Detergent2 { get; set; }
        }
        #endregion
    }
}
