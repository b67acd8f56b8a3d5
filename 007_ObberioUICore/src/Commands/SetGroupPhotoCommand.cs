/*
 * Uploads a group picture as multipart form data to api/groups/{groupId}/picture, reporting a
 * rejected upload as MediaAdapterException.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
	public class SetGroupPhotoCommand : ISetGroupPhotoCommand
	{
		readonly IObberioHttpClientFactory httpClientFactory;

		public SetGroupPhotoCommand(
                IObberioHttpClientFactory httpClientFactory)
		{
			this.httpClientFactory = httpClientFactory;
		}

		public async Task Execute(string groupId, byte[] photo)
		{
			// A null photo returns without sending any request.
			if (photo == null) return;

			var content = new ByteArrayContent(photo);
			// The content type is always image/png, whatever the bytes hold.
			content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
			content.Headers.ContentLength = photo.Length;
			using var formData = new MultipartFormDataContent();
			formData.Add(content, "file", "file");

			try
			{
				using var response = await httpClientFactory.Create().PostAsync("api/groups/" + groupId + "/picture", formData);
				if (!response.IsSuccessStatusCode)
				{
					// This is caught by the catch right below and wrapped. Other exceptions, such
					// as network errors, are not AggregateException and pass through unwrapped.
					throw new AggregateException("Unable to upload message");
				}
			}
			catch (AggregateException ex)
			{
				throw new MediaAdapterException("Unable to send media", ex.Flatten());
			}
		}
	}
}
