using System;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	/// <summary>
	/// Loads the course pictures, named by the course's shared key, from the UI sprite atlas. The
	/// handle passed in is released and replaced by the new load.
	/// </summary>
	public class CourseAssetProvider
	{
		public void GetCourseThumbnail(int sharedKeyID, ref SpriteAsyncOperationHandle handle, Action<AsyncOperationHandle<Sprite>> onLoaded)
		{
			Load("Course_Thumbnail_" + sharedKeyID, ref handle, onLoaded);
		}

		public void GetCourseIcon(int sharedKeyID, ref SpriteAsyncOperationHandle handle, Action<AsyncOperationHandle<Sprite>> onLoaded)
		{
			Load("Course_Icon_" + sharedKeyID, ref handle, onLoaded);
		}

		private static void Load(string spriteName, ref SpriteAsyncOperationHandle handle, Action<AsyncOperationHandle<Sprite>> onLoaded)
		{
			handle.Release();
			handle = AssetManager.Instance.GetReferenceFromText(AssetManager.SpriteFolderLabel, spriteName).LoadAsyncSafely(spriteName);
			handle.Completed += onLoaded;
		}
	}
}
