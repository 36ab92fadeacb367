/*
 * Counts down a given number of seconds on a label using per-frame delta time, then invokes the
 * callback passed to StartCountDown once the time runs out.
 */
using UnityEngine;
using System.Collections;

public class UIBtlResultExitCountDown : WindowBase
{
    [SerializeField] private UILabel exitCountDown;
    private System.Action OnRunOut;

    public void StartCountDown(float _timeLimit, System.Action _onRunOut)
    {
        OnRunOut = _onRunOut;
        StartCoroutine(UpdateCountDown(_timeLimit));
    }

    private IEnumerator UpdateCountDown(float _timeLimit)
    {
        float timeLimit = _timeLimit;
        while (timeLimit > 0)
        {
            timeLimit -= Time.deltaTime;
            if(exitCountDown != null)
            {
                // The cast truncates toward zero, so with 2.7 seconds left the label shows 2, and
                // it shows 0 during the final partial second.
                exitCountDown.text = ((int)timeLimit).ToString();
            }
            yield return null;
        }

        if (OnRunOut != null)
        {
            OnRunOut();
        }
    }
}
