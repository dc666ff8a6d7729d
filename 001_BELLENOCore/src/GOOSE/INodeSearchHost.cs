/*
 * Walks a node tree: children are collected into a list the caller owns, and parent and root are
 * looked up, each through TargetFilterOptions.
 */
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
public interface INodeSearchHost
{
    void GetChildren(TargetFilterOptions searchFilterOptions, ref Utils.BELLENOList<Node> children);
    Node GetParent(TargetFilterOptions filterOptions);
    Node GetRoot(TargetFilterOptions filterOptions);
}
}
