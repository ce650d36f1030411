/*
 * Drives a dishwasher through its cloud connection: choosing a program and extra options, starting
 * it, and building a DOP2 program-selection payload for auto start. Program choice goes through
 * the selection object of CloudDeviceConnection. The DOP2 path reads the appliance's current
 * selection resource, overwrites its fields from DeviceDetails and returns the bytes as a hex
 * string, so DeviceDetails must already hold the wanted program and extras.
 */
using System;
using System.Threading.Tasks;
using Torrito.Core.Cloud.Dop2;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.DomainMapping;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.ApplianceSpecification.IO;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Appliances.Dishwasher
{
	public class DishWasherConnector : BaseApplianceConnector<DishWasher>
	{
		#region Private PS_SelectResource
		/// <summary>
		/// Path of the DOP2 resource whose message is fetched and rewritten as the program
		/// selection.
		/// </summary>
		private string PS_SelectResource
		{
			get { return "/DOP2/2/1577"; }
		}
		#endregion



		public DishWasherConnector(Device device, DishWasher dishWasher, CloudDeviceConnection cloudDeviceConnection)
			: base(device, dishWasher, cloudDeviceConnection)
		{ 
		}


		public async Task SetProgramAsync(
			long programId,
			bool optionEconomical,
			bool optionExtraDry,
			bool optionExtraShort,
			bool optionExtraHygienic)
		{
			var programm = await CloudDeviceConnection.GetProgrammAsync<DishWasherProgrammSelection>();
			programm.Programm = new DomainPropertyEnum<long> { Value = programId };
			await CloudDeviceConnection.SetProgrammAsync(programm);

			// The local device state takes the new id straight after the program is written,
			// before any option is sent.
			CloudDeviceConnection.Device.DeviceState.ProgramId = programId;

			// The selection is fetched again after the program is set, so options are applied to
			// what the connection returns for the new program.
			programm = await CloudDeviceConnection.GetProgrammAsync<DishWasherProgrammSelection>();
			// A false flag leaves the fetched option as it is; options are only switched on here,
			// never cleared.
			if (optionEconomical)
				programm.ExtraEco.Value = true;
			if (optionExtraDry)
				programm.ExtraDry.Value = true;
			if (optionExtraShort)
				programm.ExtraQuick.Value = true;
			if (optionExtraHygienic)
				programm.ExtraIntensiveLowerRack.Value = true;
			await CloudDeviceConnection.SetProgrammAsync(programm);
		}

		public override async Task StartDevice()
		{
			await CloudDeviceConnection.WriteAppSpecRequestAsync(
				DeviceDetails.StartAction.RestActions, false);
		}

		#region DOP2

		public async Task<string> BuildAutoStartProgramSelectDOP2(
			IDop2Client dop2Client)
		{
			var dop2Message = await dop2Client.GetAsDop2MessageAsync(Device, PS_SelectResource);
			var mainItem = dop2Message.Instances[0].Object;
			InitializePSSelectWithDataFromTheAppliance(mainItem);

			// Example: bytes 0A FF give "0A-FF", and removing the dashes yields "0AFF".
			return BitConverter.ToString(dop2Message.GetAsByte())
				.Replace("-", String.Empty);
		}

		/// <summary>
		/// Edits the message object in place; the program id is cast to ushort, which keeps only
		/// its low 16 bits in an unchecked context.
		/// </summary>
		private void InitializePSSelectWithDataFromTheAppliance(Dop2Object dop2Object)
		{
			var nav = new Dop2JsonPathNavigator();

			//    Program ID
			nav.NavigateToDop2Attribute(@"$.1", dop2Object).SetData((ushort)DeviceDetails.ProgramId.Value);
			//    Program Type Program
			nav.NavigateToDop2Attribute(@"$.3", dop2Object).SetData((byte)4);
			//    PS Action Current Running
			nav.NavigateToDop2Attribute(@"$.4.2", dop2Object).SetData((byte)2);

			//    Extra Express
			nav.NavigateToDop2Attribute(@"$.4.3.1", dop2Object).SetData(DeviceDetails.ExtraExpress.Value);
			//    Extra Hot Zone
			nav.NavigateToDop2Attribute(@"$.4.3.2", dop2Object).SetData(DeviceDetails.ExtraHotZone.Value);
			//    Extra Clean
			nav.NavigateToDop2Attribute(@"$.4.3.3", dop2Object).SetData(DeviceDetails.ExtraClean.Value);
			//    Extra Dry
			nav.NavigateToDop2Attribute(@"$.4.3.4", dop2Object).SetData(DeviceDetails.ExtraDry.Value);
		}
		#endregion
	}
}
