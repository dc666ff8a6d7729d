/*
 * A blob struct for ActionPick entries; a BlobArray is valid only inside blob storage and is read
 * by reference.
 */
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR {
  [Il2CppDummyDll.TokenAttribute(Token = "0x2000279")]
  public struct TaskBranchByActionsBlob {
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A0D")]
    [FieldOffset(Offset = "0x0")]
    public BlobArray<ActionPick> Picks;
  }
}
