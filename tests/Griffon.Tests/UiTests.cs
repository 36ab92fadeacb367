using System.Reflection;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>The game's screens as the engine stand-in runs them.</summary>
	public class UiTests : EngineTest
	{
		[Fact]
		public void FirstDownloadPanels_ClickShowsOnlyTheNextPanel_SkippingAnEmptySlot()
		{
			var root = new GameObject("FirstDownload");
			var panels = new[] { new GameObject("p0"), null, new GameObject("p2") };
			panels[2].SetActive(false);
			var control = root.AddComponent<UIDownloadFirstItemControl>();
			typeof(UIDownloadFirstItemControl).GetField("FirstDonwloadInfoObjects", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, panels);
			EngineLoop.Step();

			root.SendMessage("OnClick");
			root.SendMessage("OnClick");
			EngineLoop.Run(2);                       // the fixed steps apply the switch

			Assert.False(panels[0].activeSelf);
			Assert.True(panels[2].activeSelf);
		}

		[Fact]
		public void AnchorHelper_LinksTheCameraOfItsNameOnceThatCameraExists()
		{
			var go = new GameObject("Anchor");
			var anchor = go.AddComponent<UIAnchor>();
			var helper = go.AddComponent<AnchorHelper>();
			typeof(LinkCameraHelper).GetField("m_cameraName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(helper, "UICamera");
			new GameObject("Main Camera").AddComponent<Camera>();
			var uiCamera = new GameObject("UICamera").AddComponent<Camera>();

			EngineLoop.Step();

			Assert.Same(uiCamera, anchor.uiCamera);
		}
	}
}
