using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The city overview's data: the plot categories, each with its task reward table.
    /// </summary>
    public class CityOverviewDefinition
    {
        public List<CategoryDefinition> CategoryDefinitions = new List<CategoryDefinition>();

        public int CategoryDefinitionsCount => CategoryDefinitions.Count;

        public CategoryDefinition GetCategoryDefinition(int index) => CategoryDefinitions[index];
    }
}
