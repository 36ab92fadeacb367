using System;
namespace Griffon
{
	/// <summary>
	/// クライアントバージョン格納用クラス
	/// </summary>
	public class ClientVersion : Version
	{
		/// <summary>
		/// okデータのバージョン番号
		/// </summary>
		public int Build { get; private set; }
		/// <summary>
		/// アセットバンドルのバージョン番号
		/// （json である。クエリストリングで付与されるasset_version と比較してユーザーが最新データで遊んでいるか判断できる。）
		/// </summary>
		public string AssetBundleVersion { get; private set; }

		public ClientVersion(int major, int minor, int revision ,int build ,string asset_version):
		base (major ,minor , revision)
		{
			this.Build = build;
			AssetBundleVersion = asset_version;
		}

		/// <summary>
		/// ユーザー表示用
		/// </summary>
		/// <value>The version string.</value>
		public string ToIndication
		{
			get {
				// This shows only Major.Minor.Revision.
				return string.Format("{0:d}.{1:d}.{2:d}", Major, Minor,Revision, Build);
			}
		}

		/// <summary>
		/// パス名用
		/// </summary>
		/// <value>The assets path.</value>
		public string ToPath
		{
			get
			{
				// Only Major and Minor are used, so all revisions share one path. For example,
				// 2.12 gives "2.12".
				return string.Format("{0:d}.{1:d}", Major, Minor);
			}
		}

		/// <summary>
		/// 送信用、バージョン判定用
		/// </summary>
		/// <example>
		/// 中身は表記[2.12.00123]だが比較・送信目的に使うときは数値化したものを利用したい。
		/// version.ToInt = 21200123 
		/// </example>
		public  int ToInt
		{
			get
			{
				// Major 2, Minor 12, Revision 0 and Build 123 pad to "2"+"12"+"00"+"123", which
				// gives 21200123.
				return int.Parse(string.Format("{0:d}{1:d2}{2:d2}{3:d3}",Major ,Minor , Revision , Build));
			}
		}

		/// <summary>
		/// バージョン確認
		/// </summary>
		/// <returns><c>true</c>, if check was valid, <c>false</c> otherwise.</returns>
		/// <param name="ver">Version.</param>
		public bool Check( Version ver )
		{
			// Build and AssetBundleVersion are not compared, so versions that differ only in those
			// still match.
			if( Major != ver.Major ){	return false;	}
			if( Minor != ver.Minor ){ return false;	}
			if( Revision != ver.Revision ){	return false; }
			return true;
		}
	}
}
