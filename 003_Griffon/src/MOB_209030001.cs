using UnityEngine;

/// <summary>
/// GIL-1335 MOB_209030001_AI（５Fレイドギルド
/// </summary>
internal class MOB_209030001 : MOB_209030000
{
    /// <summary>
    /// Same behaviour as MOB_209030000, but hate comes from the guard object within 1.5 units.
    /// </summary>
    protected override void StartImpl()
    {
        //ヘイト計算優先度設定.
        ChoiceTargetFunction = IsHatePeak;

        //ガードオブジェクトも視野にいれる.
        AddUpdateHateForGuardObject(1.5f, 50);
    }
}
