/*
 * Groups the staff and student appearance overrides into two serialized arrays and pairs them with
 * runtime lists. It also holds the teacher, assistant and janitor list filters, and has hooks for
 * adding and removing DLC override configs.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

public class StaffVisualOverridesConfig : ScriptableObjectWithID
{
    /// <summary>
    /// This keeps data saved under this field name linked to the field.
    /// </summary>
    [FormerlySerializedAs("_staffVisualOverrides")] 
    public StaffVisualOverrideDefinition[] _staffVisualOverrides;
    [FormerlySerializedAs("_studentVisualOverrides")] 
    public StaffVisualOverrideDefinition[] _studentVisualOverrides;
    
    /// <summary>
    /// Unity does not store these lists with the asset, so they start null after loading until code
    /// fills them.
    /// </summary>
    [NonSerialized]
    public List<StaffVisualOverrideDefinition> StaffVisualOverrides;
    [NonSerialized]
    public List<StaffVisualOverrideDefinition> StudentVisualOverrides;

    public ItemsListFilter TeacherListFilter;
    public ItemsListFilter AssistantListFilter;
    public ItemsListFilter JanitorListFilter;

    private void OnEnable()
    {
    }

    private void GenerateLists()
    {
    }
    
    public void Add(DLCStaffVisualOverridesConfig dlcConfig)
    {
    }
    
    public void Remove(DLCStaffVisualOverridesConfig dlcConfig)
    {
    }
}
