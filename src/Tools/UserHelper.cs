using System.Security.Claims;
using GalmeTia.Models.JsonBeans.Enums;
using GalmeTia.Tools.PubEnum;

namespace GalmeTia.Tools
{
    /// <summary>
    /// Reads the signed-in user's Id, Name and Type claims.
    /// </summary>
    public static class UserHelper
    {
        /// <summary>
        /// Throws if the Id claim is missing or is not an integer.
        /// </summary>
        public static int UserId(this ClaimsPrincipal user) => int.Parse(user.FindFirstValue("Id"));

        public static string UserName(this ClaimsPrincipal user) => user.FindFirstValue("Name");

        public static string UserType(this ClaimsPrincipal user) => user.FindFirstValue("Type");

        /// <summary>
        /// Compares the Type claim with UserType.Admin using ordinal string equality.
        /// </summary>
        public static bool IsAdmin(this ClaimsPrincipal user) => user.UserType() == PubEnum.UserType.Admin;

        /// <summary>"1" for the admin, else "0".</summary>
        public static string AdminFlag(this ClaimsPrincipal user) => user.IsAdmin() ? "1" : "0";

        /// <summary>
        /// Only Dispatcher and Station get their own code. Every other type, including Admin and a
        /// missing claim, maps to Other.
        /// </summary>
        public static int TypeCode(this ClaimsPrincipal user) => (int)(user.UserType() switch
        {
            PubEnum.UserType.Dispatcher => UserTypeCode.Dispatcher,
            PubEnum.UserType.Station => UserTypeCode.Station,
            _ => UserTypeCode.Other
        });
    }
}
