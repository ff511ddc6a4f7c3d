/*
 * Carries the three fields of a password-change form for MVC validation. Each field is required,
 * and the class attribute fails the model when NewPassword and ConfirmPassword differ, reporting
 * its own message instead of the default.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace jQueryAjaxjSONDemo.Models {
    [PropertiesMustMatch("NewPassword", "ConfirmPassword", ErrorMessage = "The new password and confirmation password do not match.")]
    public class ChangePasswordModel {

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("Current password")]
        public string OldPassword { get; set; }

        [Required]
        [ValidatePasswordLength]
        [DataType(DataType.Password)]
        [DisplayName("New password")]
        public string NewPassword { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("Confirm new password")]
        public string ConfirmPassword { get; set; }
    }
}
