/*
 * A scroll view row that shows one course as a pressable button. It holds a UIButton, the course
 * name text and an icon image as references assigned in the inspector. Its nested Data class
 * carries only a course definition and an Index. The row exposes the course and its button through
 * get-only properties, keeps the last Data it was given, and stores a handle for the course icon
 * sprite.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    [TokenAttribute(Token = "0x2001AAF")]
    public class OverviewCourseDistributionButton : ScrollViewItem
    {
        /// <summary>
        /// Get-only, so outside code can read the course for this row but cannot replace it through
        /// this property.
        /// </summary>
        [TokenAttribute(Token = "0x1700142A")]
        public CourseLiteDefinition Course
        {
            [TokenAttribute(Token = "0x600809A")]
            [AddressAttribute(RVA = "0x1431910", Offset = "0x1430310", VA = "0x181431910")]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get-only, so outside code can reach the row's UIButton but cannot swap it for another.
        /// </summary>
        [TokenAttribute(Token = "0x1700142B")]
        public UIButton Button
        {
            [TokenAttribute(Token = "0x600809B")]
            [AddressAttribute(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570")]
            get
            {
                return null;
            }
        }

        [TokenAttribute(Token = "0x1700142C")]
        public override UINavigationFocus NavigationFocus
        {
            [TokenAttribute(Token = "0x600809C")]
            [AddressAttribute(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570", Slot = "6")]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The parameter has the base ScrollViewItem.IData type, so nothing at compile time limits
        /// it to this class's Data.
        /// </summary>
        [TokenAttribute(Token = "0x600809D")]
        [AddressAttribute(RVA = "0x1431920", Offset = "0x1430320", VA = "0x181431920", Slot = "7")]
        public override void Refresh(ScrollViewItem.IData dataIn)
        {

        }

        [TokenAttribute(Token = "0x600809E")]
        [AddressAttribute(RVA = "0x1431C30", Offset = "0x1430630", VA = "0x181431C30", Slot = "8")]
        public override void Reset()
        {

        }

        /// <summary>
        /// This field is private and has no SerializeField, so Unity does not restore it from the
        /// prefab. It starts as null.
        /// </summary>
        [TokenAttribute(Token = "0x400767C")]
        [FieldOffsetAttribute(Offset = "0x58")]
        private OverviewCourseDistributionButton.Data _currentData;

        [TokenAttribute(Token = "0x400767D")]
        [FieldOffsetAttribute(Offset = "0x60")]
        private SpriteAsyncOperationHandle _courseIconOperationHandle;

        /// <summary>
        /// The three SerializeField references from here on are private, but Unity's serialization
        /// fills them from the prefab or scene.
        /// </summary>
        [TokenAttribute(Token = "0x400767B")]
        [FieldOffsetAttribute(Offset = "0x50")]
        [SerializeField]
        private Image _courseIcon;

        [TokenAttribute(Token = "0x4007679")]
        [FieldOffsetAttribute(Offset = "0x40")]
        [SerializeField]
        private UIButton _button;

        [TokenAttribute(Token = "0x400767A")]
        [FieldOffsetAttribute(Offset = "0x48")]
        [SerializeField]
        private TMP_Text _courseName;

        /// <summary>
        /// Holds only a course definition and an Index. Its fields are public, so any holder of the
        /// instance can change them.
        /// </summary>
        [TokenAttribute(Token = "0x2001AB0")]
        public class Data : IData
        {
            [TokenAttribute(Token = "0x1700142D")]
            public int Index
            {
                [TokenAttribute(Token = "0x60080A0")]
                [AddressAttribute(RVA = "0x7E2A10", Offset = "0x7E1410", VA = "0x1807E2A10", Slot = "4")]
                [CompilerGeneratedAttribute]
                get
                {
                    int a;
                    a = default(int);
                    return a;
                }
                [TokenAttribute(Token = "0x60080A1")]
                [AddressAttribute(RVA = "0x7E2A20", Offset = "0x7E1420", VA = "0x1807E2A20")]
                [CompilerGeneratedAttribute]
                set
                {

                }
            }

            [TokenAttribute(Token = "0x400767E")]
            [FieldOffsetAttribute(Offset = "0x10")]
            public CourseLiteDefinition CourseLiteDefinition;

            [TokenAttribute(Token = "0x400767F")]
            [FieldOffsetAttribute(Offset = "0x18")]
            [CompilerGeneratedAttribute]
            private int _index;
        }
    }
}
