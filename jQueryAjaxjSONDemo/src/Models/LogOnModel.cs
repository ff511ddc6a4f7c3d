/*
 * Carries the log-on form fields: user name and password must be present, while RememberMe is
 * optional and stays false when it is not posted.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace jQueryAjaxjSONDemo.Models {
    public class LogOnModel {

        [Required]
        [DisplayName("User name")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [DisplayName("Password")]
        public string Password { get; set; }

        [DisplayName("Remember me?")]
        public bool RememberMe { get; set; }
    }
}
