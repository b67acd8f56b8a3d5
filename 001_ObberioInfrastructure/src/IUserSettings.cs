/*
 * Declares stored user profile values and two warning-acceptance flags. The flag setters take no
 * argument, so a flag can only be raised through this interface. The profile id is set as int but
 * read back as nullable, so it may be absent.
 */
namespace Obberio.Infrastructure
{
    using Obberio.Domain.DomainEntities;

    public interface IUserSettings
    {
        void SetUserId(string value);
        string GetUserId();

        void SetProfileId(int value);
        int? GetProfileId();

        void SetFirstName(string value);
        string GetFirstName();

        void SetLastName(string value);
        string GetLastName();

        void SetRiskProfile(RiskProfile? riskProfile);
        RiskProfile? GetRiskProfile();

        void SetCountryCode(string value);
        string GetCountryCode();

        void SetHasAcceptedRiskWarning();
        bool GetHasAcceptedRiskWarning();

        void SetHasAcceptedSimulatedWarning();
        bool GetHasAcceptedSimulatedWarning();

        void Clear();
    }
}
