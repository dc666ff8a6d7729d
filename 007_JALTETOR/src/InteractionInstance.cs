namespace JALTETOR
{
    /// <summary>
    /// One interaction offered by a game item, while a character runs it: tagged for the
    /// interaction search, ended when the character releases it.
    /// </summary>
    public class InteractionInstance
    {
        public InteractionTag Tags;

        public bool IsDoorLinkInteraction;

        /// <summary>
        /// The interaction's local patient flags; the first marks it as the patient's place on a ward bed.
        /// </summary>
        public bool[] LocalPatientStruct = new bool[1];

        /// <summary>
        /// Whether the interaction may be used: set with its item's validity.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// The node of the one actor running the interaction, if any.
        /// </summary>
        public BELLENO.Core.GOOSE.Node ActorNodeSingle { get; set; }

        private InteractionValidators _validators;

        /// <summary>
        /// The validators the interaction is checked with.
        /// </summary>
        public InteractionValidators Validators => _validators ??= new InteractionValidators(this);

        /// <summary>
        /// An interaction's validators: those that apply within a scope, and the validator objects by type.
        /// </summary>
        public sealed class InteractionValidators
        {
            private readonly InteractionInstance _owner;
            private readonly System.Collections.Generic.List<object> _validators = new System.Collections.Generic.List<object>();

            public InteractionValidators(InteractionInstance owner) => _owner = owner;

            public System.Collections.Generic.List<EDBValidatorScope> ValidatorsWithScope { get; } = new System.Collections.Generic.List<EDBValidatorScope>();

            public void AddValidator(object validator) => _validators.Add(validator);

            public T GetValidator<T>() where T : class
            {
                foreach (object validator in _validators)
                    if (validator is T found)
                        return found;
                return null;
            }

            /// <summary>
            /// Whether the interaction is valid, and so open to the character.
            /// </summary>
            public bool ValidAndAvailable(Unity.Entities.Entity character) => _owner.IsValid;
        }

        /// <summary> The item entity whose buffers hold the interaction's character references. </summary>
        public GameItemEntity EntityEntity { get; set; }

        /// <summary> The entity the interaction search finds the interaction by; null entity when unsearchable. </summary>
        public GameItemEntity SearchableEntity { get; set; }

        /// <summary> The locator's cached position, recomputed after its item moves. </summary>
        public LocatorPosition LocatorPositionData { get; } = new LocatorPosition();

        public sealed class LocatorPosition
        {
            /// <summary> Whether the cached position still matches the item's transform. </summary>
            public bool IsValid { get; private set; }

            public EObjectTransformChangedType LastChange { get; private set; }

            public void Invalidate(EObjectTransformChangedType changeType)
            {
                IsValid = false;
                LastChange = changeType;
            }
        }

        public void EndExecute(float time, bool success)
        {
        }

        public void Finish()
        {
        }
    }
}
