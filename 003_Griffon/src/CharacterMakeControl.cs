/*
 * Runs character creation as a chain of coroutines. Open writes the user's make slot into the
 * shared CharacterMakeModel, then starts the job-select step or the avatar step depending on
 * IsUseJobSelect. Each step creates its window through WindowManager and waits until the window's
 * OnNext or OnBack callback changes a local state. It then fades out and starts the next step or
 * leaves. Leaving goes to the title scene when IsFirstMyCharacter is true and to the
 * character-select window otherwise. Finishing fires the character-make-complete event and
 * requests HomeScene once that event's OnResult runs.
 */
using System.Collections;
using Griffon.Models;

using UnityEngine;

public class CharacterMakeControl : WindowBase
{
    /// <summary>
    /// Static switches shared by every instance and also read by UICharacterMakeAvatarSetting.
    /// IsUseJobSelect decides whether the flow starts at job select and whether Back from the
    /// avatar step returns there.
    /// </summary>
    public static bool IsUseJobSelect = false;
    public static bool IsUseNameInput = false;

    private UICharacterMakeJobSelect jobSelect;
    private UICharacterMakeAvatarSetting avatarSetting;

    /// <summary>
    /// The step windows' callbacks set this to Back or Next; while it stays Running, the step
    /// coroutine keeps polling each frame.
    /// </summary>
    private enum WindowState
    {
        Running,
        Back,
        Next,
    }

    public override void Open()
    {
        base.Open();

        CharacterMakeModel model = CharacterMakeModel.Myself;
        var userInfo = UserInfoModel.Get();

        // The slot is written before any step window opens, because the avatar step uses it for
        // the default name and the face snapshot.
        model.MakingData.slot = userInfo.CharacterMakeSlot;

        if (IsUseJobSelect)
        {
            StartCoroutine(State_JobSelect());
        }
        else
        {
            StartCoroutine(State_AvatarSetting());
        }
    }

    public override void Close()
    {
        base.Close();

        WindowManager.Delete(Window.WindowIndex.CharacterMakeAvatarSetting);
        WindowManager.Delete(Window.WindowIndex.CharacterMakeJobSelect);

        CharacterMakeModel.Myself.ResetData();
    }

    private IEnumerator State_JobSelect()
    {
        var state = WindowState.Running;

        // Window creation reports back through this callback, so the field stays null until it
        // runs, and the loop below waits for that. The local state is captured by the OnNext and
        // OnBack lambdas, which is how they end the second wait loop.
        WindowManager.PerformedToCreateAndWindow<UICharacterMakeJobSelect>((window) =>
        {
            jobSelect = window;
            jobSelect.OnNext = () => state = WindowState.Next;
            jobSelect.OnBack = () => state = WindowState.Back;
            jobSelect.Open();
        },Window.WindowIndex.CharacterMakeJobSelect);

        while (jobSelect == null)
        {
            yield return null;
        }

        while (state == WindowState.Running)
        {
            yield return null;
        }

        // The fade-out comes before Close so the window swap happens behind it;
        // State_AvatarSetting fades back in once its window exists.
        yield return StartCoroutine(FadeManager.FadeOutAndWait());

        jobSelect.Close();

        if (state == WindowState.Back)
        {
            GotoBack();
        }
        else
        {
            StartCoroutine(State_AvatarSetting());
        }
    }

    private IEnumerator State_AvatarSetting()
    {
        // When coming from job select the screen is already faded out, so only the direct entry
        // fades out here.
        if (!IsUseJobSelect)
        {
            yield return StartCoroutine(FadeManager.FadeOutAndWait());
        }

        WindowState state = WindowState.Running;
        WindowManager.PerformedToCreateAndWindow<UICharacterMakeAvatarSetting>((window) =>
        {
            avatarSetting = window;
            avatarSetting.OnBack = () => state = WindowState.Back;
            avatarSetting.OnNext = () => state = WindowState.Next;
            avatarSetting.Open();
        }, Window.WindowIndex.CharacterMakeAvatarSetting);

        while (avatarSetting == null)
        {
            yield return null;
        }

        // The fade-in waits until the avatar window has been created and opened.
        FadeManager.FadeIn();

        while (state == WindowState.Running)
        {
            yield return null;
        }

        if (state == WindowState.Back)
        {
            yield return StartCoroutine(FadeManager.FadeOutAndWait());
            avatarSetting.Close();

            // With job select in use, Back returns to that step instead of leaving the creation
            // flow.
            if (IsUseJobSelect)
            {
                FadeManager.FadeIn();
                StartCoroutine(State_JobSelect());
            }
            else
            {
                GotoBack();
            }
        }
        else
        {
            // Next does no fade-out here; CharacterMakeComplete fades out and closes the avatar
            // window.
            StartCoroutine(CharacterMakeComplete());
        }
    }

    private IEnumerator CharacterMakeComplete()
    {
        yield return StartCoroutine(FadeManager.FadeOutAndWait());

        avatarSetting.Close();

        // HomeScene is requested only from the event's OnResult callback, so the scene change
        // waits for the completion event to report back.
        var eventTrigger = new EventTrigger();
        eventTrigger.OnResult = () =>
        {
            StartCoroutine(GotoHomeScene());
        };

        eventTrigger.Event_CharacterMake_Complete();
    }
    private IEnumerator GotoHomeScene()
    {
        // HOMEシーンへ遷移する。
        SceneManager.RequestScene("HomeScene");
        yield break;
    }

    private void GotoBack()
    {
		var user = UserInfoModel.Get();
        // A user for whom IsFirstMyCharacter is true goes back to the title; others return to
        // character select.
        if (user.IsFirstMyCharacter())
        {
            State_BackTitle();
        }
        else
        {
            State_BackCharacterSelect();
        }
    }

    private void State_BackTitle()
    {
        // Close runs first so both step windows are deleted and the model data is reset before
        // this object is destroyed.
        this.Close();

        TitleScene.RequestSceneMove(TitleScene.InitializeSceneType.Title);
        Destroy(this.gameObject);
    }

    private void State_BackCharacterSelect()
    {
		StartCoroutine(GotoCharacterSelect());
    }

    private IEnumerator GotoCharacterSelect()
    {
        this.Close();

        FadeManager.FadeIn();

        WindowManager.CreateAndOpen(Window.WindowIndex.CharacterSelect);

        Destroy(this.gameObject);
        yield break;
    }
}
