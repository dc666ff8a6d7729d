/*
 * Adapts a course to IRoomPermission; DisplayName comes from Course, or is null when Course is
 * unset.
 */
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class RoomPermissionCourse : IRoomPermission
    {
        public CourseDefinition Course;

        public AssetReferenceAtlasedSprite Icon { get; set; }

        public string DisplayName => Course?.DisplayName;
    }
}
