/*
 * Serializable pairing of a module ID with its course module definition.
 */
using System;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public class TermModuleClass
  {
    public int ModuleID;
    public CourseModuleDefinition Definition;
  }
}
