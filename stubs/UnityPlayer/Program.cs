// Stand-in for the Unity player, not the real one: it plays the player's part for this project and no more.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using App = BELLENO.Core.App;
using GameMode = BELLENO.Core.GameMode;
using Unity.Entities;
using UnityEngine;
using UnityEngine.InputSystem;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace UnityPlayer
{
    /// <summary>
    /// Starts the game as the Unity player does: the [RuntimeInitializeOnLoadMethod] hooks, the default ECS
    /// world, the first scene (GameScene), then frames at 60 a second until Application.Quit. Standard input
    /// is the player's window: a typed line reaches the game at the next frame, one a frame, and its end closes the window,
    /// which quits the player.
    /// </summary>
    public static class Program
    {
        private const float FrameSeconds = 1f / 60f;

        private static readonly BlockingCollection<string> s_Lines = new BlockingCollection<string>();

        public static int Main(string[] args)
        {
            World world = Start();
            new Thread(ReadInput) { IsBackground = true, Name = "Player input" }.Start();

            int frames = 0;
            bool modeRunning = false;
            Application.quitting += () => Debug.Log($"Player: quitting after {frames} frames.");
            var clock = Stopwatch.StartNew();
            double last = 0;
            while (!EngineLoop.ExitCode.HasValue)
            {
                double now = clock.Elapsed.TotalSeconds;
                Frame(world, (float)Math.Min(now - last, 0.1));
                last = now;
                frames++;
                GameMode mode = App.Instance != null ? App.Instance.GameMode : null;
                if (modeRunning != (mode != null && mode.IsRunning))
                {
                    modeRunning = !modeRunning;
                    Debug.Log(modeRunning ? $"Player: game mode {mode.GetType().Name} entered (frame {frames})." : "Player: game mode left.");
                }
                if (modeRunning || now > 10)
                {
                    if (s_Lines.TryTake(out string line))
                    {
                        if (line == null)
                            Application.Quit();
                        else
                            HandleLine(line);
                    }
                }
                double wait = FrameSeconds - (clock.Elapsed.TotalSeconds - now);
                if (wait > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
            return EngineLoop.ExitCode.Value;
        }

        /// <summary>
        /// What the player does before its first frame: the load hooks, the default ECS world and the first scene.
        /// </summary>
        public static World Start()
        {
            // The user's keyboard is there before the first scene.
            if (Keyboard.current == null)
                InputSystem.AddDevice<Keyboard>();
            RunLoadHooks(RuntimeInitializeLoadType.BeforeSceneLoad);
            World world = DefaultWorldInitialization.Initialize("Default World");
            GameScene.Load();
            RunLoadHooks(RuntimeInitializeLoadType.AfterSceneLoad);
            LogPlatform();
            return world;
        }

        /// <summary>One frame: the engine's behaviours, then the default world's root system groups, as the player loop does.</summary>
        public static void Frame(World world, float deltaTime)
        {
            EngineLoop.Tick(deltaTime);
            world.GetExistingSystem<InitializationSystemGroup>()?.Update();
            world.GetExistingSystem<SimulationSystemGroup>()?.Update();
            world.GetExistingSystem<PresentationSystemGroup>()?.Update();
            PlayerDevices.OnFrame();
        }

        /// <summary>A line typed into the player's window: the user's devices (PlayerDevices), else a command for the game's console.</summary>
        private static void HandleLine(string line)
        {
            if (PlayerDevices.TryHandle(line))
                return;
            UnityConsole.ConsoleUI.Submit(line);
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                s_Lines.Add(line);
            s_Lines.Add(null);
        }

        /// <summary>The platform the game made at its start, and the user signed in on it.</summary>
        private static void LogPlatform()
        {
            var platform = BELLENO.Core.Platform.Instance;
            var account = platform?.Account;
            if (account == null)
            {
                Debug.LogWarning("Player: the game made no platform.");
                return;
            }
            var player = account.GetPlayerInfo(account.GetLocalPlayerID());
            Debug.Log($"Player: platform {platform.GetType().Name}{(platform.UsingSteam ? " (Steam)" : "")} up; user {(player != null ? player.DisplayName : "(none)")} {(account.IsLoggedOn() ? "signed in" : "not signed in")}.");
        }

        private static void RunLoadHooks(RuntimeInitializeLoadType loadType)
        {
            foreach (var type in typeof(JALTETOR.GameApp).Assembly.GetTypes())
            {
                foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var hook = method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                    if (hook != null && hook.loadType == loadType && method.GetParameters().Length == 0)
                        method.Invoke(null, null);
                }
            }
        }
    }
}
