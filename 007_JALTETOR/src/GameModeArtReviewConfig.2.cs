/*
 * Declares GameModeArtReviewConfig as a GameModeConfig subclass that adds no members of its own.
 */
using BELLENO.Core;

namespace JALTETOR
{

    public class GameModeArtReviewConfig: GameModeConfig
    {
    }
}
