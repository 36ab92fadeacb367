/*
 * Sound options window with a mute switch and sliders for sound effects, BGM and voice. Open
 * copies SoundManager's current rates into the sliders and labels. Each slider handler pushes its
 * value to SoundManager and the game config, flags the config for writing and relabels the value.
 * The mute switch works the same way.
 */
using UnityEngine;
using System;

/// <summary>
/// 音声オプションウィンドウ.
/// </summary>
public class UIOptionSound : WindowBase
{
    [SerializeField]
    private GameButton muteSwitchButton;

    [SerializeField]
    private UILabel muteSwitchLabel;

    [SerializeField]
    private UISlider seVolumeSlider;

    [SerializeField]
    private UILabel seVolumeLabel;

    [SerializeField]
    private UISlider bgmVolumeSlider;

    [SerializeField]
    private UILabel bgmVolumeLabel;

    [SerializeField]
    private UISlider voiceVolumeSlider;

    [SerializeField]
    private UILabel voiceVolumeLabel;

    /// <summary>
    /// ウィンドウが閉じる際に通知を送るデリゲートを設定.
    /// </summary>
    public Action<UIOptionSound> NotifyClose;

    /// <summary>
    /// Table 69 entry 7, used as the format for the percentage labels.
    /// </summary>
    StringDataCache valueStringFormat = new StringDataCache(
        69u, 7u);

#region WindowBase

    public override void Open()
    {
        base.Open();

        SoundManager sound = MonoInstance<SoundManager>.GetInstance();
        // Without a SoundManager, the SE and BGM sliders are hidden and no values are loaded.
        seVolumeSlider.gameObject.SetActive((sound != null));
        bgmVolumeSlider.gameObject.SetActive((sound != null));

        if (sound != null) {
            seVolumeSlider.sliderValue = sound.SettingSeVolumeRate;
            bgmVolumeSlider.sliderValue = sound.SettingVolumeRate;
            voiceVolumeSlider.sliderValue = sound.SettingVoiceVolumeRate;

            seVolumeLabel.text = ConvValueRateText(sound.SettingSeVolumeRate);
            bgmVolumeLabel.text = ConvValueRateText(sound.SettingVolumeRate);
            voiceVolumeLabel.text = ConvValueRateText(sound.SettingVoiceVolumeRate);

            // The switch shows "on" when sound is not muted.
            SetMuteSwitch(!sound.IsMute);
        }
    }

    private string ConvValueRateText(float value_rate)
    {
        // The 0..1 rate is shown as a whole percentage: 0.456 gives 45.6, which rounds to 46.
        // Math.Round rounds halves to even, so 0.125 gives 12.
        var valueRoundInteger = 
                  (int)Math.Round((value_rate * 100.0f), 0);

        return string.Format(valueStringFormat.Text, valueRoundInteger);
    }

    public override void Close()
    {
        NotifyClose = null;
        base.Close();
    }

    private void OnDestroy()
    {
        NotifyClose = null;
    }

    private void OnBack(GameObject gameobject)
    {
        if (NotifyClose != null) {
            NotifyClose(this);
        }
        else {
           Close();
        }
    }

#endregion

#region Settings

    private void OnMuteSwitch(GameObject gameobject)
    {
        bool isNewStateOn = !muteSwitchButton.IsSelected();
        SetMuteSwitch(isNewStateOn);
        // "On" means sound on, so the mute flag is its inverse.
        MonoInstance<SoundManager>.GetInstance().IsMute = !isNewStateOn;
        Config.GetGameConfig().IsMute = !isNewStateOn;
        Config.GetGameConfig().WriteRequest = true;
    }

    private void SetMuteSwitch(bool on)
    {
        muteSwitchButton.SetButtonSelect(on);
        // String 5 for on and 6 for off, from table 69.
        int str_id = on ? 5 : 6;
        muteSwitchLabel.text = StringTableHelper.GetStringData(69u, (uint)str_id);
    }

    private void OnSeChange(float v)
    {
        MonoInstance<SoundManager>.GetInstance().SeVolumeRate = v;
        // The same rate goes to the live SoundManager and to the config that gets written.
        Config.GetGameConfig().SEVolume = v;
        Config.GetGameConfig().WriteRequest = true;
        seVolumeLabel.text = ConvValueRateText(v);
    }

    private void OnBgmChange(float v)
    {
        MonoInstance<SoundManager>.GetInstance().VolumeRate = v;
        Config.GetGameConfig().BGMVolume = v;
        Config.GetGameConfig().WriteRequest = true;
        bgmVolumeLabel.text = ConvValueRateText(v);
    }

    private void OnVoiceChange(float v)
    {
        MonoInstance<SoundManager>.GetInstance().VoiceVolumeRate = v;
        Config.GetGameConfig().VoiceVolume = v;
        Config.GetGameConfig().WriteRequest = true;
        voiceVolumeLabel.text = ConvValueRateText(v);
    }

#endregion
}
