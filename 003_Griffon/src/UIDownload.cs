/*
 * Download window that, when disabled, closes the News window and switches two groups of objects
 * on the account's newcomer flag; a button opens News.
 */
using UnityEngine;
using Griffon.Models;


public class UIDownload : UIDownloadProgress 
{

    #region インスペクタ変数
    [SerializeField]
    GameObject[] CommonDownloadObjects;
    [SerializeField]
    GameObject[] FirstDownloadOnlyObjects;
    #endregion


    protected override void OnDisable()
    {        
        base.OnDisable();
        WindowManager.Close(Window.WindowIndex.News);


        // Common objects are shown for existing accounts and hidden for newcomers; the
        // first-download group below gets the opposite state.
        for(int i = 0 ; i < CommonDownloadObjects.Length ; i++)
        {
            UIUtility.SetActive(CommonDownloadObjects[i], !AccountModel.Get().IsNewcomer);
        }
        
        
        // 最初のダウンロードのみのオブジェクトを表示
        for(int i = 0; i < FirstDownloadOnlyObjects.Length; i++)
        {
            UIUtility.SetActive( FirstDownloadOnlyObjects[i], AccountModel.Get().IsNewcomer);
        }	
    }
    private void OnClickNews()
    {
        WindowManager.CreateAndOpen(Window.WindowIndex.News);
    }
}
