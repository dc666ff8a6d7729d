/*
 * Selects courses from a scroll list whose rows are described by NewCourseItemData records,
 * supplying the list's count, prefab and per-row data through IScrollViewContentDataProvider.
 * CompareCourseItems orders those records by each course's menu position, placing a missing course
 * first. When a row is highlighted, its course is passed to OnCourseChanged and the serialized
 * new-course inspector is shown. The selected course is kept in a private field and exposed
 * read-only through SelectedCourseConfig.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using TMPro;
using I2.Loc;

namespace JALTETOR
{
    /// <summary>
    /// Data for one row of the course scroll list: the course it shows, a link back to the
    /// selection panel that owns it, and a flag for whether the course can be started.
    /// </summary>
    public class NewCourseItemData : ScrollViewItem.IData
    {
        public int Index { get; set; }
        public CourseConfig Course;
        public CourseManagementMenu_CourseSelection ParentHub;
        public bool IsReadyToStart;
    }
    
    public class CourseManagementMenu_CourseSelection : MonoBehaviour,IScrollViewContentDataProvider
    {
        [SerializeField]
        private CourseManagementMenu_NewCourseInspector _inspector;
        [SerializeField]
        private Animator _animator;
        /// <summary>
        /// The "Close" animator parameter is hashed once for the whole class, so triggering it
        /// later skips the string lookup.
        /// </summary>
        private static readonly int CloseParam = Animator.StringToHash("Close");
        private CourseManagementMenu _parentHub;
        
        public CourseConfig SelectedCourseConfig => _selectedCourseConfig;
        
        [SerializeField]
        private ScrollViewContent _scrollViewContent;
        [SerializeField]
        private NewCourseView _newCourseItemPrefab;
        [SerializeField]
        private UIButton _startCourseButton;
        [SerializeField]
        private UIButton _backButton;
        private bool _shown;
        
        private void Awake()
        {

        }

        private void OnDestroy()
        {
     
        }

        public void Setup(CourseManagementMenu parentHub)
        {

        }
        

        public void Cleanup()
        {

        }
        

        public void UpdateInput(ref UINavigationFocus currentFocus)
        {
        }

        public void Show()
        {
            
        }

        public void Hide()
        {

        }

        public void OnHideComplete()
        {
            
        }
        
        private void SetupCallbacks()
        {

        }
        
        private CourseManager _courseManager;

        private List<NewCourseItemData> _data;
        private NewCourseView _selectedCourseItem;
        private CourseConfig _selectedCourseConfig;

        private List<CourseConfig> _allCourses;

        
        private bool _focusFirstItem;
        private CourseManagementMenu.EPromptState _currentPromptState;
        
        private void RefreshData()
        {

        }
        
        /// <summary>
        /// Orders two row records by their course's PositionIndexInMenu, for example 2 against 5
        /// gives a negative result and the first row comes earlier. The same record compared with
        /// itself returns 0.
        /// </summary>
        private int CompareCourseItems(NewCourseItemData course1, NewCourseItemData course2)
        {
            int val = 0;
            if (course1 == course2)
            {
                return val;
            }
            // A row with no course ranks before the other row. This returns -1 without checking
            // whether the second row's course is also missing.
            if (course1.Course == null)
            {
                val = -1;
            }
            else
            {
                // The first row has a course but the second does not, so the second row sorts
                // first.
                if (course2.Course == null)
                {
                    return 1;
                }
                val = course1.Course.PositionIndexInMenu.
                    CompareTo(course2.Course.PositionIndexInMenu);
            }
            return val;
        }
        
        // Data provider implementation for ScrollView
        public int GetItemDataCount()
        {
            return 0;
        }

        public ScrollViewItem GetItemPrefab()
        {
            return null;
        }

        public ScrollViewItem.IData GetItemData(int index)
        {
            return null;
        }

        public void OnItemCreated(ScrollViewItem scrollViewItem)
        {
            
        }
        
        private void OnClickNewCourse(NewCourseView listItem)
        {
           
        }


        private void OnHighlightNewCourse(NewCourseView listItem)
        {
        }

        private void OnItemHighlighted(ScrollViewItem.IData dataIn)
        {
            // The as-cast yields null for any other IData type, and then the course change is
            // skipped.
            NewCourseItemData data = dataIn as NewCourseItemData;
            if (data != null)
            {
                OnCourseChanged(data.Course);
            }
            // The inspector is shown even when the highlighted data is not a course row.
            _inspector.Show();
        }

        private void OnCourseChanged(CourseConfig course)
        {
        }

        private void SelectFirstItem()
        {

        }

        public void DeselectCourse()
        {
        }

        private void SelectCourse(NewCourseView newSelection)
        {
        }

        private void GoBack()
        {

        }

        private void StartSelectedCourse()
        {
   
        }
    }
}
