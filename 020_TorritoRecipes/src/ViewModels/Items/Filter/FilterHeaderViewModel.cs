/*
 * Wraps a required TagGroup for a filter header, reading its id, name and expansion flag and
 * writing expansion changes back into that same TagGroup.
 */
using System;
using System.Windows.Input;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items.Filter
{
  public class FilterHeaderViewModel : PropertyChangedBase
  {
    public TagGroup TagGroup { get; private set; }

    public bool IsExpanded
    {
      // TagGroup is set only by the constructor, which rejects null, so the fallback to false is
      // never taken.
      get { return TagGroup?.IsExpanded ?? false; }
      set
      {
        if (TagGroup != null)
        {
          TagGroup.IsExpanded = value;
        }
        // This is raised even when the value has not changed, so every set notifies bindings.
        RaisePropertyChanged(nameof(this.IsExpanded));
      }
    }

    public string Id => TagGroup?.Id;

    public ICommand ExpandCommand { get; set; }
    public string Title => TagGroup?.Name ?? string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="FilterHeaderViewModel" /> class.
    /// </summary>
    public FilterHeaderViewModel(TagGroup tagGroup)
    {
      // Rejecting null here means Id and Title always read from a real group.
      TagGroup = tagGroup ?? throw new ArgumentNullException(nameof(tagGroup) + " null value is not allowed");
    }
  }
}
