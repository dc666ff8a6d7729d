namespace JALTETOR
{
    /// <summary>
    /// The salary policy of each staff type, as the menus read and watch them.
    /// </summary>
    public class CampusPolicies
    {
        public ObservableValue<CampusPolicy> Teacher { get; } = new ObservableValue<CampusPolicy>();
        public ObservableValue<CampusPolicy> Janitor { get; } = new ObservableValue<CampusPolicy>();
        public ObservableValue<CampusPolicy> Assistant { get; } = new ObservableValue<CampusPolicy>();
    }
}
