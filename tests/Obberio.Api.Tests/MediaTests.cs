/*
 * Uploads an image under a name through one media adapter, then expects the same bytes back full
 * size and, through a second adapter class on the same client, as a 200 thumbnail, with null for a
 * name never uploaded.
 */
using System.Threading.Tasks;
using Xunit;

namespace Obberio.Api.Tests
{
    public class MediaTests
    {
        [Fact]
        public async Task UploadedMediaComesBackFullSizeAndAsAThumbnail()
        {
            await using var server = new ApiServer();
            var user = await server.SignUp("Ann", "+447700900001");
            var media = new Obberio.Domain.Rpc.WebMediaAdapter(user.Http);
            var image = new byte[] { 137, 80, 78, 71, 1, 2, 3 };

            await media.PostAsync("photo1", image);

            Assert.Equal(image, await media.GetAsync("photo1"));
            Assert.Equal(image, await new Obberio.Infrastructure.Services.WebMediaAdapter(user.Http).GetThumbnailAsync("photo1", 200));
            Assert.Null(await media.GetAsync("missing"));
        }
    }
}
