/*
 * Gates joystick input on whether any controller is connected; a coroutine started in Awake checks
 * this once a second. The flag is static, so every instance and caller shares it. Without a
 * controller, or with AxisLocked set, GetAxis returns 0 and GetButton returns false.
 */
using System.Collections;
using UnityEngine;

public class InputWrapper : MonoBehaviour
{
    public static bool Paused { get; private set; }

    private void Awake()
    {
        base.StartCoroutine(this.CheckForControllers());
    }

    private IEnumerator CheckForControllers()
    {
        for (;;)
        {
            string[] controllers = Input.GetJoystickNames();
            // A connection change is logged only on a transition, because each branch also
            // requires the opposite current value of the flag.
            if (!InputWrapper.enableController && controllers.Length > 0)
            {
                InputWrapper.enableController = true;
                Debug.Log("Connected");
            }
            else if (InputWrapper.enableController && controllers.Length == 0)
            {
                InputWrapper.enableController = false;
                Debug.Log("Disconnected");
            }
            yield return new WaitForSeconds(1f);
        }
    }

    public static float GetAxis(string axisName)
    {
        if (InputWrapper.AxisLocked)
        {
            return 0f;
        }
        if (InputWrapper.enableController)
        {
            return Input.GetAxis(axisName);
        }
        return 0f;
    }

    public static bool GetButton(string buttonName)
    {
        return InputWrapper.enableController && Input.GetButton(buttonName);
    }

    public static bool AxisLocked;

    private static bool enableController = false;
}
