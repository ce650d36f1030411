/*
 * Checks a password against regex rules and returns the first failure's localized message. The
 * rules require at least two digits, a first character other than '!' or '?', first three
 * characters that are not all the same, only the listed characters, and a length of 8 to 16.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.UserAccount.Helpers.Validation
{
	public static class ValidationExtensions
	{
		public static ValidationResult IsValidPassword(this string password)
		{
			// Starts as valid with an empty error, and only a failing rule changes it.
			ValidationResult result = new ValidationResult(true, string.Empty);
			var rules = new Dictionary<string, string>
			{
				{ ".*\\d{1}.*\\d{1}.*", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_TWO_NUMBERS__INFO".Localize() },
				{ ".*^(?!(.)\\1\\1).*", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_FIRST_THREE_CHARACTERS__INFO".Localize() },
				{ ".*^[^!\\?].*", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_FIRST_CHARACTER__INFO".Localize() },
				{ "^[\\s\\w!\\\"#$%&'\\(\\)\\*\\+,\\-\\.\\/\\:;\\=>\\?\\@\\[\\\\\\]\\^_`\\{\\}\\|\\~äöüÄÖÜß]+$", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_ASCII__INFO".Localize() },
				{ "^.{8,16}$",  "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_LENGTH__INFO".Localize() }
			};

			foreach (var rule in rules)
			{
				var match = new Regex(rule.Key).IsMatch(password);
				if (!match)
				{
					result.IsValid = false;
					result.Error = rule.Value;
					// Stops at the first failing rule so its message is kept; for example, "abc"
					// reports the two-digit rule rather than the length rule.
					break;
				}
			}
			return result;
		}
	}
}
