/*
 * Shows the servings line above the ingredient list, with plus and minus commands set from outside
 * and an edit control only for scalable servings.
 */
using System.Windows.Input;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class IngredientsHeaderViewModel : PropertyChangedBase, IColumnPreferring
    {
        readonly Servings _servings;

        int _quantity;

        /// <summary>
        /// Assigning the same value does nothing; a new value raises change for Servings, whose
        /// text embeds the quantity, rather than for Quantity itself.
        /// </summary>
        public int Quantity { get => _quantity; set { if (_quantity == value) return; _quantity = value; RaisePropertyChanged(nameof(Servings)); } }

        public string Servings 
        { 
           get 
           {
               // Without servings data the text is empty.
               if (_servings == null)
               {
                   return string.Empty;
               }

               return string.Format("APP__RECIPES_SERVINGS__INFO".Localize(), Quantity);
           }
        }  

        public string HeadsUpMessage => "APP__RECIPES_NOTIFICATION_QUANTITIES__INFO".Localize();

        /// <summary>
        /// False when servings are null.
        /// </summary>
        public bool ShowEditServings => _servings?.IsScalable ?? false;

        public int PreferredColumn => 1;

        public bool PrefersFullSpan => false;

        public ICommand PlusCommand {  get; set; }

        public ICommand MinusCommand { get; set; }

        public IngredientsHeaderViewModel(Servings servings)
        {
            _servings = servings;
            // The servings quantity is cast to int, and with no servings data the quantity starts
            // at 1.
            Quantity = _servings != null ? (int)_servings.Quantity  : 1;
        }
    }
}
