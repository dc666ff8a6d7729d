/*
 * A three-way effect kind. Neutral is declared first, so it is the default value, 0.
 */
namespace JALTETOR.UI;

public enum ETypeOfEffect
{
    Neutral,

    Positive,

    Negative,
}
