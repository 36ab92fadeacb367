using UnityEngine;
using GriffonData;

// Parent: SynthesisWindow
public class SynthesisTop : WindowBase {
  [SerializeField]
  private GameObject m_homeButton = null;
  public SynthesisTop() {
  }

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  void OnDestroy() {
  }

  /// <summary>
  /// The home button is shown only while the top menu is open.
  /// </summary>
  public override void Open() {
    base.Open();
    UIUtility.SetActiveRecursively( m_homeButton, true );
  }

  public override void Close() {
    base.Close();
    UIUtility.SetActiveRecursively( m_homeButton, false );
  }
}
