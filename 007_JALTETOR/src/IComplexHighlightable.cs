/*
 * Declares callbacks for when a highlight starts and finishes, and for updates that each take a
 * Ray.
 */
namespace JALTETOR
{
    using UnityEngine;

    public interface IComplexHighlightable
    {
        void OnHighlightStarted();
        void OnHighlightFinished();
        void OnHighlightUpdate(Ray ray);
    }
}
