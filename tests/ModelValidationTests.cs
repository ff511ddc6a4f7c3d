/*
 * Validates the account models through DataAnnotations' Validator and compares the exact error
 * messages produced. The assembly attribute turns off xUnit's parallel runs for every test class
 * here. Tests that share HttpRuntime.Cache, the static addon state or the running app therefore
 * run one at a time.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using jQueryAjaxjSONDemo.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    public class ModelValidationTests {
        static List<string> Errors(object model) {
            var results = new List<ValidationResult>();
            // Passing true for validateAllProperties runs the length and comparison attributes
            // too; with false only Required would be checked.
            Validator.TryValidateObject(model, new ValidationContext(model, null, null), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        static RegisterModel Register(string password, string confirm) {
            // User name and email are always valid here, so only the two password values decide
            // the outcome.
            return new RegisterModel { UserName = "jane", Email = "jane@example.org", Password = password, ConfirmPassword = confirm };
        }

        [Fact]
        public void RegisterPasswordsThatDifferFail() {
            Assert.Equal(new[] { "The password and confirmation password do not match." }, Errors(Register("secret1", "secret2")));
        }

        [Fact]
        public void ShortPasswordFailsWithTheLength() {
            // "secret" has 6 characters, one short of 7. Both fields are equal, so the length
            // message is the only error.
            Assert.Equal(new[] { "'Password' must be at least 7 characters long." }, Errors(Register("secret", "secret")));
        }

        [Fact]
        public void MissingRequiredFieldFails() {
            RegisterModel model = Register("secret1", "secret1");
            model.Email = null;
            // Nulling Email leaves exactly one failure, while the passwords stay valid.
            Assert.Single(Errors(model));
        }

        [Fact]
        public void ChangePasswordConfirmationThatDiffersFails() {
            var model = new ChangePasswordModel { OldPassword = "old", NewPassword = "secret1", ConfirmPassword = "secret2" };
            Assert.Equal(new[] { "The new password and confirmation password do not match." }, Errors(model));
        }
    }
}
