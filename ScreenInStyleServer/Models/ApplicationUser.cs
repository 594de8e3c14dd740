/*
 * Holds the Identity user model and its database context. ApplicationUser adds GroupId and
 * ColumnConfig to the standard Identity user, and ApplicationDbContext stores these users through
 * the DefaultConnection connection string.
 */
namespace ScreenInStyleServer.Models
{
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Security.Claims;
    using System.Threading.Tasks;

    // アプリケーション ユーザーのプロファイル データを追加するには、ユーザーのクラスにプロパティを追加します。詳細については、https://go.microsoft.com/fwlink/?LinkID=317594 を参照してください。
    public class ApplicationUser : IdentityUser
    {
        /// <summary>
        /// The manager builds the claims for this user and returns them as a cookie identity.
        /// </summary>
        public async Task<ClaimsIdentity> GenerateUserIdentityAsync(UserManager<ApplicationUser> manager)
        {
            // authenticationType は、CookieAuthenticationOptions.AuthenticationType で定義されているものと一致する必要があります
            return await manager.CreateIdentityAsync(this, DefaultAuthenticationTypes.ApplicationCookie);
        }

        /// <summary>
        /// Because this is a plain int, it is 0 until it is assigned.
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// Because this is a string with no attributes, it may be null.
        /// </summary>
        public string ColumnConfig { get; set; }
    }

    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        public ApplicationDbContext()
            : base("DefaultConnection", throwIfV1Schema: false)
        {
        }

        /// <summary>
        /// Every call returns a new context, which the caller owns and must dispose.
        /// </summary>
        public static ApplicationDbContext Create()
        {
            return new ApplicationDbContext();
        }
    }
}
