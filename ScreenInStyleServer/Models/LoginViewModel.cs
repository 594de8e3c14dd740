using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    /// <summary>
    /// Sign-in form. The user name is fixed (AppConst.DefaultUserName), so only the password is
    /// posted.
    /// </summary>
    public class LoginViewModel
    {
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(ScreenInStyleServer.Resources.ModelMessage))]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        public bool RememberMe { get; set; }
    }
}
