using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The game's services as its systems reach them: the events they hook, the table of saved entities,
/// the play clock and the log.
/// </summary>
public static class Mod
{
  public static class Core
  {
    public static class Events
    {
      public static class Timeline
      {
        public static readonly Hook<Action<int, int, int>> Updated = new(
          handler => global::JALTETOR.Timeline.Updated += ToValuesUpdated(handler),
          handler => global::JALTETOR.Timeline.Updated -= ToValuesUpdated(handler));

        // Made from the handler's own target and method, so the delegate removed equals the one added.
        private static global::JALTETOR.Timeline.ValuesUpdated ToValuesUpdated(Action<int, int, int> handler) =>
          (global::JALTETOR.Timeline.ValuesUpdated) Delegate.CreateDelegate(typeof(global::JALTETOR.Timeline.ValuesUpdated), handler.Target, handler.Method);
      }

      public static class Build
      {
        public static class GameItem
        {
          public static readonly Hook<Action<global::JALTETOR.BuildEvents.Build.GameItem.Removed>> Removed = GameEventHook<global::JALTETOR.BuildEvents.Build.GameItem.Removed>();
          public static readonly Hook<Action<global::JALTETOR.BuildEvents.Build.GameItem.Registered>> Registered = GameEventHook<global::JALTETOR.BuildEvents.Build.GameItem.Registered>();
          public static readonly Hook<Action<global::JALTETOR.BuildEvents.Build.GameItem.Destroyed>> Destroyed = GameEventHook<global::JALTETOR.BuildEvents.Build.GameItem.Destroyed>();
          public static readonly Hook<Action<global::JALTETOR.BuildEvents.Build.GameItem.Destroy>> Destroy = GameEventHook<global::JALTETOR.BuildEvents.Build.GameItem.Destroy>();
        }
      }

      public static class CharacterEvents
      {
        public static class Student
        {
          public static readonly Hook<Action<global::JALTETOR.CharacterEvents.Student.Destroyed>> Destroyed = GameEventHook<global::JALTETOR.CharacterEvents.Student.Destroyed>();
        }
      }

      private static Hook<Action<T>> GameEventHook<T>() where T : IGameEvent => new(
        handler => GameEvents.Instance.AddListener(handler),
        handler => GameEvents.Instance.RemoveListener(handler));
    }

    /// <summary>
    /// Entities as the save stores them: by the index of their managed entity.
    /// </summary>
    public static class ManagedSaveEntities
    {
      public static int FindIndex(Entity entity) => EntityIndexTable.FindIndex(entity);

      public static ManagedEntity FindManaged(int index) => EntityIndexTable.FindManaged(index);
    }

    public static class PlayTime
    {
      /// <summary>
      /// Seconds of play so far, on the game's scaled clock.
      /// </summary>
      public static double Time() => UnityEngine.Time.timeAsDouble;
    }
  }

  public static void Error(string message) => GameLogger.Error(message);

  public static class Logger
  {
    public static void Warning(string message) => GameLogger.Warning(message);
  }

  /// <summary>
  /// One event of the game: Enable hooks a handler to it, Disable unhooks the same handler.
  /// </summary>
  public sealed class Hook<T> where T : Delegate
  {
    private readonly Action<T> _enable;
    private readonly Action<T> _disable;

    public Hook(Action<T> enable, Action<T> disable)
    {
      _enable = enable;
      _disable = disable;
    }

    public void Enable(T handler) => _enable(handler);

    public void Disable(T handler) => _disable(handler);
  }
}
