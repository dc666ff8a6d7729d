/*
 * Declares the visitor Destroyed event, carrying the VisitorInstance as its only field.
 */
namespace JALTETOR.CharacterEvents.Visitor
{
    public class Destroyed : BELLENO.Core.IGameEvent
    {
        public VisitorInstance Visitor;
    }

}
