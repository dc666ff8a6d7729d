/*
 * A Unity MonoBehaviour that declares the references and state for editing a single CourseConfig
 * inside a CourseManagementMenu. Setup takes the parent menu, SetCourse takes a CourseConfig, and
 * UpdateInput takes the caller's UINavigationFocus by ref. _inspector, _courseToEdit and _animator
 * are serialized, while the two flags, _course and _parentHub are not saved and start at their
 * defaults.
 */
using I2.Loc;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using UnityEngine;
namespace JALTETOR
{
	[Token(Token = "0x200192E")]
	public class CourseManagementMenu_EditCourse : MonoBehaviour
	{
		public void Setup(CourseManagementMenu parentHub)
		{
		}

		public void SetCourse(CourseConfig course)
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

		[Token(Token = "0x40069B6")]
		[FieldOffset(Offset = "0x18")]
		[SerializeField]
		private CourseManagementMenu_EditCourseInspector _inspector;

		[Token(Token = "0x40069B7")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private CurrentCourseView _courseToEdit;

		[Token(Token = "0x40069B8")]
		[FieldOffset(Offset = "0x28")]
		[SerializeField]
		private Animator _animator;

		[Token(Token = "0x40069B9")]
		[FieldOffset(Offset = "0x30")]
		private bool _inspectorFocus;

		[Token(Token = "0x40069BA")]
		[FieldOffset(Offset = "0x31")]
		private bool _shown;

		[Token(Token = "0x40069BB")]
		[FieldOffset(Offset = "0x38")]
		private CourseConfig _course;

		[Token(Token = "0x40069BC")]
		[FieldOffset(Offset = "0x40")]
		private CourseManagementMenu _parentHub;

		/// <summary>
		/// CloseParam is static readonly, so a single value, set during static initialization,
		/// serves every instance.
		/// </summary>
		[Token(Token = "0x40069B5")]
		[FieldOffset(Offset = "0x0")]
		private static readonly int CloseParam;
	}
}
