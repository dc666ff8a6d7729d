/*
 * One photo request: target texture, camera and projection matrices, combined renderer and
 * background, plus a completion flag and a callback receiving this struct.
 */
using System;
using UnityEngine;
namespace JALTETOR
{
	public struct PhotoMetaData
	{
    public Boolean Completed;
    public Action<PhotoMetaData> OnComplete;
    public RenderTexture DestTexture;
    public Matrix4x4 WorldToCameraMatrix;
    public Matrix4x4 ProjectionMatrix;
    public SkinnedMeshRenderer CombinedRenderer;
    public Material BackgroundMaterial;
    public Texture BackgroundTexture;
  }
}
