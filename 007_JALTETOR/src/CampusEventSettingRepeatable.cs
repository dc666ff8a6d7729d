/*
 * A serializable options setting whose option type, RepeatOption, wraps one
 * ECampusEventRepeatOption value; CreateInstance produces the per-event instance.
 */
using System;
using UnityEngine;
using I2.Loc;
using CalviZa;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingRepeatable : CampusEventSettingOptions
    {
        public class RepeatOption : CampusEventSettingOptions.IOption
        {
            public ECampusEventRepeatOption Option;
        }
        public override CampusEventSetting.Instance CreateInstance()
        {
            return default;
        }
    }
}
