namespace JALTETOR
{
	public struct CharacterAttributeValueSaveData
	{
            /// <summary>
            /// Disabled lets an attribute be switched off without losing its stored value.
            /// </summary>
            public bool  Disabled;
            public float ChangeOverTime;
            public float Value;
            /// <summary>
            /// The previous value is saved so changes between updates can still be worked out after
            /// a load.
            /// </summary>
            public float LastValue;
            // The one slot the save formatter reads and writes.
            public int value;
	}
}
