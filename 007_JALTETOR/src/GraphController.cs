/*
 * Keeps a character and the graph definition it runs; SetGraph sets both together, and only this
 * class can change them.
 */
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Holds the GOOSE graph a character runs.
    /// </summary>
    public class GraphController : MonoBehaviour
    {
        public CharacterInstance Owner { get; private set; }

        public GraphDefinition Graph { get; private set; }

        public void SetGraph(CharacterInstance owner, GraphDefinition graphDefinition)
        {
            // Neither argument is checked, so passing null clears that property.
            Owner = owner;
            Graph = graphDefinition;
        }
    }
}
