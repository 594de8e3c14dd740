/*
 * Form model for changing a password, checked by data annotations whose error messages and display
 * names come from resource classes. All three fields are required and limited to 50 characters.
 * Only the new password also needs at least 6 characters, and the confirmation must equal the new
 * password.
 */
using ScreenInStyleServer.Resources;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class ChangePasswordViewModel
    {
        /// <summary>
        /// Unlike NewPassword, the old password has no MinLength rule.
        /// </summary>
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [MaxLength(50, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [DataType(DataType.Password)]
        [Display(Name = "OldPassword", ResourceType = typeof(ChangePasswordViewModelMessage))]
        public string OldPassword { get; set; }

        /// <summary>
        /// A 5-character value fails MinLength and a 51-character value fails MaxLength; any length
        /// from 6 to 50 passes.
        /// </summary>
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [MaxLength(50, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [MinLength(6, ErrorMessageResourceName = "MinLength", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [DataType(DataType.Password)]
        [Display(Name = "NewPassword", ResourceType = typeof(ChangePasswordViewModelMessage))]
        public string NewPassword { get; set; }

        /// <summary>
        /// Compare checks this value only against NewPassword. There is no MinLength here, but a
        /// shorter value cannot equal a valid new password, so it still fails.
        /// </summary>
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [MaxLength(50, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [DataType(DataType.Password)]
        [Compare("NewPassword", ErrorMessageResourceName = "Compare", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [Display(Name = "ConfirmPassword", ResourceType = typeof(ChangePasswordViewModelMessage))]
        public string ConfirmPassword { get; set; }
    }
}
