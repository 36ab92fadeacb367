/*
 * Saves and reloads per-slot avatar face pictures as PNG files under the world folder's
 * Snapshot/AvatarFace directory. Saving hands the capture to a CameraSnapshot coroutine, so the
 * file exists only after that coroutine has finished. Loading reads the file back into a new
 * texture and assigns it to a material's main texture.
 */
using UnityEngine;
using System.IO;

public static class AvatarSnapshot
{
	const int PNG_WIDTH  = 256;
	const int PNG_HEIGHT = 256;

	public static void SaveAvatarFaceSnapshot(CameraSnapshot snapshot, Camera target, int slot_no)
	{
		SaveAvatarFaceSnapshot(snapshot, target, slot_no, null);
	}
	public static void SaveAvatarFaceSnapshot(CameraSnapshot snapshot, Camera target, int slot_no, System.Action OnFinish)
	{
		// With no snapshot component, nothing is saved and OnFinish is never called.
		if (snapshot == null) return ;

		// ファイル名		
		CreateAvatarFaceFolder();
		string path = GetAvatarFaceFilePath(slot_no);
		// Only the width is fixed at 256 here; ScreenShot derives the height from the camera's
		// aspect ratio.
		snapshot.ScreenShot(target, path, PNG_WIDTH, OnFinish);
	}

	public static bool LoadAvatarFaceSnapshot(Material material, int slot_no)
	{
		// ファイル名
		string path = GetAvatarFaceFilePath(slot_no);
		if (string.IsNullOrEmpty(path)) return false;
		// A missing file returns false and leaves the material's current texture untouched.
		if (File.Exists(path) == false) return false;

		byte[] png_bytes = File.ReadAllBytes(path);
		
		// PNGからTexture2Dを作成
		Texture2D texture = new Texture2D(PNG_WIDTH, PNG_HEIGHT);
		// LoadImage resizes the texture to the PNG's own dimensions, so the 256x256 given at
		// construction is only a starting size.
		texture.LoadImage(png_bytes);
		texture.wrapMode = TextureWrapMode.Clamp;
		
		material.SetTexture("_MainTex", texture);
		
		return true;
	}

	private static string GetAvatarFaceFilePath(int slot_no)
	{
		// The slot number is zero-padded to three digits; for example, slot 7 gives
		// AvatarFace007.png.
		return string.Format("{0}/AvatarFace{1:d3}.png", GetAvatarFaceFolderPath(), slot_no);
	}

	private static string GetAvatarFaceFolderPath()
	{
		return string.Format("{0}/Snapshot/AvatarFace", Account.GetWorldFolderPath());
	}
	
	private static void CreateAvatarFaceFolder()
	{
		Account.CreateAccountFolder();
		
		string path = GetAvatarFaceFolderPath();
		if(!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}		
	}
}
