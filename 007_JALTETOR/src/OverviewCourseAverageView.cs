/*
 * Defines a scroll view row for one course's average score, overriding ScrollViewItem's
 * NavigationFocus, Refresh and Reset. Its nested Data class carries the values for one row: a
 * student count, an average score held as a float, and a course definition. The row keeps the last
 * Data it was given in _currentData, and a handle for the course icon sprite. The rest of its
 * state is UI references and colours assigned in the inspector, with colour pairs named for valid
 * and invalid scores.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    [TokenAttribute(Token = "0x2001AAD")]
    public class OverviewCourseAverageView : ScrollViewItem
    {
        /// <summary>
        /// Overrides the base NavigationFocus so that this row supplies its own UINavigationFocus
        /// to UI navigation.
        /// </summary>
        [TokenAttribute(Token = "0x17001428")]
        public override UINavigationFocus NavigationFocus
        {
            [TokenAttribute(Token = "0x6008093")]
            [AddressAttribute(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570", Slot = "6")]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The parameter has the base ScrollViewItem.IData type, so the compiler does not know it
        /// is this class's nested Data.
        /// </summary>
        [TokenAttribute(Token = "0x6008094")]
        [AddressAttribute(RVA = "0x1431330", Offset = "0x142FD30", VA = "0x181431330", Slot = "7")]
        public override void Refresh(ScrollViewItem.IData dataIn)
        {

        }

        [TokenAttribute(Token = "0x6008095")]
        [AddressAttribute(RVA = "0x14318B0", Offset = "0x14302B0", VA = "0x1814318B0", Slot = "8")]
        public override void Reset()
        {

        }

        /// <summary>
        /// This field is private and has no SerializeField, so Unity does not fill it from the
        /// prefab. It starts as null on every instance.
        /// </summary>
        [TokenAttribute(Token = "0x4007673")]
        [FieldOffsetAttribute(Offset = "0xC8")]
        private OverviewCourseAverageView.Data _currentData;

        /// <summary>
        /// A handle typed for an asynchronous sprite operation, stored on each row next to
        /// _currentData.
        /// </summary>
        [TokenAttribute(Token = "0x4007674")]
        [FieldOffsetAttribute(Offset = "0xD0")]
        private SpriteAsyncOperationHandle _courseIconOperationHandle;

        /// <summary>
        /// The private SerializeField references from here on are filled by Unity's serialization
        /// from the prefab or scene, not by code in this class.
        /// </summary>
        [TokenAttribute(Token = "0x400766C")]
        [FieldOffsetAttribute(Offset = "0x68")]
        [SerializeField]
        private Image _barBackground;

        [TokenAttribute(Token = "0x400766B")]
        [FieldOffsetAttribute(Offset = "0x60")]
        [SerializeField]
        private Image _courseIconBackground;

        [TokenAttribute(Token = "0x400766D")]
        [FieldOffsetAttribute(Offset = "0x70")]
        [SerializeField]
        private Material _desaturatedMaterial;

        [TokenAttribute(Token = "0x400766A")]
        [FieldOffsetAttribute(Offset = "0x58")]
        [SerializeField]
        private Image _courseIcon;

        [TokenAttribute(Token = "0x4007669")]
        [FieldOffsetAttribute(Offset = "0x50")]
        [SerializeField]
        private TMP_Text _courseName;

        /// <summary>
        /// The four Color fields form valid and invalid pairs for the bar background and the icon
        /// background. Color is a struct, so each field always holds a value and can never be null.
        /// </summary>
        [TokenAttribute(Token = "0x400766F")]
        [FieldOffsetAttribute(Offset = "0x88")]
        [SerializeField]
        private Color _barBackgroundInvalidScoreColour;

        [TokenAttribute(Token = "0x400766E")]
        [FieldOffsetAttribute(Offset = "0x78")]
        [SerializeField]
        private Color _barBackgroundValidScoreColour;

        [TokenAttribute(Token = "0x4007668")]
        [FieldOffsetAttribute(Offset = "0x48")]
        [SerializeField]
        private TMP_Text _studentCount;

        [TokenAttribute(Token = "0x4007667")]
        [FieldOffsetAttribute(Offset = "0x40")]
        [SerializeField]
        private WidgetBar _averageScoreBar;

        [TokenAttribute(Token = "0x4007671")]
        [FieldOffsetAttribute(Offset = "0xA8")]
        [SerializeField]
        private Color _iconBackgroundInvalidScoreColour;

        [TokenAttribute(Token = "0x4007670")]
        [FieldOffsetAttribute(Offset = "0x98")]
        [SerializeField]
        private Color _iconBackgroundValidScoreColour;

        /// <summary>
        /// A LocalisedString serialized with the row. Its name marks it as the prompt text for the
        /// invalid-score case.
        /// </summary>
        [TokenAttribute(Token = "0x4007672")]
        [FieldOffsetAttribute(Offset = "0xB8")]
        [SerializeField]
        private LocalisedString _invalidScoreTextPrompt;

        /// <summary>
        /// A row record that implements IData. It is a class with public fields, so every holder of
        /// the same instance sees any change made after it is built.
        /// </summary>
        [TokenAttribute(Token = "0x2001AAE")]
        public class Data : IData
        {
            /// <summary>
            /// The Index member required by IData, paired with the private _index field below.
            /// </summary>
            [TokenAttribute(Token = "0x17001429")]
            public int Index
            {
                [TokenAttribute(Token = "0x6008097")]
                [AddressAttribute(RVA = "0x7E29B0", Offset = "0x7E13B0", VA = "0x1807E29B0", Slot = "4")]
                [CompilerGeneratedAttribute]
                get
                {
                    int a;
                    a = default(int);
                    return a;
                }
                [TokenAttribute(Token = "0x6008098")]
                [AddressAttribute(RVA = "0x7E29C0", Offset = "0x7E13C0", VA = "0x1807E29C0")]
                [CompilerGeneratedAttribute]
                set
                {

                }
            }

            [TokenAttribute(Token = "0x4007675")]
            [FieldOffsetAttribute(Offset = "0x10")]
            public int NumberOfStudents;

            /// <summary>
            /// A float, so fractional averages such as 72.5 are kept as they are and not rounded to
            /// a whole number.
            /// </summary>
            [TokenAttribute(Token = "0x4007676")]
            [FieldOffsetAttribute(Offset = "0x14")]
            public float AverageCourseScore;

            [TokenAttribute(Token = "0x4007677")]
            [FieldOffsetAttribute(Offset = "0x18")]
            public CourseLiteDefinition CourseLiteDefinition;

            [TokenAttribute(Token = "0x4007678")]
            [FieldOffsetAttribute(Offset = "0x20")]
            [CompilerGeneratedAttribute]
            private int _index;
        }
    }
}
