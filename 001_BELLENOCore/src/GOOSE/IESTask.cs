/*
 * Task contract with paired Register and DeRegister calls.
 */
namespace BELLENO.Core.GOOSE
{
using Unity.Entities;

public interface IESTask
{
    void Register();
    void DeRegister();
}
}
