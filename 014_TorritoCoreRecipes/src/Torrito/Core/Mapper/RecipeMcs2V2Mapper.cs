/*
 * Supplies BaseMapper with the rules that convert recipe API responses into models, each created
 * through MapperBuilder.Create. The recipe list, single recipe and purchase list rules receive the
 * stored environment. The slideshow, tag group, health encyclopedia and video list rules are
 * created without it.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Mapper;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules;

namespace Torrito.Core.Mapper
{
    public class RecipeMcs2V2Mapper : BaseMapper
    {
        readonly IApiEnvironment _environment;

        public RecipeMcs2V2Mapper(IApiEnvironment environment)
        {
            // A null environment fails here, at construction, rather than later when the rule set
            // is built.
            _environment = environment ?? throw new ArgumentNullException(nameof(environment));
        }

        protected override IReadOnlyList<IMappingRule> CreateRuleSet()
        {
            var ruleset = new List<IMappingRule>();

            ruleset.Add(new MapperBuilder().Create<ListOfRecipesResponseRule>(_environment));
            ruleset.Add(new MapperBuilder().Create<RecipeRule>(_environment));
            ruleset.Add(new MapperBuilder().Create<ListOfSlideshowElementsResponseRule>());
            ruleset.Add(new MapperBuilder().Create<ListOfTagGroupsResponseRule>());
            ruleset.Add(new MapperBuilder().Create<ListOfHealthEncyclopediaResponseRule>());
            ruleset.Add(new MapperBuilder().Create<ListOfVideosResponseRule>());
            ruleset.Add(new MapperBuilder().Create<ListOfPurchaseListResponseRule>(_environment));

            return ruleset;
        }
    }
}
