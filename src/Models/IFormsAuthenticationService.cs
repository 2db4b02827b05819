/*
 * Declares sign-in and sign-out operations for forms authentication.
 */
using System.Web.Security;


namespace MyJQuery.Models
{
    public interface IFormsAuthenticationService
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
