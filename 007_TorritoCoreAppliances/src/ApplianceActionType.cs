namespace Torrito.Core.Appliances
{
	/// <summary>
	/// Numeric values are fixed and have gaps, so members must not be renumbered.
	/// </summary>
	public enum ApplianceActionType
	{
		Reserved = 0,
		Start = 1,
		Stop = 2,
		Pause = 3,
		StartSuperfreezing = 4,
		StopSuperfreezing = 5,
		StartSupercooling = 6,
		StopSupercooling = 7,
		DisableGas = 8,
		EnableGas = 9,
		ResetState = 10,
		DelayStartAction = 127,
		DelayedStartCancel = 128,
		LightOn = 254,
		LightOff = 255,
		/// <summary>
		/// Values from 256 upward do not fit in a byte.
		/// </summary>
		OpenDoor = 256,
		SwitchOn = 257,
		SwitchOff = 258,
		ChangeProgramm = 259,
		HeightAdjustUp = 260,
		HeightAdjustDown = 261,
		HeightAdjustStop = 262,
		/// <summary>
		/// Device list entries of part 001: hob status, hob timer and hob settings, and the
		/// dishwasher's autostart entries; the code gives no values, so they follow on.
		/// </summary>
		HobStatus = 263,
		HobTimer = 264,
		HobSettings = 265,
		SetReadyForAutoStart = 266,
		SetAutoStartTime = 267,
	}
}
