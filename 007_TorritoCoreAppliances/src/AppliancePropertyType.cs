/*
 * Gives each appliance property an explicit integer identifier, running without gaps from 0 to 49,
 * so code can store or pass a property kind as a number.
 */
namespace Torrito.Core.Appliances
{
	public enum AppliancePropertyType
	{
		/// <summary>
		/// Values are written out rather than implied, so reordering or inserting a member leaves
		/// every existing number unchanged; a new member needs the next free value, 50.
		/// </summary>
		DialogOvenGourmentUnitsAbsorbed = 0,
		DialogOvenGourmentUnitsTarget = 1,
		DialogOvenGourmentMode = 2,
		State = 3,
		SignalInfo = 4,
		MobileControlSupported = 5,
		MobileControlActive = 6,
		RemoteControlSetting = 7,
		PossiblePrograms = 8,
		ProgramId = 9,
		ProgramInfo = 10,
		StartTime = 11,
		PossibleDelayedStartModes = 12,
		DelayedStartMode = 13,
		Duration = 14,
		RemainingTime = 15,
		UseAutoDos = 16,
		ExtraExpress = 17,
		ExtraHotZone = 18,
		ExtraClean = 19,
		ExtraDry = 20,
		BrilliantLight = 21,
		SettingClean = 22,
		SettingDry = 23,
		EcoFeedbackEnergyForecast = 24,
		EcoFeedbackWaterForecast = 25,
		SaltLevel = 26,
		RinseAidLevel = 27,
		TabCount = 28,
		EnergyConsumptionLastProg = 29,
		WaterConsumptionLastProg = 30,
		CurrentEnergyConsumption = 31,
		CurrentWaterConsumption = 32,
		ConsumptionEstimationEnergy = 33,
		ConsumptionEstimationWater = 34,
		ExternalDosageActive = 35,
		EcoStartAvailable = 36,
		SmartStartAvailable = 37,
		IsPowerOn = 38,
		ActualControl = 39,
		IsAutoDosContainerInserted = 40,
		SafetyStartupLock = 41,
		InfoMessage = 42,
		ErrorMessage = 43,
		Message = 44,
		CupsUntilDescale = 45,
		DescalingCartridge = 46,
		CupsUntilDegrease = 47,
		/// <summary>
		/// Written by part 001: the remote start of a delayed program and a coffee maker's drink
		/// started with its parameters.
		/// </summary>
		RemoteStatusChange = 48,
		/// <summary>
		/// The last member carries no trailing comma, so one must be added before another member is
		/// appended.
		/// </summary>
		StartWithParametersProcess = 49
	}
}
