/*
 * Checks that a string field or property is at least the membership provider's minimum password
 * length long, naming that minimum in its error message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Security;

namespace jQueryAjaxjSONDemo.Models {
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ValidatePasswordLengthAttribute : ValidationAttribute {
        private const string _defaultErrorMessage = "'{0}' must be at least {1} characters long.";
        private readonly int _minCharacters = Membership.MinRequiredPasswordLength;

        public ValidatePasswordLengthAttribute()
            : base(_defaultErrorMessage) {
        }

        public override string FormatErrorMessage(string name) {
            // Fills {0} with the field name and {1} with the minimum.
            return String.Format(CultureInfo.CurrentUICulture, ErrorMessageString,
                name, _minCharacters);
        }

        public override bool IsValid(object value) {
            string valueAsString = value as string;
            // Null or non-string values fail; with a minimum of 6, a 5-character string fails.
            return (valueAsString != null && valueAsString.Length >= _minCharacters);
        }
    }
}
