/*
 * Declares synchronous getters and setters for a user's id, names, risk profile and country code,
 * plus acceptance flags for the risk and simulated warnings, and Clear.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.Infrastructure
{
	public interface IUserSettings
	{
		void SetUserId(string value);

		string GetUserId();

		void SetFirstName(string value);

		string GetFirstName();

		void SetLastName(string value);

		string GetLastName();

		void SetRiskProfile(RiskProfile? riskProfile);

		RiskProfile? GetRiskProfile();

		void SetCountryCode(string value);

		string GetCountryCode();

		/// <summary>
		/// Takes no argument, so through this interface the flag can be raised but never set back
		/// to false on its own.
		/// </summary>
		void SetHasAcceptedRiskWarning();

		bool GetHasAcceptedRiskWarning();

		void SetHasAcceptedSimulatedWarning();

		bool GetHasAcceptedSimulatedWarning();

		void Clear();
	}
}
