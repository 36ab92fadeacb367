/*
 * Defines sensors that each test one condition on a candidate character, judged from the owning
 * character's battle data. A searcher calls OnReset on every sensor before a search and then calls
 * IsTargetObject once per candidate. The condition is being alive, being on an enemy team, having
 * a given job, or being inside a box around the owner. The box sensor builds its rectangle in
 * OnReset from the owner's facing, so a new range or facing takes effect only at the next reset.
 */
using UnityEngine;

public abstract class AISensorBase
{
    /// <summary>
    /// 対象の条件を満たしているかどうかを調べる
    /// </summary>
    /// <param name="target">調べる対象者</param>
    /// <returns>true=条件を満たしている</returns>
    public abstract bool IsTargetObject(BattleData targetData);

    /// <summary>
    /// オブジェクトの検索前処理(任意)
    /// </summary>
    public virtual void OnReset() { }

    public AISensorBase(BattleData _battleData)
    {
        battleData = _battleData;
    }

    /// <summary>
    /// Owner's data: the point of view for the team check and the centre of the box sensor.
    /// </summary>
    protected BattleData battleData = null;
}

public class AILiveSensor : AISensorBase
{
    public AILiveSensor(BattleData _battleData)
        : base(_battleData)
    {
    }

    public override bool IsTargetObject(BattleData targetData)
    {
        // 生きてれば（生存フラグONでれば）TRUEを返す
        return targetData.IsDead == false;
    }
}

public class AISquareFieldSensor : AISensorBase
{
    private float rangeFront;
    private float rangeBack;
    private float rangeWidth;
    /// <summary>
    /// Offsets from the owner in the XZ plane, with x along world X and y along world Z; zero-sized
    /// until the first OnReset.
    /// </summary>
    private Rect sensorSquare = new Rect(0, 0, 0, 0);

    /// <summary>
    /// 根元地点とセンサー範囲を指定する
    /// </summary>
    /// <param name="_rangeFront">前方範囲の長さ</param>
    /// <param name="_rangeBack">後方範囲の長さ</param>
    /// <param name="_rangeWidth">左右の幅</param>
    public void SetRange(float _rangeFront, float _rangeBack, float _rangeWidth)
    {
        rangeFront = _rangeFront;
        rangeBack = _rangeBack;
        rangeWidth = _rangeWidth;
    }

    public AISquareFieldSensor(BattleData _battleData, float _rangeFront, float _rangeBack, float _rangeWidth)
        : base(_battleData)
    {
        SetRange(_rangeFront, _rangeBack,_rangeWidth);
    }
    public override void OnReset() {
        // Facing LEFT puts the front range on negative X. Example: front 10, back 2 and width 6
        // facing LEFT give X from -10 to 2 and Z from -3 to 3; any other facing gives X from -2 to
        // 10.
        sensorSquare.x = battleData.Direction == DIRECTION.LEFT ? -rangeFront : -rangeBack;
        sensorSquare.y = rangeWidth * -0.5f;
        sensorSquare.width = rangeFront + rangeBack;
        sensorSquare.height = rangeWidth;
    }

    private bool InBox(Vector3 targetPosition, float bodyRadius)
    {
        // Only X and Z of the offset are tested, and each edge is widened by the target's body
        // radius, so a target whose body overlaps the box counts.
        Vector3 distance = targetPosition - battleData.CachedTransform.position;

        // まずはマイナス関係を除外
        if (distance.x + bodyRadius < sensorSquare.x) return false;
        if (distance.z + bodyRadius < sensorSquare.y) return false;

        // つぎはプラス関係を除外
        if (distance.x - bodyRadius > sensorSquare.x + sensorSquare.width) return false;
        if (distance.z - bodyRadius > sensorSquare.y + sensorSquare.height) return false;

        return true;
    }

    public override bool IsTargetObject(BattleData targetData)
    {
        return InBox(targetData.CachedTransform.position, targetData.BodyRadius);
    }
}

public class AIEnemySensor : AISensorBase
{
    public AIEnemySensor(BattleData _battleData)
        : base(_battleData)
    {
    }

    public override bool IsTargetObject(BattleData targetData)
    {
        // 自分の敵であればTRUE、そうでなければFALSEを返す
        return BattleData.IsEnemyTeam(targetData, battleData);
    }
}
public class AIJobSensor : AISensorBase
{
    private Solleren.Griffon.Network.JOB job;

    public AIJobSensor(BattleData _battleData, Solleren.Griffon.Network.JOB _job)
        : base(_battleData)
    {
        job = _job;
    }

    public override bool IsTargetObject(BattleData targetData)
    {
        // FindしたプレイヤーのJobが各Jobであるかどうかを調べる
        return (targetData.Job == job) ? true : false;
    }
}
