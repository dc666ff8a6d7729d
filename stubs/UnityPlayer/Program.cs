// Stand-in for the Unity player, not the real one: it plays the player's part for this project and no more.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Unity.Entities;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// Starts the game as the Unity player does: the [RuntimeInitializeOnLoadMethod] hooks, the default ECS
    /// world, the first scene (GameScene), then frames at 60 a second until Application.Quit. Standard input
    /// is the player's window: its end closes the window, which quits the player.
    /// </summary>
    public static class Program
    {
        private const float FrameSeconds = 1f / 60f;

        private static readonly BlockingCollection<string> s_Lines = new BlockingCollection<string>();

        public static int Main(string[] args)
        {
            RunLoadHooks(RuntimeInitializeLoadType.BeforeSceneLoad);
            var world = DefaultWorldInitialization.Initialize("Default World");
            GameScene.Load();
            RunLoadHooks(RuntimeInitializeLoadType.AfterSceneLoad);

            new Thread(ReadInput) { IsBackground = true, Name = "Player input" }.Start();

            var clock = Stopwatch.StartNew();
            double last = 0;
            while (true)
            {
                double now = clock.Elapsed.TotalSeconds;
                float deltaTime = (float)Math.Min(now - last, 0.1);
                last = now;
                Frame(world, deltaTime);
                if (WindowReady(clock.Elapsed.TotalSeconds))
                {
                    while (s_Lines.TryTake(out string line))
                    {
                        if (line == null)
                            Application.Quit();
                        HandleLine(line);
                    }
                }
                double wait = FrameSeconds - (clock.Elapsed.TotalSeconds - now);
                if (wait > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
        }

        /// <summary>One frame: the engine's behaviours, then the default world's root system groups, as the player loop does.</summary>
        private static void Frame(World world, float deltaTime)
        {
            EngineLoop.Tick(deltaTime);
            world.GetExistingSystem<InitializationSystemGroup>()?.Update();
            world.GetExistingSystem<SimulationSystemGroup>()?.Update();
            world.GetExistingSystem<PresentationSystemGroup>()?.Update();
        }

        /// <summary>
        /// The window takes typed lines once the game's first mode runs, or after a few seconds at the latest, so
        /// that a start that failed can still be closed.
        /// </summary>
        private static bool WindowReady(double seconds)
        {
            var app = BELLENO.Core.App.Instance;
            return seconds > 10 || (app != null && app.GameMode != null && app.GameMode.IsRunning);
        }

        /// <summary>A line typed into the player's window.</summary>
        private static void HandleLine(string line)
        {
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                s_Lines.Add(line);
            s_Lines.Add(null);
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
