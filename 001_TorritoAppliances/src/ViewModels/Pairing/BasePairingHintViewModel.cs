/*
 * Base for pairing screens that show a list of hint texts.
 */
using System.Collections.Generic;
using Torrito.Application.Base.StringLocalizationExtensions;
namespace Torrito.Appliances.ViewModels.Pairing {
	
	public abstract class BasePairingHintViewModel : BasePairingViewModel {
		public abstract List<string> Hints { get; }
	}

}
