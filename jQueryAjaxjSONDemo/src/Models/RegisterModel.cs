/*
 * Carries the registration form fields for MVC validation. All four strings are required, Email is
 * marked as an email address, and the class attribute fails the model when Password and
 * ConfirmPassword differ.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace jQueryAjaxjSONDemo.Models {
    [PropertiesMustMatch("Password", "ConfirmPassword", ErrorMessage = "The password and confirmation password do not match.")]
    public class RegisterModel {

        [Required]
        [DisplayName("User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.EmailAddress)]
        [DisplayName("Email address")]
        public string Email { get; set; }

        [Required]
        [ValidatePasswordLength]
        [DataType(DataType.Password)]
        [DisplayName("Password")]
        public string Password { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("Confirm password")]
        public string ConfirmPassword { get; set; }
    }
}
