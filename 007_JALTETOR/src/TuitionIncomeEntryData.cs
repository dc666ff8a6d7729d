/*
 * A data record for one entry of tuition income. It implements ScrollViewItem.IData so a scroll
 * view can use it. It pairs a course definition with an income amount and a pie segment colour,
 * all held as public mutable fields.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    [TokenAttribute(Token = "0x2001AB1")]
    public class TuitionIncomeEntryData : ScrollViewItem.IData
    {
        [TokenAttribute(Token = "0x1700142E")]
        public int Index
        {
            [TokenAttribute(Token = "0x60080A3")]
            [AddressAttribute(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770", Slot = "4")]
            [CompilerGeneratedAttribute]
            get
            {
                int a;
                a = default(int);
                return a;
            }
            [TokenAttribute(Token = "0x60080A4")]
            [AddressAttribute(RVA = "0x7E2A50", Offset = "0x7E1450", VA = "0x1807E2A50")]
            [CompilerGeneratedAttribute]
            set
            {

            }
        }

        [TokenAttribute(Token = "0x4007680")]
        [FieldOffsetAttribute(Offset = "0x10")]
        [CompilerGeneratedAttribute]
        private int _index;

        /// <summary>
        /// A long rather than an int, so amounts above 2,147,483,647 fit without overflow.
        /// </summary>
        [TokenAttribute(Token = "0x4007682")]
        [FieldOffsetAttribute(Offset = "0x20")]
        public long IncomeAmount;

        [TokenAttribute(Token = "0x4007681")]
        [FieldOffsetAttribute(Offset = "0x18")]
        public CourseLiteDefinition CourseDef;

        /// <summary>
        /// Color is a struct, so each entry holds its own copy. Changing it here leaves every other
        /// entry's colour as it was.
        /// </summary>
        [TokenAttribute(Token = "0x4007683")]
        [FieldOffsetAttribute(Offset = "0x28")]
        public Color PieSegmentColour;
    }
}
