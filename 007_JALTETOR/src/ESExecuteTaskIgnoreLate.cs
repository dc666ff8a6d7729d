/*
 * Task system for EDBTaskIgnoreLate, marked ISystemPauseWithGame; UpdateAll and the private static
 * Start hook both have empty bodies.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskIgnoreLate : ESExecuteTask<EDBTaskIgnoreLate>, ISystemPauseWithGame
{
    protected override void UpdateAll()
    {
    }

    private static void Start([In] ref ECGraph ecGraph, [In] ref EDBTaskIgnoreLate task, ref EDBControlTask control) { }
}
