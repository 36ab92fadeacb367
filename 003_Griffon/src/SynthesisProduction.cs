using UnityEngine;
using GriffonData;

/// <summary>
/// Window with no behavior of its own beyond the base open and close.
/// </summary>
public class SynthesisProduction : WindowBase {
  public SynthesisProduction() {
  }

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  void OnDestroy() {
  }

  public override void Open() {
    base.Open();
  }

  public override void Close() {
    base.Close();
  }
}
