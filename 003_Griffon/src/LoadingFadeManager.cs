/*
 * Runs one loading sequence at a time as a coroutine. The sequence alternates UIFadeManager fades
 * with phases of coroutine callbacks that callers register. The order is Start, fade out, then
 * only when IsDrawView is true Prepare, fade in, EndCheck, fade out and Exit, then a garbage
 * collection, fade in and Finish. Each phase starts every registered callback as its own coroutine
 * and waits until all of them have removed themselves with NotifyFinish. Callbacks must be
 * registered before Exec, and all of them are dropped when the run ends.
 */
using UnityEngine;
using System;
using System.Collections; 

public class LoadingFadeManager : MonoInstance<LoadingFadeManager> {

	//------------------------------------
	//!< コールバック宣言
	//------------------------------------
	public delegate IEnumerator CallbackFunc();
	
	//------------------------------------
    /// <summary>
    /// コールバックで登録するタイプ
    /// </summary>
	//------------------------------------
	public enum CallFuncType
	{
        Start = 0,      //!< 開始前に呼び出し
        Prepare,        //!< リソースを読む前に呼び出し
        DrawView,       //!< リソース配置を行う前に呼び出し
        Disorganize,    //!< リソースを除去する前に呼び出し
        Finish,         //!< 終了時に呼び出し
	};

    //----------------------------
    // プロパティ関数
    //----------------------------
    /// <summary>
    /// フェードイン、アウトを行うかのフラグを受け取る前提。
    /// 現状以下の現状を満たさないと表示が壊れます。
    ///  1,描画アクセス関係が無くなったフレーム以降(スタートの前に描画があるとやばい)
    ///  2,最初の表示の前にロード終了のコールができること
    /// つまり現状ロード画面以外だと使えない
    /// </summary>
    public bool IsDrawView { get; set; }

    /// <summary>
    /// スタート時に実行
    /// </summary>
    public CallbackFunc StartFunc { get; set; }

    /// <summary>
    /// 準備時に実行
    /// </summary>
    public CallbackFunc PrepareFunc { get; set; }

    /// <summary>
    /// 描画前の検査条件
    ///  IsDrawViewがfalseの呼ばれない
    /// </summary>
    public CallbackFunc EndCheckFunc { get; set; }

    /// <summary>
    /// 終了前(描画停止前)に呼ぶ
    ///  IsDrawViewがfalseの呼ばれない
    /// </summary>
    public CallbackFunc ExitFunc { get; set; }
    
    /// <summary>
    /// 終了時
    /// </summary>
    public CallbackFunc FinishFunc { get; set; }

    //----------------------------
    // フィールド変数
    //----------------------------
    private bool _isExec = false;   //!< 実行しているか


    //============================
    // 機能
    //============================
    void Awake()
    {
        SetInstance(this);
        // Only reset here, so a value a caller sets carries over to every later run.
        this.IsDrawView = false;
    }

    void OnDestroy()
    {
        RemoveInstance();
    }

    /// <summary>
    /// 実行
    /// </summary>
    public void Exec()
    {
        // 終了していないのなら無視
        if (!this.IsFinish()) return;

        // Set before the coroutine starts so IsFinish reports false in the same frame and any
        // further Exec is ignored until the run and any fade have ended.
        this._isExec = true;
        StartCoroutine(this.Update_Step());
    }

    /// <summary>
    /// 終了しているかをチェックする
    /// </summary>
    public bool IsFinish()
    {
        // 実行終了 かつ フェード終了 なら
        return !this._isExec && !UIFadeManager.IsFade();
    }

    /// <summary>
    /// コールバック関数を登録
    /// </summary>
    public void RegisterFunc(CallFuncType type, CallbackFunc func)
    {
        // DrawView feeds EndCheckFunc and Disorganize feeds ExitFunc, and NotifyFinish uses the
        // same mapping. Adding the same method twice puts it in the list twice.
        switch (type)
        {
            case CallFuncType.Start:
                StartFunc += func;
            break;
            case CallFuncType.Prepare:
                PrepareFunc += func;
            break;
            case CallFuncType.DrawView:
                EndCheckFunc += func;
            break;
            case CallFuncType.Disorganize:
                ExitFunc += func;
            break;
            case CallFuncType.Finish:
                FinishFunc += func;
            break;
        }
    }

