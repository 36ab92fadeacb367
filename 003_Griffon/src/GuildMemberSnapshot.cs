/*
 * Renders a guild member's character model into a 256x256 texture and caches it as a PNG whose
 * name is built from the member's appearance fields and angle. SetMemberInfo must run first: it
 * stores the member and builds the PreviewModelData that SetupModel uses. LoadFromFile returns an
 * existing cached PNG. Capture builds the model under previewModelParent, renders previewCamera
 * into its target texture, and reads the pixels back. Both hand the texture to OnFinished, or
 * destroy it when no handler is set. FlushSnapshots prunes the shared cache folder independently
 * of any instance.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Game.Manager;
using Game.NewResources;
using Solleren.Griffon.Network;

public class GuildMemberSnapshot
{
	public GameObject previewModelParent;

	public Camera previewCamera;

	/// <summary>
	/// Whoever handles this takes the texture; when it is null, the texture is destroyed at once,
	/// so a handler must be set before loading or capturing if the image is wanted.
	/// </summary>
	public Action<MemberInfo, Texture2D> OnFinished;

	private MemberInfo memberInfo;

	private GameObject previewModel;

	/// <summary>
	/// Only Capture reads this: when true it creates the folder and writes the PNG. LoadFromFile
	/// reads a cached file regardless.
	/// </summary>
	private bool needHoldTexture = true;

	private PreviewModelData previewModelData;

	private const int TextureWidth = 256;
	
	private const int TextureHeight = 256;

	/// <summary>
	/// How many most recently accessed files FlushSnapshots keeps.
	/// </summary>
	private const int MaxSnapshot = 30;
	
	private struct SnapshotInfo
	{
		public string path;

		public System.DateTime timeStamp;
	}

	/// <summary>
	/// Precondition for LoadFromFile and Capture; Capture silently does nothing while memberInfo is
	/// null.
	/// </summary>
	public void SetMemberInfo(MemberInfo info, bool holdTexture)
	{
		memberInfo = info;
		needHoldTexture = holdTexture;
		previewModelData = new PreviewModelData();
		previewModelData.SetMemberInfo(info);
	}

	/// <summary>
	/// Any previous model is destroyed first. The loader enumerator is advanced once per frame, and
	/// whatever it yields is not passed on. The callback parents the model under parent, takes its
	/// layer, and turns it by memberInfo.Angle about the Y axis.
	/// </summary>
	private IEnumerator SetupModel(uint objectId, GameObject parent)
	{
		DestroyModel();
		PreviewPlayerCharacter previewChara = new PreviewPlayerCharacter(previewModelData);
		IEnumerator waitLoading = previewChara.MakePlayerCharacter(objectId, delegate(GameObject _previewModel, MotionController motionCtrl)
		{
			previewModel = _previewModel;
			
			Griffon.Utility.LinkObjectAndLayer(parent, previewModel);
			
			previewModel.transform.localRotation = Quaternion.Euler(0, memberInfo.Angle, 0);

		});
		while (waitLoading.MoveNext())
		{
			yield return null;
		}
	}

	private void DestroyModel()
	{
		UnityEngine.Object.Destroy(previewModel);
		
		previewModel = null;
	}

	/// <summary>
	/// Example: Gender 1, Hairstyle 2, Haircolor 3, Face 4, JobCode 5, equipment 6, 7, 8, 9 and
	/// Angle 90 give "&lt;folder&gt;/1.2.3.4.5.6.7.8.9.90.png"; members who look identical share
	/// one file, while each angle gets its own.
	/// </summary>
	private string GetFilePath(MemberInfo info)
	{
		return string.Format("{0}/{1}.{2}.{3}.{4}.{5}.{6}.{7}.{8}.{9}.{10}.png", GetFolderPath(), info.Gender,
			info.Hairstyle, info.Haircolor, info.Face, info.JobCode, info.EquipHead, info.EquipBody,info.EquipAccessory1,info.EquipAccessory2,info.Angle);
	}

	private static string GetFolderPath()
	{
		return string.Format("{0}/Snapshot/Guild", Account.GetAccountFolderPath());
	}

	private void CreateFolder()
	{
		Account.CreateAccountFolder();
		string folderPath = GetFolderPath();
		if (!Directory.Exists(folderPath))
			Directory.CreateDirectory(folderPath);
	}

	/// <summary>
	/// ファイルから読み込み
	/// </summary>
	public bool LoadFromFile()
	{
		string file = GetFilePath(memberInfo);
		if (string.IsNullOrEmpty(file) || !File.Exists(file))
		{
			return false;
		}

		// LoadImage replaces the texture's size and format with those of the PNG, so the 256x256
		// here is only initial.
		Texture2D tex = new Texture2D(TextureWidth, TextureHeight);
		tex.LoadImage(File.ReadAllBytes(file));
		tex.wrapMode = TextureWrapMode.Clamp;
		
		if(OnFinished != null)
			OnFinished(memberInfo, tex);
		else
			UnityEngine.Object.Destroy(tex);
		return true;
	}

	public IEnumerator Capture()
	{
		if (previewCamera == null || memberInfo == null)
		{
			yield break;
		}
		// With holding off, the capture is still delivered to OnFinished but never written to
		// disk.
		if (needHoldTexture)
		{
			CreateFolder();
		}
		Camera target = previewCamera;
		string filePath = GetFilePath(memberInfo);
		int width = TextureWidth;
		int height = TextureHeight;
		if (!string.IsNullOrEmpty(filePath))
		{
			// レンダリング
			uint objectId = (uint) memberInfo.Id;
			IEnumerator waitLoading = SetupModel(objectId, previewModelParent);
			while (waitLoading.MoveNext())
			{
				yield return null;
			}
			// The model linked by SetupModel gets to the end of a frame before the manual render
			// below.
			yield return new WaitForEndOfFrame();
			
			ResourcesManager resourcesManager = ResourcesManager.GetInstance();
			resourcesManager.characterDataloader.UnloadCharacterAssetBundle(objectId);
		
			
			Texture2D writeTex = new Texture2D(width, height, TextureFormat.RGBA32, false);
			// The image now lives in the camera's target texture, so the model can be destroyed
			// before the pixels are read back.
			target.Render();
			DestroyModel();
			// ReadPixels copies from RenderTexture.active, read from the bottom-left corner at
			// 256x256; the active target is reset to null afterwards.
			RenderTexture.active = target.targetTexture;
			writeTex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
			writeTex.Apply();
			RenderTexture.active = null;
			if (needHoldTexture)
			{
				File.WriteAllBytes(filePath, writeTex.EncodeToPNG());
			}
			if (OnFinished != null)
				OnFinished(memberInfo, writeTex);
			else
				UnityEngine.Object.Destroy(writeTex);
		}

	}

	/// <summary>
	/// Files are sorted by last access time, newest first, and everything from index MaxSnapshot on
	/// is deleted: with 35 files, the 5 least recently accessed go. Any exception is logged and
	/// ends the pass, leaving the remaining files.
	/// </summary>
	public static void FlushSnapshots()
	{
		try
		{
			string folderPath = GetFolderPath();

			if(!Directory.Exists(folderPath))
				return;

			List<SnapshotInfo> array = new List<SnapshotInfo>();
			string[] files = Directory.GetFiles(folderPath);
			
			foreach (var file in files)
			{
				var info = new SnapshotInfo();
				info.path = file;
				info.timeStamp = File.GetLastAccessTime(file);
				array.Add(info);
			}
			array.Sort((x, y) => y.timeStamp.CompareTo(x.timeStamp));
			for (int i = MaxSnapshot; i < array.Count; ++i)
			{
				var info = array[i];
				File.Delete(info.path);
			}
		}
		catch (Exception ex)
		{
			Logger.Error(ex.Message);
		}
	}
}
