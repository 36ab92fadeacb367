/*
 * Root synthesis menu that switches between the top page and four content windows: buildup,
 * prefix, crystal and evolution. Each menu button loads its window through WindowGenerator and
 * stores it in a field. It then opens the window's base selection, closes the top page and closes
 * every other loaded content window. CloseContents refills the contents array from those fields on
 * each call, so windows loaded later are included.
 */
using UnityEngine;
using Griffon.Models;

public class SynthesisWindow : WindowBase {
  [SerializeField]
  private SynthesisTop top = null;

  [SerializeField]
  private GameObject createParent = null;


  private SynthesisBuildup buildup;
  private SynthesisPrefix prefix;
  private SynthesisCrystal crystal;
  private UISynthesisEvolution evolution;
  private WindowBase[] contents;

  public SynthesisWindow() {
  }

  private void Awake() {
    // Every child starts inactive until a page is opened.
    gameObject.SetActiveForChildren(false);
    contents = new WindowBase[4];
  }

  public override void ReOpen() {
    this.ManageOpen();
    this.CloseContents(null, false);
    SynthesisWindow.OpenWnd(top);
  }

  public override void Open() {
    this.ManageOpen();
    // Open hides the content windows at once with SetActive(false), while ReOpen closes them
    // through CloseWnd.
    this.CloseContents(null, true);
    SynthesisWindow.OpenWnd(top);
    EventTriggerExtensions.Event_Synthesis_Enter_Top(new EventTrigger());
  }

  public override void Close() {
    // The teardown runs inside the exit event's OnResult callback, so the window stays open until
    // that callback is invoked.
    EventTriggerExtensions.Event_Synthesis_Exit_Top(new EventTrigger {
      OnResult = () => {
        SynthesisWindow.CloseWnd(top);
        this.CloseContents(null, false);
        this.ManageClose();
      }
    });
  }

  private void CloseContents(WindowBase exclusion, bool soon) {
    contents[0] = buildup;
    contents[1] = prefix;
    contents[2] = crystal;
    contents[3] = evolution;

    foreach (WindowBase content in contents) {
      // Content windows never loaded are null and skipped, as is the exclusion, which is the
      // window being opened.
      if (content == null) {
        continue;
      }
      else if (content == exclusion) {
        continue;
      }

      if (soon) {
        content.gameObject.SetActive(false);
      }
      else {
        SynthesisWindow.CloseWnd(content);
      }
    }
  }

  void OnPushEnhancedSynthesisButton(GameObject gameobject) {
    // The first lambda stores the window it receives in buildup and the second opens it. The
    // current buildup field, the resource ID and createParent are passed along.
    WindowGenerator.WindowResourceAction<SynthesisBuildup>(
      obj => {buildup = obj;},
      obj => {this.OpenBuildup();},
      buildup,
      Game.NewResources.ResourceID.SynthesisBuildUp,
      createParent
    );
  }

  private void OpenBuildup() {
    this.buildup.OpenBaseSelect();
    SynthesisWindow.CloseWnd(this.top);
    // buildup is the exclusion, so CloseContents leaves the window just opened alone.
    this.CloseContents(this.buildup, false);
  }

  void OnPushPrefixSynthesisButton(GameObject gameobject) {
    WindowGenerator.WindowResourceAction<SynthesisPrefix>(
      obj => {prefix = obj;},
      obj => {this.OpenPrefix();},
      prefix,
      Game.NewResources.ResourceID.SynthesisPrefix,
      createParent
    );
  }

  private void OpenPrefix() {
    this.prefix.OpenBaseSelect();
    SynthesisWindow.CloseWnd(this.top);
    this.CloseContents(this.prefix, false);
  }

  void OnPushTopCrystalSynthesisButton(GameObject gameobject) {
    WindowGenerator.WindowResourceAction<SynthesisCrystal>(
      obj => {crystal = obj;},
      obj => {this.OpenCrystal();},
      crystal,
      Game.NewResources.ResourceID.SynthesisCrystal,
      createParent
    );
  }

  private void OpenCrystal() {
    this.crystal.OpenBaseSelect();
    SynthesisWindow.CloseWnd(this.top);
    this.CloseContents(this.crystal, false);
  }

  void OnPushEvolutionSynthesisButton(GameObject gameobject) {
    WindowGenerator.WindowResourceAction<UISynthesisEvolution>(
      obj => {evolution = obj;},
      obj => {this.OpenEvolution();},
      evolution,
      Game.NewResources.ResourceID.SynthesisEvolution,
      createParent
    );
  }

  private void OpenEvolution() {
    this.evolution.OpenBaseSelect();
    SynthesisWindow.CloseWnd(this.top);
    this.CloseContents(this.evolution, false);
  }

  public void GoToTop() {
    SynthesisWindow.OpenWnd(top);
    EventTriggerExtensions.Event_Synthesis_Enter_Top(new EventTrigger());
  }

  void OnPushHomeButton(GameObject gameobject) {
    GameMainObject.GoToHomeTop();
  }

  public static SynthesisWindow GetSynthesisWindow() {
    return WindowManager.GetWindow(Window.WindowIndex.SynthesisMenu) as SynthesisWindow;
  }
}
