/*
 * One evaluation row: Setup writes the title for the evaluation type, its rank and its value,
 * showing time evaluations in the time format and every other type as a plain number.
 */
using UnityEngine;
using Griffon.Models;

public class UIBtlQuestResultEvaluationItem : WindowBase {
    [SerializeField]
    protected UILabel             TitleLabel;

    [SerializeField]
    protected UIBtlQuestRank           RankSprite;

    [SerializeField]
    protected UICountAnimationNumber Number;

    public void Setup(QuestResultModel.Evaluation evaluation)
    {
        TitleLabel.text   = GetEvaluationTitle(evaluation.Type);

        RankSprite.SetRank(evaluation.Rank);

        if (evaluation.Type == Griffon.mission_protocol.evaluationtype.TIME) {
            Number.DisplayType = UICountAnimationNumber.NumberDisplayType.Time;
        }
        else {
            Number.DisplayType = UICountAnimationNumber.NumberDisplayType.Number;
        }
        // The number widget is given 0 and the evaluation value, cast to int.
        Number.SetNumber(0, (int)evaluation.Value);
    }

    private string GetEvaluationTitle(Griffon.mission_protocol.evaluationtype type)
    {
        // Each known type maps to its own string table entry; any other type gets an empty title
        // rather than an error.
        switch (type) {
            case Griffon.mission_protocol.evaluationtype.TIME: {
                return StringTableHelper.GetStringData(103, 0);
            }

            case Griffon.mission_protocol.evaluationtype.DAMAGE: {
                return StringTableHelper.GetStringData(103, 1);
            }

            case Griffon.mission_protocol.evaluationtype.TRIPLE_ATTACK_COUNT: {
                return StringTableHelper.GetStringData(103, 2);
            }

            case Griffon.mission_protocol.evaluationtype.BREAK_COUNT: {
                return StringTableHelper.GetStringData(103, 3);
            }

            case Griffon.mission_protocol.evaluationtype.PERFECT_GUARD_COUNT: {
                return StringTableHelper.GetStringData(103, 4);
            }

            default: {
                return string.Empty;
            }
        }
    }
}
