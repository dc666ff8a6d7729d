using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GalmeVo;
using GalmeVoServer;
using Xunit;

namespace Security.Tests.GalmeVo
{
    /// <summary>Starts the service stand-in on a free port of 127.0.0.1, with one user for each job.</summary>
    public sealed class GalmeVoServiceFixture : IDisposable
    {
        public Service Server { get; }
        public ConnectionInfo Connection { get; }

        public GalmeVoServiceFixture()
        {
            // Each --user is name:email:password, and --item gives the named user one item, so
            // only bob's inventory is non-empty.
            Server = Service.Start(new[]
            {
                "--port", FreePort().ToString(),
                "--user", "alice:alice@example.org:alice-pw",
                "--user", "bob:bob@example.org:bob-pw",
                "--item", "bob:Golden Hat",
                "--user", "carol:carol@example.org:carol-pw",
            });
            Connection = new ConnectionInfo("studio", "client", "api-key", Server.EndPoint);
        }

        public void Dispose() => Server.Stop();

        public static int FreePort()
        {
            // Port 0 asks the system for an unused port. The probe is stopped at once so the
            // service can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    public class GalmeVoRequestTests : IClassFixture<GalmeVoServiceFixture>
    {
        private readonly ConnectionInfo _connection;

        public GalmeVoRequestTests(GalmeVoServiceFixture fixture)
        {
            _connection = fixture.Connection;
        }

        /// <summary>Steps a request as a coroutine runner would, waiting on each operation it yields.</summary>
        private static T Run<T>(T request) where T : IEnumerator
        {
            // The 30 seconds cover every operation the request yields, not each one separately.
            DateTime deadline = DateTime.UtcNow.AddSeconds(30);
            while (request.MoveNext())
            {
                // Only AsyncOperation yields are waited on. Any other yielded value just steps
                // again on the next MoveNext.
                if (request.Current is UnityEngine.AsyncOperation operation)
                {
                    while (!operation.isDone)
                    {
                        Assert.True(DateTime.UtcNow < deadline, "the request did not finish in time");
                        Thread.Sleep(1);
                    }
                }
            }
            // The same request is returned so its results can be read once it has finished.
            return request;
        }

        /// <summary>Signs in and keeps the session: verify gives the user id and refresh token, refresh replaces the token.</summary>
        private (int userId, string token, string refreshToken) SignIn(string user, string password)
        {
            var login = Run(new LoginRequest(_connection, user, password));
            Assert.True(login.HasStatus(LoginRequest.Status.LoginSuccess));
            // The login gives only a created token. Verify turns it into the user id, the access
            // token and the refresh token.
            var verify = Run(new VerifyTokenRequest(_connection, login.CreatedUserToken));
            Assert.True(verify.IsVerifyTokenSuccessful);
            return (verify.UserId, verify.AccessToken, verify.RefreshToken);
        }

        [Fact]
        public void SignIn_RefreshToken_ThenReadTheUser()
        {
            var (userId, token, refreshToken) = SignIn("alice@example.org", "alice-pw");

            var refresh = Run(new RefreshTokenRequest(_connection, token, refreshToken));
            Assert.True(refresh.IsRefreshTokenSuccessful);
            Assert.Equal(userId, refresh.UserId);
            Assert.NotEqual(token, refresh.AccessToken);

            // Refreshing replaces the access token, so a read with the old token must fail.
            var withOldToken = Run(new GetUserDataRequest(_connection, userId, token));
            Assert.True(withOldToken.HasAnyError);

            var userData = Run(new GetUserDataRequest(_connection, userId, refresh.AccessToken));
            Assert.True(userData.IsSuccessful);
            Assert.Equal(userId, userData.Result.Id);
            Assert.Equal("alice", userData.Result.Username);
            Assert.Equal("alice@example.org", userData.Result.Email);
        }

        [Fact]
        public void SignIn_WithWrongPassword_IsRefused()
        {
            // Sign-in takes the user name as well as the email. A wrong password gets the same
            // status as an unknown user.
            var login = Run(new LoginRequest(_connection, "alice", "not-the-password"));

            Assert.True(login.HasStatus(LoginRequest.Status.Error_UserDoesNotExistOrLoginFailed));
            Assert.False(login.HasStatus(LoginRequest.Status.LoginSuccess));
            Assert.Null(login.CreatedUserToken);
        }

        [Fact]
        public void ExpiredToken_IsReportedAsExpired_AndCanStillBeRefreshed()
        {
            // This test uses its own service with a token lifetime of 0, so the token is expired
            // at once without changing the shared fixture.
            Service server = Service.Start(new[] { "--port", GalmeVoServiceFixture.FreePort().ToString(), "--user", "dave:dave@example.org:dave-pw", "--token-lifetime", "0" });
            try
            {
                var connection = new ConnectionInfo("studio", "client", "api-key", server.EndPoint);
                var login = Run(new LoginRequest(connection, "dave", "dave-pw"));
                Assert.True(login.HasStatus(LoginRequest.Status.LoginSuccess));

                var verify = Run(new VerifyTokenRequest(connection, login.CreatedUserToken));
                // Expiry is its own outcome, not an error, and verify still hands back the user id
                // and refresh token used below.
                Assert.True(verify.IsVerifyTokenExpired);
                Assert.False(verify.IsVerifyTokenSuccessful);
                Assert.False(verify.HasAnyError);
                Assert.True(Run(new GetUserDataRequest(connection, verify.UserId, login.CreatedUserToken)).HasAnyError);

                // The expired access token can still be refreshed with its refresh token.
                var refresh = Run(new RefreshTokenRequest(connection, login.CreatedUserToken, verify.RefreshToken));
                Assert.True(refresh.IsRefreshTokenSuccessful);
            }
            finally
            {
                // The service is stopped in finally so its port is released even when an assert
                // fails.
                server.Stop();
            }
        }

        [Fact]
        public void Inventory_ReadThenSetACharacteristic()
        {
            var (userId, token, _) = SignIn("bob", "bob-pw");

            var inventory = Run(new GetUserInventoryRequest(_connection, userId, token));
            Assert.True(inventory.IsSuccessful);
            // bob holds exactly the one item given by --item, and it starts inactive.
            var hat = Assert.Single(inventory.Result.Items);
            Assert.Equal("Golden Hat", hat.Item_Name);
            Assert.False(hat.Is_Active);

            var set = Run(new SetUserInventoryCharacteristicsRequest(_connection, userId, hat.Id,
                new[] { SetUserInventoryCharacteristicsRequest.CharacteristicData.ForBool("Is_Active", true) }, token));
            Assert.True(set.IsSuccessful);

            var reread = Run(new GetUserInventoryRequest(_connection, userId, token));
            Assert.True(Assert.Single(reread.Result.Items).Is_Active);
        }

        [Fact]
        public void Save_AddedUploadedListedDownloadedAndDeleted()
        {
            var (userId, token, _) = SignIn("carol", "carol-pw");
            byte[] snapshot = Encoding.UTF8.GetBytes("{\"day\":12,\"money\":4096}");

            // The order matters: add returns the save id and a presigned URL, the bytes go to that
            // URL, and validate then confirms the upload.
            var add = Run(new PostAddSaveRequest(_connection, userId, "save-token", "slot 1", token));
            Assert.True(add.IsSuccessful);
            string saveId = add.Result.save_id;

            // The upload goes only to the presigned URL and carries no user token.
            Assert.True(Run(new PutUploadSaveToS3Request(_connection, add.Result.url_presigned, snapshot)).IsSuccessful);
            Assert.True(Run(new PostValidateUploadRequest(_connection, userId, saveId, token)).IsSuccessful);

            var list = Run(new GetSavesRequest(_connection, userId, token));
            Assert.True(list.IsSuccessful);
            Assert.True(list.Result.MostRecentSave(out GetSavesRequest.SaveInfo newest));
            Assert.Equal(saveId, newest.save_id);
            Assert.Equal("slot 1", newest.metadata);

            // The download uses the URL from the listing, not the upload URL.
            var download = Run(new GetDownloadSaveFromS3Request(_connection, newest.url, token));
            Assert.True(download.IsSuccessful);
            Assert.Equal(snapshot, download.Result);

            Assert.True(Run(new DeleteSaveRequest(_connection, userId, saveId, "save-token", token)).IsSuccessful);
            var after = Run(new GetSavesRequest(_connection, userId, token));
            Assert.True(after.IsSuccessful);
            Assert.DoesNotContain(after.Result.saves, s => s.save_id == saveId);
            // Once its only save is deleted, MostRecentSave finds nothing and returns false.
            Assert.False(after.Result.MostRecentSave(out _));
        }
    }
}