    /// <summary>
    /// 完了通知
    /// </summary>
    public void NotifyFinish(CallFuncType type, CallbackFunc func)
    {
        // A callback calls this to signal that it is done. Once the last one of a phase is
        // removed, the delegate becomes null and CheckFinishDelegate reports the phase finished.
        // The same method and target that were registered must be passed, or nothing is removed.
        switch (type)
        {
            case CallFuncType.Start:
                StartFunc -= func;
            break;
            case CallFuncType.Prepare:
                PrepareFunc -= func;
            break;
            case CallFuncType.DrawView:
                EndCheckFunc -= func;
            break;
            case CallFuncType.Disorganize:
                ExitFunc -= func;
            break;
            case CallFuncType.Finish:
                FinishFunc -= func;
            break;
        }
    }

    /// <summary>
    /// 実行処理
    /// </summary>
    IEnumerator Update_Step()
    {
        // 開始処理
        ExecFinishDelegate(StartFunc);
        // Started callbacks get one frame before their completion is polled.
        yield return null;
        while (!CheckFinishDelegate(StartFunc)) yield return null;

        // フェード処理
        UIFadeManager.FadeOut();    // 終了を待つ処理付き
        // One frame passes before IsFade is polled.
        yield return null;
        while (UIFadeManager.IsFade()) yield return null;

        // IsDrawView is read only after the first fade-out, so a Start callback can still change
        // it for this run.
        if (this.IsDrawView)
        {
            // 個別処理
            ExecFinishDelegate(PrepareFunc);
            yield return null;
            while (!CheckFinishDelegate(PrepareFunc)) yield return null;

            // 描画開始
            UIFadeManager.FadeIn();     // 終了を待つ処理付き
            while (UIFadeManager.IsFade()) yield return null;

            // 描画終了チェック
            ExecFinishDelegate(EndCheckFunc);
            yield return null;
            while (!CheckFinishDelegate(EndCheckFunc)) yield return null;

            // 描画終了
            UIFadeManager.FadeOut();    // 終了を待つ処理付き
            yield return null;
            while (UIFadeManager.IsFade()) yield return null;

            // 退去時処理
            ExecFinishDelegate(ExitFunc);
            yield return null;
            while (!CheckFinishDelegate(ExitFunc)) yield return null;
        }

        // 終了前に不要なメモリを開放しておく
        System.GC.Collect();
        yield return null;

        // 找直し描画開始
        UIFadeManager.FadeIn();     // 終了を待つ処理付き
        yield return null;
        while (UIFadeManager.IsFade()) yield return null;

        // 終了処理
        ExecFinishDelegate(FinishFunc);
        yield return null;
        while (!CheckFinishDelegate(FinishFunc)) yield return null;

        // 実行終了
        this._isExec = false;
        // Every callback is dropped here, so each Exec needs fresh registrations.
        this.ClearDelgate();
    }

    /// <summary>
    /// 指定のデリゲートに順次渡す
    /// </summary>
    private void ExecFinishDelegate(CallbackFunc functions)
    {
        if (functions == null) return;

        // Each entry of the multicast delegate is started on its own, so all callbacks of a phase
        // run side by side.
        Delegate[] delgates = functions.GetInvocationList();

        foreach (CallbackFunc align in delgates)
        {
            // The returned enumerator is not kept; a callback's phase ends only through
            // NotifyFinish, not when its coroutine returns.
            StartCoroutine(align());
        }
    }

    /// <summary>
    /// 指定のデリゲートが終了しているか
    /// </summary>
    private bool CheckFinishDelegate(CallbackFunc functions)
    {
        // Null is the state once every callback has called NotifyFinish, or when none was
        // registered, so the phase ends at once.
        if (functions == null) return true; //NULL時は無条件に終了
        Delegate[] delgates = functions.GetInvocationList();
        // A non-null delegate has at least one entry, so this is false while any callback is still
        // registered.
        return delgates.Length == 0 ? true : false;
    }

    /// <summary>
    /// 終了後に呼ぶ
    /// </summary>
    public IEnumerator WaitLoading()
    {
        while (!this.IsFinish()) yield return null;
    }

    /// <summary>
    /// 不要なデリゲートを削除
    /// </summary>
    private void ClearDelgate()
    {
        StartFunc       = null;
        PrepareFunc     = null;
        EndCheckFunc    = null;
        ExitFunc        = null;
        FinishFunc      = null;
    }

}//class LoadingFadeManager
