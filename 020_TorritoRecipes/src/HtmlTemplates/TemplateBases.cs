using System;
using System.Net;
using System.Text;

namespace Torrito.Recipes.HtmlTemplates
{
    /// <summary>
    /// Base of the preprocessed Razor templates (RecipeTemplate, PurchaseListRecipesTemplate,
    /// PurchaseListForSummaryTemplate): Execute writes the page into a buffer that GenerateString
    /// returns. Literals are written as they are, values HTML-encoded.
    /// </summary>
    public abstract class RazorTemplateBase
    {
        private readonly StringBuilder _output = new StringBuilder();

        public abstract void Execute();

        public string GenerateString()
        {
            _output.Clear();
            Execute();
            return _output.ToString();
        }

        public void WriteLiteral(string text)
        {
            _output.Append(text);
        }

        public void Write(object value)
        {
            _output.Append(WebUtility.HtmlEncode(value?.ToString()));
        }

        /// <summary>
        /// Writes an attribute: its prefix (such as ' class="'), then each value with its own
        /// prefix, literal ones as they are and the others encoded, then the suffix.
        /// </summary>
        public void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            _output.Append(prefix);
            foreach (var value in values)
            {
                _output.Append(value.Item1);
                if (value.Item3)
                {
                    WriteLiteral(value.Item2?.ToString());
                }
                else
                {
                    Write(value.Item2);
                }
            }

            _output.Append(suffix);
        }
    }

    public abstract class RecipeTemplateBase : RazorTemplateBase
    {
    }

    public abstract class PurchaseListRecipesTemplateBase : RazorTemplateBase
    {
    }

    public abstract class PurchaseListForSummaryTemplateBase : RazorTemplateBase
    {
    }
}
