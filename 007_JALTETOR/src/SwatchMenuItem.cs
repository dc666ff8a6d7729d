/*
 * A serializable holder that groups the four scene references of one swatch entry in a menu: a
 * panel, a button, an image and a highlight object. Unity fills the fields from the Inspector
 * through SerializeField, and the class has no behaviour of its own.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x2001945")]
    [Serializable]
    public class SwatchMenuItem
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x4006B6B")]
        [FieldOffset(Offset = "0x10")]
        [SerializeField]
        public GameObject _panel;

        [Il2CppDummyDll.TokenAttribute(Token = "0x4006B6C")]
        [FieldOffset(Offset = "0x18")]
        [SerializeField]
        public UIButton _button;

        [Il2CppDummyDll.TokenAttribute(Token = "0x4006B6D")]
        [FieldOffset(Offset = "0x20")]
        [SerializeField]
        public Image _image;

        [Il2CppDummyDll.TokenAttribute(Token = "0x4006B6E")]
        [FieldOffset(Offset = "0x28")]
        [SerializeField]
        public GameObject _selectedHighlight;
    }
}
