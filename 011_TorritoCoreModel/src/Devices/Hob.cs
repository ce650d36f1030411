/*
 * Models a hob whose constructor creates six CookPlate slots, while NumberofPlates decides how
 * many of them GetVisibleCookPlates returns. The StopAndGo setter copies its state into each
 * plate, and the coupling helpers read the plates' Coupled flags by fixed index. GetVisibleFields
 * adds hob-specific fields based on ventilation and temperature-control data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Utils;

namespace Torrito.Core.Model.Devices
{
	public class Hob : DeviceDetails
	{
		public Hob()
		{
			HobHasHalfSteps = new DomainProperty<bool>();
			HobTimer = new DomainProperty<TimeSpan>();
			LayoutReference = new DomainProperty<string>();
			NumberofPlates = new DomainProperty<int>();
			NumberOfPowerLevels = new DomainProperty<int>();
			VentilationStep = new DomainProperty<int>();
			CookPlates = new List<CookPlate>
			{
				new CookPlate(),
				new CookPlate(),
				new CookPlate(),
				new CookPlate(),
				new CookPlate(),
				new CookPlate()
			};
			// Assigned after CookPlates because the StopAndGo setter loops over the plates.
			StopAndGo = new DomainProperty<bool>();
		}

		public DomainProperty<bool> HobHasHalfSteps { get; set; }
		public DomainProperty<TimeSpan> HobTimer { get; set; }
		public DomainProperty<string> LayoutReference { get; set; }

		public DomainProperty<int> NumberofPlates { get; set; }

		public DomainProperty<int> NumberOfPowerLevels { get; set; }

		public DomainProperty<int> VentilationStep { get; set; }

		public List<CookPlate> CookPlates { get; set; }

	    public List<CookPlate> GetVisibleCookPlates()
	    {
	        // Takes the first NumberofPlates entries as a new list holding the same plate objects.
	        // GetRange throws for a negative count or one above the list's count.
	        var visibleCookPlates = CookPlates?.GetRange(0, NumberofPlates.Value);

	        // For layout KMDA7774, coupled pairs share one BoosterLevel object: plate 1 takes
	        // plate 0's, and plate 2 takes plate 3's. The returned list holds the same plates, so
	        // it reflects this change.
	        if (HasCoupledCookPlates && IsKMDA7774)
	        {
	            if (CookPlate1And2Coupled)
	            {
	                CookPlates[1].BoosterLevel = CookPlates[0].BoosterLevel;
	            }
	            if (CookPlate3And4Coupled)
	            {
	                CookPlates[2].BoosterLevel = CookPlates[3].BoosterLevel;
	            }
	        }

	        return visibleCookPlates;
	    }

		private DomainProperty<bool> _stopAndGo;

		public DomainProperty<bool> StopAndGo
		{
			get
			{
				return _stopAndGo;
			}
			set
			{
				_stopAndGo = value;
				// Each plate gets true only if StopAndGo is both visible and true. The bool is
				// copied, so later changes to Value reach the plates only on the next assignment.
				foreach (var cookPlate in CookPlates)
					cookPlate.StopAndGoActiv = _stopAndGo.IsVisible && _stopAndGo.Value;
			}
		}

		public bool HasCoupledCookPlates => CookPlates.Any(x => x.Coupled?.Value ?? false);

		public bool CookPlate1And2Coupled => CookPlates[0].Coupled?.Value == true &&
		                                     CookPlates[1].Coupled?.Value == true;

		public bool CookPlate3And4Coupled => CookPlates[2].Coupled?.Value == true &&
		                                     CookPlates[3].Coupled?.Value == true;

		public bool IsKMDA7774 => "KMDA7774" == LayoutReference?.Value;

	    public override List<Field> GetVisibleFields()
		{
			var fields = new List<Field>();

			if (VentilationStep.IsVisible)
			{
				fields.Add(Field.PowerStage);
			}

            // Checks HasTempControl.Value on all plates, including those beyond NumberofPlates.
            if (CookPlates?.Any(x => x.HasTempControl.Value) == true)
			{
				fields.Add(Field.TempControl);
			}
			return fields;
		}
	}
}
