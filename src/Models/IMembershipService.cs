/*
 * Declares user validation, user creation and password change, plus the minimum password length;
 * creation reports a MembershipCreateStatus.
 */
using System.Web.Security;

namespace MyJQuery.Models
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
