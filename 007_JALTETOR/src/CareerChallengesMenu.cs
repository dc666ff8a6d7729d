namespace JALTETOR
{
    public class CareerChallengesMenu : CareerSubMenu
    {
        public override void Setup()
        {
        }

        public override void Activate()
        {
            // Set before SetActive, so anything SetActive(true) runs already sees the menu as
            // active.
            _isActive = true;
            gameObject.SetActive(true);
        }

        public override void Deactivate()
        {
            _isActive = false;
            gameObject.SetActive(false);
        }
    }
}
