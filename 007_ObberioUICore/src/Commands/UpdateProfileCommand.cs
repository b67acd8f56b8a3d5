/*
 * Sends all of the user's profile fields as one JSON PATCH to api/users/{userId}/profile, throwing
 * HttpRequestException on a non-success status.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Saves the user's profile fields at api/users/{id}/profile.
    /// </summary>
    public class UpdateProfileCommand : IUpdateProfileCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;

        public UpdateProfileCommand(IObberioHttpClientFactory apiClientFactory)
        {
            this.apiClientFactory = apiClientFactory;
        }

        public async Task Execute(string userId, string firstName, string lastName, string bio, string website, string location, string linkedInName, string displayName)
        {
            var url = $"api/users/{userId}/profile";
            // The JSON names differ from the parameter names: bio is sent as Biography and
            // linkedInName as LinkedInUsername. Renaming a property here changes what the server
            // receives.
            var requestModel = new
            {
                FirstName = firstName,
                LastName = lastName,
                Biography = bio,
                Website = website,
                Location = location,
                LinkedInUsername = linkedInName,
                DisplayName = displayName
            };

            // Unlike the other commands here, this await has no ConfigureAwait(false), so the code
            // after it resumes on the captured context.
            using (var response = await apiClientFactory.Create().PatchAsync(url, requestModel.ToJsonStringContent()))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
