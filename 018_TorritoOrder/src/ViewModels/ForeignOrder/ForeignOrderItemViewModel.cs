/*
 * Represents one orderable product in the foreign-shop list, with a selectable count and a
 * favourite flag. Changing either value raises an event carrying the product Id and the new value,
 * so a parent can keep its own per-product records.
 */
namespace Torrito.Order.ViewModels.ForeignOrder
{
	using System;
	using System.Collections.Generic;
	using Torrito.Order.Models;

	public class ForeignOrderItemViewModel : ForeignOrderBaseViewModel
	{
		private int _count;
		private bool _isFavourite;

		public event EventHandler<KeyValuePair<string, int>> OnCountChanged;

		public event EventHandler<KeyValuePair<string, bool>> OnFavouriteChanged;

		public ForeignOrderItemViewModel(string id, string title, string description, string image, ShopProductPacking packing, int count, bool isFavourite)
		{
			this.Id = id;
			this.Title = title;
			this.Description = description;
			this.Image = image;
			this.Packing = packing;
			// These assignments go through the setters, but no handler can be attached yet during
			// construction.
			this.Count = count;
			this.IsFavourite = isFavourite;
		}

		public string Id { get; }

		public string Title { get; }

		private string Description { get; }

		public string DetailedDescription { get { return this.GetDetailedDescription(); } }

		public string Image { get; }

		public ShopProductPacking Packing { get; }

		public int Count
		{
			get
			{
				return this._count;
			}
			set
			{
				// Negative counts are dropped without an event; any other assignment raises
				// OnCountChanged, even when the value is unchanged.
				if (value >= 0)
				{
					this._count = value;
					this.OnCountChanged?.Invoke(this, new KeyValuePair<string, int>(this.Id, value));
				}
			}
		}

		public bool IsFavourite
		{
			get
			{
				return this._isFavourite;
			}

			set
			{
				this._isFavourite = value;
				this.OnFavouriteChanged?.Invoke(this, new KeyValuePair<string, bool>(this.Id, value));
			}
		}

		private string GetDetailedDescription()
		{
			// Example: Size 500, Unit g and Description Milk give "500 g, Milk"; with Amount 6 the
			// result is "6 x 500 g, Milk".
			var singleElementSizeDescription = $"{this.Packing.Size} {this.Packing.Unit}, {this.Description}";
			if (this.Packing.Amount > 1)
			{
				return $"{this.Packing.Amount} x {singleElementSizeDescription}";
			}

			return singleElementSizeDescription;
		}
	}
}
