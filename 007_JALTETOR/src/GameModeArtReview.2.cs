/*
 * Declares GameModeArtReview as a GameMode subclass that adds or overrides nothing.
 */
using BELLENO.Core;


namespace JALTETOR
{
    public class GameModeArtReview : GameMode
    {

    }
}
