/*
 * Base for tags identified by a string id, passed straight through without checks.
 */
namespace Torrito.Core.Model.Model.RecipesModels
{
    public abstract class BaseTag : Identifiable<string>
    {
        protected BaseTag(string id) : base(id)
        {
        }
    }
}
