// Stand-in for ASP.NET Identity (Microsoft.AspNet.Identity, .EntityFramework, .Owin), which no
// package registry serves. Only the members the application calls. Users live in the AspNetUsers
// table through Entity Framework; passwords are hashed and checked with System.Web.Helpers.Crypto;
// the sign-in cookie is System.Web's forms authentication, holding the user's id. Failed
// sign-ins are counted, and at the manager's limit a user with lockout enabled is locked out.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web.Helpers;
using Microsoft.AspNet.Identity.EntityFramework;
using Microsoft.Owin;
using Microsoft.Owin.Security;

namespace Microsoft.AspNet.Identity
{
    public static class DefaultAuthenticationTypes
    {
        public const string ApplicationCookie = "ApplicationCookie";
    }

    public class IdentityResult
    {
        public IdentityResult(params string[] errors)
        {
            Errors = errors;
        }

        public bool Succeeded { get { return !Errors.Any(); } }

        public IEnumerable<string> Errors { get; private set; }
    }

    public interface IUserStore<TUser> : IDisposable where TUser : IdentityUser
    {
        TUser FindById(string userId);
        TUser FindByName(string userName);
        void Update(TUser user);
    }

    public class UserManager<TUser> : IDisposable where TUser : IdentityUser
    {
        public UserManager(IUserStore<TUser> store)
        {
            Store = store;
        }

        protected IUserStore<TUser> Store { get; private set; }

        public TimeSpan DefaultAccountLockoutTimeSpan { get; set; }

        public int MaxFailedAccessAttemptsBeforeLockout { get; set; }

        public TUser FindById(string userId)
        {
            return Store.FindById(userId);
        }

        public TUser FindByName(string userName)
        {
            return Store.FindByName(userName);
        }

        public IdentityResult Update(TUser user)
        {
            Store.Update(user);
            return new IdentityResult();
        }

        public bool CheckPassword(TUser user, string password)
        {
            return user != null && user.PasswordHash != null && password != null
                && Crypto.VerifyHashedPassword(user.PasswordHash, password);
        }

        public bool IsLockedOut(TUser user)
        {
            return user.LockoutEnabled && user.LockoutEndDateUtc > DateTime.UtcNow;
        }

        // Counts a failed sign-in; the last allowed failure locks the user out and starts the count anew.
        public void AccessFailed(TUser user)
        {
            user.AccessFailedCount++;
            if (user.AccessFailedCount >= MaxFailedAccessAttemptsBeforeLockout)
            {
                user.LockoutEndDateUtc = DateTime.UtcNow.Add(DefaultAccountLockoutTimeSpan);
                user.AccessFailedCount = 0;
            }
            Update(user);
        }

        public void ResetAccessFailedCount(TUser user)
        {
            user.AccessFailedCount = 0;
            Update(user);
        }

        /// <summary>
        /// A user id that finds no user throws NullReferenceException here, whereas the real
        /// manager throws InvalidOperationException.
        /// </summary>
        public Task<IdentityResult> RemovePasswordAsync(string userId)
        {
            var user = FindById(userId);
            user.PasswordHash = null;
            return Task.FromResult(Update(user));
        }

        public Task<IdentityResult> AddPasswordAsync(string userId, string password)
        {
            var user = FindById(userId);
            if (user.PasswordHash != null)
            {
                return Task.FromResult(new IdentityResult("User already has a password set."));
            }
            // No password validator runs before hashing, unlike the real manager.
            user.PasswordHash = Crypto.HashPassword(password);
            return Task.FromResult(Update(user));
        }

        public Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            // Only the id and name claims are added, whereas the real manager also adds an
            // identity-provider claim.
            var identity = new ClaimsIdentity(authenticationType);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            identity.AddClaim(new Claim(ClaimTypes.Name, user.UserName));
            return Task.FromResult(identity);
        }

