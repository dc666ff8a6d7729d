/*
 * An abstract setting whose per-event instance works with a list of options. SettingBase ties a
 * definition type D to an option type T, which must be a reference type that implements IOption.
 * It stores the definition, a selected option and a list of available options as protected fields,
 * so subclasses can reach them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public abstract partial class CampusEventSettingOptions : CampusEventSetting
    {
        /// <summary>
        /// One choice a player can select from the setting's list.
        /// </summary>
        public interface IOption
        {
        }
        public abstract class SettingBase<D, T> : CampusEventSetting.Instance where D : CampusEventSettingOptions where T : class, CampusEventSettingOptions.IOption
        {
            public override int ID => default;
            /// <summary>
            /// The constructor takes the typed definition, so each subclass passes in its own
            /// CampusEventSettingOptions type.
            /// </summary>
            protected SettingBase(D definition) : base()
            {
            }
            public T Selected
            {
                get
                {
                    return default;
                }
            }
            public override bool HasBeenSet()
            {
                return default;
            }
            protected D _definition;
            protected T _selected;
            protected List<T> _available;
        }
        protected CampusEventSettingOptions() : base()
        {
        }
        /// <summary>
        /// Protected, but still serialized per asset by Unity because it carries SerializeField.
        /// </summary>
        [SerializeField]
        protected string _settingName;
    }
}
