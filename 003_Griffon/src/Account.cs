/*
 * Builds per-account cache paths under Application.temporaryCachePath from the current
 * AccountModel name; CreateAccountFolder makes that folder only when missing, and
 * GetWorldFolderPath appends the selected world.
 */
using UnityEngine;
using System.IO;
using Griffon.Models;

/// <summary>
/// アカウント用フォルダのパス管理
/// </summary>
public static class Account
{
	public static string GetAccountFolderPath()
	{
		string path = Application.temporaryCachePath;
		return string.Format("{0}/Account/{1}/", path, AccountModel.Get().AccountName);
	}

	public static void CreateAccountFolder()
	{
		string path = GetAccountFolderPath();

		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
	}

	public static string GetWorldFolderPath()
	{
		return GetAccountFolderPath() + AccountModel.Get().SelectedWorld;
	}
}
