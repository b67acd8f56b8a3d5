/*
 * Declares storage for access, identity and refresh tokens, which are read and written
 * asynchronously, plus a synchronous nullable session expiry and a Clear.
 */
using System;
using System.Threading.Tasks;
namespace Obberio.Infrastructure
{
    public interface IAuthSettings
    {
        Task SetAccessToken(string token);
        Task<string> GetAccessToken();

        Task SetIdentityToken(string token);
        Task<string> GetIdentityToken();

        Task SetRefreshToken(string token);
        Task<string> GetRefreshToken();

        void SetSessionTokenExpiry(DateTime? value);
        DateTime? GetSessionTokenExpiry();

        void Clear();
    }
}
