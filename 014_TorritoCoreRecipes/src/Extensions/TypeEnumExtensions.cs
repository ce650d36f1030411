/*
 * Maps the cloud DTO match and creator types to their model counterparts, with one switch per
 * enum.
 */
using System;
using cloud = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Extensions
{
	public static class TypeEnumExtensions
	{
	    public static model.MatchType ToModelMatchType(this cloud.MatchType dto)
	    {
	        switch (dto)
	        {
	            case cloud.MatchType.Perfect:
	                return model.MatchType.Perfect;
	            case cloud.MatchType.Partial:
	                return model.MatchType.Partial;
	            default:
	                // An unmapped match type throws rather than getting a fallback, unlike
	                // ToModelCreatorType.
	                throw new ArgumentException($"Cannot map Dto.MatchType '{dto}' to model MatchType", nameof(dto));
	        }
	    }

	    public static model.CreatorType ToModelCreatorType(this cloud.CreatorType dto)
	    {
	        switch (dto)
	        {
	            case cloud.CreatorType.Torrito:
	                return model.CreatorType.Torrito;
	            case cloud.CreatorType.KitchenStories:
	                return model.CreatorType.KitchenStories;
	            default:
	                // Any unmapped creator, including a number outside the enum, becomes Unknown
	                // instead of throwing.
	                return model.CreatorType.Unknown;
	        }
	    }
	}
}
