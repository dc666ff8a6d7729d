/*
 * Runs the game's online sign-in against a local service process that has one user, one owned item
 * and a token lifetime of 2. The constructor points the data folder and the service endpoint at
 * this test through environment variables. It also registers an inactive GameApp as App.Instance,
 * with fresh unlockables and rewards managers, and creates a coroutine host. Each test calls Start
 * to build a new OnlineManager, then signs in and pumps engine frames until the background
 * requests settle. Dispose stops the service and restores the globals and the environment
 * variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Thread = System.Threading.Thread;
using BELLENO.Core;
using GalmeVoServer;
using JALTETOR;
using Security.Tests.GalmeVo;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The game's own GalmeVoManager, made by the OnlineManager and pointed at the service stand-in
	/// (started here on a free port) through the GALMEVO_ENDPOINT setting; the app is a GameApp
	/// that was never started, holding the unlockables, rewards and preferences the manager uses.
	/// </summary>
	public class GalmeVoManagerTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own temp folder and no
		/// saved preferences carry over; Dispose deletes the folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "SecurityG2G" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Captured while the fields are initialised, before the constructor overwrites the
		/// variables, so Dispose can put back the earlier values.
		/// </summary>
		private readonly string _previousData = Environment.GetEnvironmentVariable("SECURITY_DATA_PATH");
		private readonly string _previousEndPoint = Environment.GetEnvironmentVariable("GALMEVO_ENDPOINT");
		private readonly Service _server;
		private readonly GameApp _app;
		private readonly GameObject _runner;

		public GalmeVoManagerTests()
		{
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _folder);
			// The port is one reported free at start-up. The user and item arguments give the
			// service one account owning Toilet_Cubicle_Golden, the unlockable that the inventory
			// test expects.
			_server = Service.Start(new[]
			{
				"--port", GalmeVoServiceFixture.FreePort().ToString(),
				"--user", "alice:alice@example.org:secret",
				"--item", "alice:Toilet_Cubicle_Golden",
				"--token-lifetime", "2",
			});
			// Set after the service has started, because the endpoint is read from the running
			// service.
			Environment.SetEnvironmentVariable("GALMEVO_ENDPOINT", _server.EndPoint);

			var appObject = new GameObject("GameApp");
			// The object is deactivated before the component is added, so Unity does not call the
			// GameApp's Awake.
			appObject.SetActive(false);
			_app = appObject.AddComponent<GameApp>();
			// App.Instance is static, so it is set with a null target.
			SetProperty(typeof(App), "Instance", null, _app);
			SetProperty(typeof(GameApp), "UnlockablesManager", _app, new UnlockablesManager());
			SetProperty(typeof(GameApp), "ConsumableRewardsManager", _app, new ConsumableRewardsManager());
			_runner = new GameObject("Coroutines");
			// This component is the coroutine host handed to each OnlineManager in Start.
			_runner.AddComponent<MonoBehaviour>();
		}

		public void Dispose()
		{
			_server.Stop();
			SetProperty(typeof(App), "Instance", null, null);
			Environment.SetEnvironmentVariable("GALMEVO_ENDPOINT", _previousEndPoint);
			Environment.SetEnvironmentVariable("SECURITY_DATA_PATH", _previousData);
			// Guarded because a test that never saves preferences leaves no folder behind.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Sets a public static or instance property by name; pass null as the target for a static
		/// one. A misspelt name makes GetProperty return null, and the call then throws
		/// NullReferenceException.
		/// </summary>
		private static void SetProperty(Type type, string name, object target, object value)
		{
			type.GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(target, value);
		}

		/// <summary>A start of the online layer, as GameApp makes it: the manager set up and signed in with any saved sign-in.</summary>
		private GalmeVoManager Start()
		{
			// A new OnlineManager replaces the app's previous one. This is how the title-login
			// tests begin a second session that must find the first session's saved sign-in.
			var online = new OnlineManager(_runner.GetComponent<MonoBehaviour>());
			SetProperty(typeof(GameApp), "OnlineManager", _app, online);
			online.Initialise();
			// Initialise may start a sign-in with a saved token, so Start waits until the manager
			// is no longer busy. The expired-token test relies on the refresh having finished
			// here.
			Pump(() => !online.GalmeVo.IsBusy);
			return online.GalmeVo;
		}

		/// <summary>Runs frames until the condition holds (the web requests finish in the background).</summary>
		private static void Pump(Func<bool> done, int frames = 0)
		{
			// Fails the test after 30 seconds of wall time instead of hanging.
			DateTime deadline = DateTime.UtcNow.AddSeconds(30);
			// The loop runs while the condition is false, then for frames more passes once it
			// holds; frames is not decremented while waiting, because of short-circuit evaluation.
			// For example, Pump(() => true, 5) sees frames-- as 5, 4, 3, 2 and 1 (true), then 0
			// (false), so it ticks exactly five frames.
			while (!done() || frames-- > 0)
			{
				Assert.True(DateTime.UtcNow < deadline, "the sign-in did not finish in time");
				// Each pass advances the engine loop by one 60 Hz frame; the 1 ms sleep gives
				// background web requests time to complete.
				EngineLoop.Tick(1f / 60f);
				Thread.Sleep(1);
			}
		}

		private GalmeVoManager SignIn(string password)
		{
			GalmeVoManager galmeVo = Start();
			galmeVo.TryLogin("alice", password);
			Pump(() => !galmeVo.IsBusy);
			return galmeVo;
		}

		[Fact]
		public void SignInReadsTheUserAndKeepsTheToken()
		{
			GalmeVoManager galmeVo = SignIn("secret");

			Assert.Equal(GalmeVoManager.State.Online, galmeVo.state);
			Assert.Equal("alice", galmeVo.UserData.Username);
			Assert.Equal("alice", _app.Preferences.GalmeVo.userName.StringValue);
			// An empty token is what a refused sign-in leaves behind, so a non-empty token shows
			// that one was kept.
			Assert.NotEqual("", galmeVo.userToken);
			// The preferences file must land under the temp folder set as SECURITY_DATA_PATH.
			Assert.True(File.Exists(Path.Combine(_folder, "UserPreferences", "Preferences.json")));
		}

		[Fact]
		public void AWriteBackAskedForDuringTheLoginsRunsAsOneMorePassOfIt()
		{
			// Console output is captured so the test can count how often the write-back coroutine
			// logs its start.
			TextWriter console = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			try
			{
				GalmeVoManager galmeVo = SignIn("secret");
				galmeVo.TriggerG2GWriteBack();
				// Five extra frames give any second write-back run the chance to log its own start
				// line.
				Pump(() => true, 5);
			}
			finally
			{
				Console.SetOut(console);
			}

			// Exactly one start line may appear across the sign-in and the extra frames.
			Assert.Single(log.ToString().Split('\n'), line => line.Contains("Started G2GWriteBackCoroutine"));
		}

		[Fact]
		public void RefusedPasswordStaysOfflineWithNoToken()
		{
			GalmeVoManager galmeVo = SignIn("wrong");

			Assert.Equal(GalmeVoManager.State.Offline, galmeVo.state);
			Assert.Equal("", galmeVo.userToken);
			Assert.False(InstanceFinder.NetworkInfoProvider.HasAccessToken);
		}

		[Fact]
		public void ARefusedPasswordReportsTheFailedLogin()
		{
			GalmeVoManager galmeVo = Start();
			bool failed = false;
			galmeVo.OnLoginFailed += () => failed = true;

			galmeVo.TryLogin("alice", "wrong");
			Pump(() => !galmeVo.IsBusy);

			Assert.True(failed);
		}

		[Fact]
		public void TheTitleLoginSignsInWithTheSavedToken()
		{
			// The first sign-in saves the token. The second Start must pick it up through
			// NetworkDataProvider.Login.
			string token = SignIn("secret").userToken;
			GalmeVoManager next = Start();
			bool calledBack = false;

			NetworkDataProvider.Login(() => calledBack = true);
			Pump(() => calledBack);

			Assert.Equal(GalmeVoManager.State.Online, next.state);
			Assert.Equal(token, next.userToken);
			Assert.True(InstanceFinder.NetworkInfoProvider.HasAccessToken);
		}

		[Fact]
		public void WithTheServiceStoppedTheTitleLoginCallsBackOfflineAndKeepsTheSignIn()
		{
			string token = SignIn("secret").userToken;
			// The service is stopped before the second Start, so the saved sign-in cannot be
			// confirmed but must still be kept.
			_server.Stop();
			GalmeVoManager next = Start();
			bool calledBack = false;

			NetworkDataProvider.Login(() => calledBack = true);
			Pump(() => calledBack);

			Assert.Equal(GalmeVoManager.State.Offline, next.state);
			Assert.False(InstanceFinder.NetworkInfoProvider.HasAccessToken);
			Assert.Equal(token, next.userToken);
		}

		[Fact]
		public void AnExpiredSavedTokenIsRefreshed()
		{
			string token = SignIn("secret").userToken;
			// Sleeps 2.5 seconds, longer than the lifetime of 2 given with --token-lifetime, so
			// the first sign-in's token has expired before the second Start reads it.
			Thread.Sleep(2500);
			GalmeVoManager next = Start();

			Assert.Equal(GalmeVoManager.State.Online, next.state);
			Assert.NotEqual(token, next.userToken);
			Assert.Equal("alice", next.UserData.Username);
		}

		[Fact]
		public void ACloudSaveComesBackAsUploaded()
		{
			SignIn("secret");
			string uploaded = null, downloaded = null;

			// Both callbacks set uploaded, so the pump also ends on a failure, and the assertion
			// then reports it.
			Online.SetCloudSave("Career", context => (string)context, "saved text", (key, context) => uploaded = key, (key, context) => uploaded = "failed");
			Pump(() => uploaded != null);
			// Both download callbacks likewise set downloaded; the failure callback sets it to the
			// result's text.
			Online.GetCloudSave(default, "Career", this, (value, context) => downloaded = value, (key, context, result, onlineResult) => downloaded = result.ToString(), true);
			Pump(() => downloaded != null);

			Assert.Equal("Career", uploaded);
			Assert.Equal("saved text", downloaded);
		}

		[Fact]
		public void TheInventoryUnlocksItsItems()
		{
			var unlocked = new List<UnlockableName>();
			GalmeVoManager galmeVo = Start();
			// Subscribed before TryLogin, so the unlock raised while the sign-in reads the
			// inventory is recorded.
			galmeVo.OnUnlockableUnlocked += unlocked.Add;

			galmeVo.TryLogin("alice", "secret");
			// Waits for the first unlock rather than for IsBusy, because the unlock is what the
			// test checks.
			Pump(() => unlocked.Count > 0);

			Assert.Equal(UnlockablesManager.LockState.Unlocked, _app.UnlockablesManager.GetLockedState(UnlockableName.Toilet_Cubicle_Golden));
			Assert.Equal(new[] { UnlockableName.Toilet_Cubicle_Golden }, unlocked);
		}

		[Fact]
		public void LoggingOutWhileALoginRunsRelocksTheItemsAndStaysOffline()
		{
			GalmeVoManager galmeVo = SignIn("secret");
			// A second login is started on a manager that is already signed in, and Logout comes
			// before it can finish.
			galmeVo.TryLogin("alice", "secret");

			galmeVo.Logout();
			// 300 frames let the interrupted login's pending work run out. The manager must still
			// be Offline, with no user data and the item locked again.
			Pump(() => true, 300);

			Assert.Equal(GalmeVoManager.State.Offline, galmeVo.state);
			Assert.Null(galmeVo.UserData);
			Assert.Equal(UnlockablesManager.LockState.Locked, _app.UnlockablesManager.GetLockedState(UnlockableName.Toilet_Cubicle_Golden));
		}
	}
}
