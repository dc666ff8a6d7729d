/*
 * Declares a widget type whose only member is a Destroy override.
 */
using TMPro;

namespace JALTETOR {
    public class WidgetProgressLine : Widget {
        public override void Destroy() {
        }
    }
}
