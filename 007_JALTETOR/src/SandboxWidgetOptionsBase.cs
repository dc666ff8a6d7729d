/*
 * Contract for a sandbox option widget: it reports its option, accepts an active flag, attaches to
 * a parent menu and receives settings.
 */
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

public interface SandboxWidgetOptionsBase
{
    SandboxOptions SandboxOption { get; }
    bool IsWidgetActive { set; }
    void Setup( SandboxSettingsContainerUI parentMenu );
    void SetData( SandboxOptions option, SandboxSettings settings );
}
