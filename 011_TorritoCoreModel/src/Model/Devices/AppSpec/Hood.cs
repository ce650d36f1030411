/*
 * Hood appliance state built from domain properties, one per controllable feature. The constructor
 * creates every property so GetVisibleFields can read their visibility flags without null checks.
 * That method turns those flags into the ordered list of fields to show.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Model.Devices.AppSpec
{
	public class Hood : DeviceDetails
	{
		public DomainProperty<int> VentilationStep { get; set; }
		public DomainProperty<int> FollowUpTime { get; set; }
		public DomainProperty<long> IsLightOn { get; set; }
		public DomainProperty<int> DimmingLight1 { get; set; }
		public DomainProperty<int> DimmingLight2 { get; set; }
		public DomainProperty<int> CoalFilterFillLevel { get; set; }
		public DomainProperty<int> GreaseFilterFillLevel { get; set; }
		public DomainProperty<TimeSpan> Duration { get; set; }
		public DomainProperty<bool> HeightAdjustmentActionUp { get; set; }
		public DomainProperty<bool> HeightAdjustmentActionDown { get; set; }
		public DomainProperty<bool> HeightAdjustmentActionStop { get; set; }

		/// <summary>
		/// Must create every property listed above, since GetVisibleFields dereferences each one.
		/// </summary>
		public Hood () : base ()
        {
            VentilationStep = new DomainProperty<int> ();
            FollowUpTime = new DomainProperty<int> ();
            IsLightOn = new DomainProperty<long> ();
            DimmingLight1 = new DomainProperty<int> ();
            DimmingLight2 = new DomainProperty<int> ();
            CoalFilterFillLevel = new DomainProperty<int> ();
            GreaseFilterFillLevel = new DomainProperty<int> ();
            Duration = new DomainProperty<TimeSpan> ();
            HeightAdjustmentActionUp = new DomainProperty<bool> ();
            HeightAdjustmentActionDown = new DomainProperty<bool> ();
            HeightAdjustmentActionStop = new DomainProperty<bool> ();
		}

		public override List<Field> GetVisibleFields ()
		{
			// PowerStage is always first and always present; later fields follow in the order of
			// the checks below, which fixes their order in the returned list.
			List<Field> fields = new List<Field> {
				Field.PowerStage
			};

			// Height adjustment appears only when all three actions are visible; if any one is
			// hidden, the field is left out.
			if (HeightAdjustmentActionUp.IsVisible &&
				HeightAdjustmentActionDown.IsVisible &&
				HeightAdjustmentActionStop.IsVisible) {
				fields.Add (Field.HeightAdjustment);
			}

			if (FollowUpTime.IsVisible) {
				fields.Add (Field.FollowUpTime);
			}

			if (Duration.IsVisible) {
				fields.Add (Field.Duration);
			}

			if (IsLightOn.IsVisible) {
				fields.Add (Field.Light);
			}

			if (DimmingLight1.IsVisible) {
				fields.Add (Field.DimmingLight1);
			}

			if (DimmingLight2.IsVisible) {
				fields.Add (Field.DimmingLight2);
			}

			// StopAction is a member of the base class, not one of the properties created above.
			if (StopAction.IsVisible) {
				fields.Add (Field.StopButton);
			}

			if (CoalFilterFillLevel.IsVisible) {
				fields.Add (Field.CoalFilter);
			}

			if (GreaseFilterFillLevel.IsVisible) {
				fields.Add (Field.GreaseFilter);
			}

			return fields;
		}
	}
}
