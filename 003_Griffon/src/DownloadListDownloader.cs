using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Downloads a list file (the asset bundle list, a catalog) and hands its text to an analyzer,
/// step by step as a coroutine; then reports completion, or the download's error.
/// </summary>
public static class DownloadListDownloader
{
	public static IEnumerator Download(string url, IFileAnalyzer analyzer, Action onComplete, Action<string> onError)
	{
		using (WWW www = new WWW(url, null, null))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				onError(www.error);
				yield break;
			}
			IEnumerator analysis = analyzer.AnalysisFile(www.text);
			while (analysis.MoveNext())
			{
				yield return analysis.Current;
			}
		}
		onComplete();
	}
}
