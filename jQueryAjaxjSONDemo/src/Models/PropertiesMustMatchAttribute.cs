/*
 * Checks at class level that two named properties of an object hold equal values, such as a
 * password and its confirmation. Models place the attribute on the class with the two property
 * names. MVC validation then passes the whole object to IsValid, and when that returns false it
 * reports the text from FormatErrorMessage.
 */
using System;
using System.Web.Mvc;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Globalization;

namespace jQueryAjaxjSONDemo.Models {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class PropertiesMustMatchAttribute : ValidationAttribute {
        private const string _defaultErrorMessage = "'{0}' and '{1}' do not match.";
        /// <summary>
        /// Each instance gets its own TypeId, so several of these attributes on one class are kept
        /// apart instead of being merged as duplicates of one type.
        /// </summary>
        private readonly object _typeId = new object();

        public PropertiesMustMatchAttribute(string originalProperty, string confirmProperty)
            : base(_defaultErrorMessage) {
            OriginalProperty = originalProperty;
            ConfirmProperty = confirmProperty;
        }

        public string ConfirmProperty { get; private set; }
        public string OriginalProperty { get; private set; }
        public override object TypeId {
            get {
                return _typeId;
            }
        }

        /// <summary>
        /// The field name passed in is ignored; the template's {0} and {1} take the two property
        /// names, giving "'Password' and 'ConfirmPassword' do not match." An ErrorMessage set on
        /// the attribute replaces this template.
        /// </summary>
        public override string FormatErrorMessage(string name) {
            return String.Format(CultureInfo.CurrentUICulture, ErrorMessageString,
                OriginalProperty, ConfirmProperty);
        }

        /// <summary>
        /// Looks up both properties by name, ignoring case, and compares their values with
        /// Object.Equals. Two nulls match, a null and a value do not, and "abc" against "abd"
        /// fails.
        /// </summary>
        public override bool IsValid(object value) {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value);
            object originalValue = properties.Find(OriginalProperty, true /* ignoreCase */).GetValue(value);
            object confirmValue = properties.Find(ConfirmProperty, true /* ignoreCase */).GetValue(value);
            return Object.Equals(originalValue, confirmValue);
        }
    }
}
