/*
 * Builds the permission toggle rows for a room, with the room permissions first and the course
 * permissions after them. Each row is bound to a callback that writes the room's
 * enabled-permission data. Rows are held in _permissionWidgets by position: Set hides the old
 * rows, puts new instances into the same slots and then trims the list to the rows it built. The
 * toggle-all row is shown when there are no course permissions or when more than one course row
 * stays visible, and it drives every row together with the stored data.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public class WidgetPermissions : Widget
    {
        [SerializeField]
        private Transform _root;
        [SerializeField]
        private WidgetPermission _prefab;
        [SerializeField]
        private WidgetPermissionToggleAll _toggleAllWidget;

        private RoomInstance _room;

        private List<IRoomPermission> _coursePermissions;
        private List<WidgetPermission> _permissionWidgets;

        public bool _ignoreToggleAll;
        /// <summary>
        /// When true, OnToggledCoursePermission returns at once, so a toggled row changes nothing
        /// in the room's data.
        /// </summary>
        public bool _ignoreTogglePropagation;

        /// <summary>
        /// The first focus target is the toggle-all row if it is active, otherwise the first
        /// permission row, otherwise null.
        /// </summary>
        public Widget TopWidget
        {
            get
            {
                if (_toggleAllWidget.gameObject.activeSelf)
                {
                    return _toggleAllWidget;
                }
                else if (_permissionWidgets.Count > 0)
                {
                    return _permissionWidgets[0];
                }
                else
                {
                    return null;
                }
            }
        }

        public void Set(RoomInstance room, List<IRoomPermission> coursePermissions, RoomPermission[] roomPermissions)
        {
            _room = room;

            _coursePermissions = coursePermissions;

            bool showToggleAll = true;

            // The list is created on the first Set; later calls hide the previous rows instead.
            if (_permissionWidgets == null)
            {
                _permissionWidgets = new List<WidgetPermission>();
            }
            else
            {
                Clear();
            }

            // This counter runs across both loops, so the room permissions take the first slots
            // and the course permissions follow.
            int index = 0;

            if (roomPermissions != null && roomPermissions.Length > 0)
            {
                foreach (var permission in roomPermissions)
                {
                    var widget = GetInstance(permission.Prefab);

                    SetupPermissionWidget(widget, index++);

                    // The starting tick comes from the permission data's default state for the
                    // room, not from the room's enabled data; toggling still goes through
                    // OnToggledCoursePermission.
                    widget.Set(permission, permission.Data.GetDefaultState(room), (bool set) =>
                    {
                        OnToggledCoursePermission(permission, set);
                    });
                }
            }

            if (coursePermissions != null && coursePermissions.Count > 0)
            {
                // Counts the course rows that stay visible, to decide whether toggle-all is shown.
                int count = 0;

                foreach (var coursePermission in coursePermissions)
                {
                    Action<bool> onToggled = (bool set) =>
                    {
                        OnToggledCoursePermission(coursePermission, set);
                    };

                    // A content permission gets its row from the content item's prefab pool, and a
                    // category permission from its own widget prefab pool.
                    if (coursePermission is RoomContentItemPermission content)
                    {
                        var widget = GetInstance(content.ContentItem.Data.Prefab);

                        SetupPermissionWidget(widget, index++);

                        widget.Set(coursePermission, IsEnabled(coursePermission), onToggled);
                        
                        count++;
                    }
                    else if (coursePermission is RoomContentCategoryPermission category)
                    {
                        var widget = GetInstance(category.PermissionWidgetPrefab);

                        SetupPermissionWidget(widget, index++);

                        widget.Set(category, IsEnabled(coursePermission), onToggled);

                        // An empty category is hidden, and its decrement cancels the increment
                        // below. For example, three categories with one empty give a count of 2,
                        // so toggle-all is shown.
                        if(category.RoomContent.Count == 0)
                        {
                            widget.gameObject.SetActive(false);
                            count--; // Adjust count as we need at least 2 to show toggle all
                        }

                        count++;
                    }
                }

                showToggleAll = count > 1;
            }

            // Drops the slots this call did not fill; if 6 rows existed before and 4 were built
            // now, slots 4 and 5 are removed.
            _permissionWidgets.RemoveRange(index, _permissionWidgets.Count - index);

            _toggleAllWidget.gameObject.SetActive(showToggleAll);
            // Toggle-all always starts unticked, whatever the state of the rows.
            _toggleAllWidget.Set(OnToggleAll, false);
        }

        /// <summary>
        /// Returns false when the room has no enabled-permission data or the permission is not in
        /// it; otherwise it returns the enabled bit at the permission's index.
        /// </summary>
        private bool IsEnabled(IRoomPermission permissionIn)
        {
            if (_room.EnabledPermissions == null) return false;

            var permissionIndex = _room.EnabledPermissions.IndexOf(permissionIn);

            if (permissionIndex < 0) return false;

            return _room.EnabledPermissions.IsDataEnabled(permissionIndex);
        }

        private void OnToggledCoursePermission(IRoomPermission permissionIn, bool enable)
        {
            if (_ignoreTogglePropagation) return;

            var permissionIndex = _room.EnabledPermissions.IndexOf(permissionIn);

            // The data is rewritten only when the requested state differs from the stored one.
            if (enable == _room.EnabledPermissions.IsDataEnabled(permissionIndex)) return;

            // DataWithToggle builds new data with this index set to enable, and the result
            // replaces the room's data.
            _room.EnabledPermissions.Data = DataTypeUtils.DataWithToggle(_room.EnabledPermissions, permissionIndex, enable);
        }

        /// <summary>
        /// Every row is ticked silently and its data written; rows hidden for empty categories are
        /// still in the list, so they are toggled too.
        /// </summary>
        private void OnToggleAll(bool set)
        {
            foreach (var widget in _permissionWidgets)
            {
                widget.SetToggleValue(set);

                OnToggledCoursePermission(widget.Permission, set);
            }
        }

        /// <summary>
        /// Rows are hidden, not destroyed; SetupPermissionWidget then overwrites their slots in the
        /// list.
        /// </summary>
        private void Clear()
        {
            foreach (var widget in _permissionWidgets)
            {
                widget.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The serialized _prefab is used unless a pool is given; in that case the Widget on the
        /// pool's instance is cast to WidgetPermission and is itself instantiated under _root.
        /// </summary>
        private WidgetPermission GetInstance(LevelPrefabPool prefabPool)
        {
            var prefab = _prefab;

            if (prefabPool != null) {
                prefab = (WidgetPermission)prefabPool.GetInstance().GetComponent<Widget>();
            }

            return GetInstance(prefab, _root);
        }

        private static WidgetPermission GetInstance(WidgetPermission prefab, Transform root)
        {
            return Instantiate(prefab, root);
        }

        /// <summary>
        /// Overwrites the slot if it exists, otherwise appends, and then makes sure the row is
        /// active.
        /// </summary>
        private void SetupPermissionWidget(WidgetPermission widget, int index)
        {
            if (index < _permissionWidgets.Count)
            {
                _permissionWidgets[index] = widget;
            }
            else
            {
                _permissionWidgets.Add(widget);
            }

            widget.gameObject.SetActive(true);
        }

        /// <summary>
        /// Only the room reference is dropped; the rows stay where they are.
        /// </summary>
        public override void Destroy()
        {
            _room = null;
        }
    }
}