        public void Dispose()
        {
            Store.Dispose();
        }
    }

    public static class IdentityExtensions
    {
        // The forms authentication ticket carries the user's id as its name.
        public static string GetUserId(this IIdentity identity)
        {
            var claim = (identity as ClaimsIdentity)?.FindFirst(ClaimTypes.NameIdentifier);
            // With no id claim this falls back to the name, where the real extension returns null.
            return claim != null ? claim.Value : identity.Name;
        }
    }
}

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser
    {
        public IdentityUser()
        {
            Id = Guid.NewGuid().ToString();
        }

        public string Id { get; set; }
        public string UserName { get; set; }
        public string PasswordHash { get; set; }
        public bool LockoutEnabled { get; set; }
        public DateTime? LockoutEndDateUtc { get; set; }
        public int AccessFailedCount { get; set; }
    }

    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        public IdentityDbContext(string nameOrConnectionString, bool throwIfV1Schema)
            : base(nameOrConnectionString)
        {
        }

        public virtual IDbSet<TUser> Users { get; set; }

        /// <summary>
        /// Only the users table is mapped and throwIfV1Schema is ignored, whereas the real
        /// IdentityDbContext also maps the role, claim and login tables.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TUser>().ToTable("AspNetUsers");
        }
    }

    public class UserStore<TUser> : IUserStore<TUser> where TUser : IdentityUser
    {
        public UserStore(DbContext context)
        {
            Context = context;
        }

        public DbContext Context { get; private set; }

        public TUser FindById(string userId)
        {
            return Context.Set<TUser>().Find(userId);
        }

        public TUser FindByName(string userName)
        {
            return Context.Set<TUser>().FirstOrDefault(u => u.UserName == userName);
        }

        /// <summary>
        /// The user argument is not used. SaveChanges stores the change only because the user was
        /// loaded through this context, whereas the real UserStore marks the user as modified
        /// first.
        /// </summary>
        public void Update(TUser user)
        {
            Context.SaveChanges();
        }

        public void Dispose()
        {
            Context.Dispose();
        }
    }
}

namespace Microsoft.AspNet.Identity.Owin
{
    public enum SignInStatus
    {
        Success,
        LockedOut,
        RequiresVerification,
        Failure
    }

    public class IdentityFactoryOptions<T> where T : IDisposable
    {
    }

    public class SignInManager<TUser, TKey> : IDisposable where TUser : IdentityUser
    {
        public SignInManager(UserManager<TUser> userManager, IAuthenticationManager authenticationManager)
        {
            UserManager = userManager;
            AuthenticationManager = authenticationManager;
        }

        public UserManager<TUser> UserManager { get; set; }

        public IAuthenticationManager AuthenticationManager { get; set; }

        public virtual Task<ClaimsIdentity> CreateUserIdentityAsync(TUser user)
        {
            return UserManager.CreateIdentityAsync(user, DefaultAuthenticationTypes.ApplicationCookie);
        }

        public virtual async Task<SignInStatus> PasswordSignInAsync(string userName, string password, bool isPersistent, bool shouldLockout)
        {
            var user = UserManager.FindByName(userName);
            if (user == null)
            {
                return SignInStatus.Failure;
            }
            if (UserManager.IsLockedOut(user))
            {
                return SignInStatus.LockedOut;
            }
            // No two-factor check follows a correct password, so RequiresVerification is never
            // returned, unlike the real manager.
            if (!UserManager.CheckPassword(user, password))
            {
                if (shouldLockout)
                {
                    UserManager.AccessFailed(user);
                    if (UserManager.IsLockedOut(user))
                    {
                        return SignInStatus.LockedOut;
                    }
                }
                return SignInStatus.Failure;
            }
            UserManager.ResetAccessFailedCount(user);
            var identity = await CreateUserIdentityAsync(user);
            AuthenticationManager.SignIn(new AuthenticationProperties { IsPersistent = isPersistent }, identity);
            return SignInStatus.Success;
        }

        public void Dispose()
        {
        }
    }

    public static class OwinContextExtensions
    {
        public static TManager GetUserManager<TManager>(this IOwinContext context)
        {
            return context.Get<TManager>();
        }
    }
}
