/*
 * View models for the care status widget and status tab cells, each reporting through
 * IColumnPreferring which column it prefers and whether it spans the full width.
 * CareStatusWidgetItemsViewModel wraps every CareStatusWidgetItem in an item view model and hands
 * each its position, which the item turns into an alternating column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items
{
    public class CareStatusWidgetItemsViewModel : PropertyChangedBase, IColumnPreferring
    {
        private bool _prefersFullSpan;
        public List<CareStatusWidgetItemViewModel> CareStatus { get; }
        public int PreferredColumn => 0;
        public bool PrefersFullSpan
        {
            get
            {
                return this._prefersFullSpan;
            }
            set
            {
                this._prefersFullSpan = value;
            }
        }

        /// <summary>
        /// A null sequence throws ArgumentNullException; Select with an index passes each item's
        /// position to GiveItem.
        /// </summary>
        public CareStatusWidgetItemsViewModel(IEnumerable<CareStatusWidgetItem> status)
        {
            if (status == null)
            {
                throw new ArgumentNullException(nameof(status));
            }

            this.CareStatus = new List<CareStatusWidgetItemViewModel>(status.Select(GiveItem));
        }

        private CareStatusWidgetItemViewModel GiveItem(CareStatusWidgetItem status, int index)
        {
            return new CareStatusWidgetItemViewModel(status, index);
        }
    }

    public class CareStatusWidgetItemViewModel : PropertyChangedBase, IColumnPreferring
    {
        private readonly int _index;
        /// <summary>
        /// Alternates columns by position: indices 0, 1, 2, 3 give columns 0, 1, 0, 1.
        /// </summary>
        public int PreferredColumn => this._index % 2;
        public bool PrefersFullSpan => false;
        public CareStatusWidgetItem Status { get; }

        public CareStatusWidgetItemViewModel(CareStatusWidgetItem status, int index)
        {
            // A null status throws, so Status is never null.
            this.Status = status ?? throw new ArgumentNullException(nameof(status));
            this._index = index;
        }
    }

    public class StatusTabTitleCellViewModel : PropertyChangedBase, IColumnPreferring
    {
        public readonly string Title;
        private bool _prefersFullSpan;
        public int PreferredColumn { get; set; }
        public bool PrefersFullSpan
        {
            get
            {
                return this._prefersFullSpan;
            }
            set
            {
                this._prefersFullSpan = value;
            }
        }

        /// <summary>
        /// A null title throws ArgumentNullException, so Title is never null; PreferredColumn and
        /// PrefersFullSpan are left for the owner to set.
        /// </summary>
        public StatusTabTitleCellViewModel(string title)
        {
            this.Title = title ?? throw new ArgumentNullException(nameof(Title));
        }
    }
}
