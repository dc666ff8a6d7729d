/*
 * Extension methods that advance two per-frame states: a request throttle timer, and a login
 * sequence that moves its note from WelcomeBack through CheckConnectivity and GetAllInitialData to
 * Complete as readiness flags turn true. The throttle only ticks while the note is None, and Reset
 * of the automation restarts the sequence at WelcomeBack.
 */
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR;

public static class OnlineRequestUtils
{
    /// <summary>
    /// E.g. ThresholdTime 5 and Time 4.5 with dTime 1 gives 5; the next call then gives 0.
    /// </summary>
    public static void Update(this IOnlineRequestThrottle throttle, float dTime)
    {
        // Once the wait reaches ThresholdTime, Time wraps back to 0; otherwise it climbs and is
        // clamped at ThresholdTime.
        if (throttle.Time >= throttle.ThresholdTime)
        {
            throttle.Time = 0.0f;
        }
        else
        {
            throttle.Time = Mathf.Min(throttle.Time + dTime, throttle.ThresholdTime);
        }
    }

    /// <summary>
    /// Sets Time to 0, so counting starts again from zero.
    /// </summary>
    public static void Request(this IOnlineRequestThrottle throttle)
    {
        throttle.Time = 0.0f;
    }

    public static void Reset(this IOnlineRequestThrottle throttle)
    {
        // Setting Time to ThresholdTime makes the next request allowed at once.
        throttle.Time = throttle.ThresholdTime;
    }

    /// <summary>
    /// Each call moves the note at most one step.
    /// </summary>
    public static void Update(this IOnlineRequestAutomation automation, float dTime)
    {
        if (automation.Info.Note == ELoginAttemptNote.None)
        {
            automation.Throttle.Update(dTime);
            return;
        }

        switch (automation.Info.Note)
        {
            case ELoginAttemptNote.WelcomeBack:
                {
                    if (!Platform.IsReady)
                    {
                        break;
                    }

                    // On Steam this step also waits for the new-player update to end.
                    if (Platform.Instance.UsingSteam)
                    {
                        if ((Platform.Instance as Platform).IsNewPlayerUpdating)
                        {
                            break;
                        }
                    }

                    automation.Info.Note = ELoginAttemptNote.CheckConnectivity;
                    break;
                }
            case ELoginAttemptNote.CheckConnectivity:
                {
                    // WelcomeBack already needed a ready platform, so this usually passes on the
                    // next call.
                    if (Platform.IsReady)
                    {
                        automation.Info.Note = ELoginAttemptNote.GetAllInitialData;
                    }

                    break;
                }
            case ELoginAttemptNote.GetAllInitialData:
                {
                    // Every flag below must be true to reach Complete; the nullable platform flags
                    // count only when set, so a null CloudSavesReady is ignored while false keeps
                    // the note here.
                    bool ready = true;

                    // always defined
                    ready = ready && OnlineMetadataHandler.InitialDownloadCompleted;
                    ready = ready && Inventory.SaveData.FileLoaded;
                    ready = ready && UASPlayerStats.FileLoaded;
                    ready = ready && EventManager.HasLogonInitalized;

                    ready = ready && Platform.IsReady;


                    // may be defined differently between platforms
                    if (Platform.CloudSavesReady != null)
                    {
                        ready = ready && (bool)Platform.CloudSavesReady;
                    }

                    if (Platform.MicrotransactionsReady != null)
                    {
                        ready = ready && (bool)Platform.MicrotransactionsReady;
                    }

                    if (ready)
                    {
                        automation.Info.Note = ELoginAttemptNote.Complete;
                    }

                    break;
                }


            //explictly handled so that the switch statement
            //has a default
            case ELoginAttemptNote.Complete:
            // Complete and these error notes change nothing here, so the sequence rests on them
            // until Reset.
            case ELoginAttemptNote.MaybeConnectionError:
            case ELoginAttemptNote.LoginBanned:
            default:
                break;
        }
    }

    public static void Reset(this IOnlineRequestAutomation automation)
    {
        automation.Info.Note = ELoginAttemptNote.WelcomeBack;
    }
}
